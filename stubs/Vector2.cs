// Stand-in for the Unity engine.

namespace UnityEngine;

/// <summary>
/// Equality here is exact, unlike Unity's approximate ==.
/// </summary>
public record struct Vector2(float x, float y)
{
	public static Vector2 one => new(1f, 1f);
	public static Vector2 right => new(1f, 0f);
	public static Vector2 operator *(Vector2 a, float d) => new(a.x * d, a.y * d);
}
