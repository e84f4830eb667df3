// Stand-in for the Unity engine.

namespace UnityEngine;

/// <summary>
/// Equality here compares components exactly, while Unity's == treats nearly equal rotations as
/// equal.
/// </summary>
public record struct Quaternion(float x, float y, float z, float w)
{
	public static Quaternion identity => new(0f, 0f, 0f, 1f);

	public static Quaternion AngleAxis(float angle, Vector3 axis)
	{
		float half = angle * MathF.PI / 360f;
		var v = axis.normalized * MathF.Sin(half);
		return new(v.x, v.y, v.z, MathF.Cos(half));
	}

	public static Quaternion Inverse(Quaternion q) => new(-q.x, -q.y, -q.z, q.w);

	public static Quaternion operator *(Quaternion a, Quaternion b) => new(
		a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
		a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
		a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
		a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

	public static Vector3 operator *(Quaternion q, Vector3 v)
	{
		var r = q * new Quaternion(v.x, v.y, v.z, 0f) * Inverse(q);
		return new(r.x, r.y, r.z);
	}
}
