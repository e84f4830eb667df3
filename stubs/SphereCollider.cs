// Stand-in for the Unity engine.

namespace UnityEngine;

public class SphereCollider : Collider
{
	public float radius = 0.5f;

	/// <summary>
	/// Ignores transform scale, which Unity applies to radius.
	/// </summary>
	internal override float Intersect(Ray ray)
	{
		var toCentre = transform.position - ray.origin;
		float along = Vector3.Dot(toCentre, ray.direction);
		float inside = radius * radius - Vector3.Dot(toCentre, toCentre) + along * along;
		if (inside < 0f) return float.PositiveInfinity;
		float distance = along - MathF.Sqrt(inside);
		return distance >= 0f ? distance : float.PositiveInfinity;
	}
}
