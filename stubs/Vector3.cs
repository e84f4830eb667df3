// Stand-in for the Unity engine.

namespace UnityEngine;

/// <summary>
/// Equality here is exact, unlike Unity's ==, which accepts nearly equal vectors.
/// </summary>
public record struct Vector3(float x, float y, float z)
{
	public static Vector3 one => new(1f, 1f, 1f);
	public static Vector3 right => new(1f, 0f, 0f);
	public static Vector3 up => new(0f, 1f, 0f);
	public static Vector3 forward => new(0f, 0f, 1f);
	public float magnitude => MathF.Sqrt(Dot(this, this));
	public Vector3 normalized => magnitude > 0f ? this * (1f / magnitude) : default;

	public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
	public static Vector3 Scale(Vector3 a, Vector3 b) => new(a.x * b.x, a.y * b.y, a.z * b.z);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => a + -b;
	public static Vector3 operator -(Vector3 a) => a * -1f;
	public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
	public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}
