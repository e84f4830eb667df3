// Stand-in for the Unity engine.

namespace UnityEngine;

public static class Time
{
	public static float deltaTime, time;
}
