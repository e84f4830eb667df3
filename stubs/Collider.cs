// Stand-in for the Unity engine.

namespace UnityEngine;

public abstract class Collider : Component
{
	internal abstract float Intersect(Ray ray);
}
