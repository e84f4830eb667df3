// Stand-in for the Unity engine.

namespace UnityEngine;

public class MeshFilter : Component
{
	public Mesh mesh = new Mesh();
}
