// Stand-in for the Unity engine.

namespace UnityEngine;

public record struct Matrix4x4(System.Numerics.Matrix4x4 m)
{
	public float this[int row, int column] => m[row, column];
	public static Matrix4x4 Scale(Vector3 v) => new(System.Numerics.Matrix4x4.CreateScale(v.x, v.y, v.z));
	public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b) => new(a.m * b.m);
}
