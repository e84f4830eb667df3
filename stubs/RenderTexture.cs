// Stand-in for the Unity engine: a render target; the stand-in renderer draws no pixels.

namespace UnityEngine;

public class RenderTexture : Texture
{
	public readonly Dictionary<Camera.MonoOrStereoscopicEye, RenderTexture> eyes = new();

	public RenderTexture(int width, int height, int depth)
	{
		this.width = width;
		this.height = height;
	}

	public void ConvertToEquirect(RenderTexture equirect, Camera.MonoOrStereoscopicEye eye) => equirect.eyes[eye] = this;
}
