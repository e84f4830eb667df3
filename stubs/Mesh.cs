// Stand-in for the Unity engine.

namespace UnityEngine;

public class Mesh : Object
{
	Vector3[] points = new Vector3[0];
	public Vector3[] vertices { get => (Vector3[])points.Clone(); set => points = (Vector3[])value.Clone(); }
}
