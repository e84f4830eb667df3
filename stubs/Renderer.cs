// Stand-in for the Unity engine: draws its object with a material, made on first access.

namespace UnityEngine;

public class Renderer : Component
{
	Material instance;
	public bool enabled { get; set; } = true;
	public Material material => instance ??= new Material(null);
}
