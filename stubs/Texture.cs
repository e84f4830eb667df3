// Stand-in for the Unity engine.

namespace UnityEngine;

public class Texture : Object
{
	public int width, height;
}
