// Stand-in for the Unity engine.

namespace UnityEngine;

public struct Ray
{
	public Vector3 origin, direction;

	public Ray(Vector3 origin, Vector3 direction)
	{
		this.origin = origin;
		this.direction = direction.normalized;
	}
}

public struct RaycastHit
{
	public Collider collider;
	public float distance;
}

public static class Physics
{
	public static bool Raycast(Ray ray, out RaycastHit hitInfo)
	{
		hitInfo = new RaycastHit { distance = float.PositiveInfinity };
		foreach (var collider in PlayerLoop.Live<Collider>())
		{
			float distance = collider.Intersect(ray);
			if (distance < hitInfo.distance) hitInfo = new RaycastHit { collider = collider, distance = distance };
		}
		return hitInfo.collider != null;
	}
}
