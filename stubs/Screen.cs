// Stand-in for the Unity engine: the screen's size in pixels, a host setting.

namespace UnityEngine;

public static class Screen
{
	public static int width = 1920, height = 1080;
}
