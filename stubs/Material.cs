// Stand-in for the Unity engine.

namespace UnityEngine;

public class Material : Object
{
	readonly Dictionary<string, Vector2> offsets = new(), scales = new();
	readonly Dictionary<int, float> floats = new();
	public Shader shader;
	public Texture mainTexture;

	public Material(Shader shader) => this.shader = shader;

	public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
	public Vector2 GetTextureOffset(string name) => offsets.GetValueOrDefault(name);
	public void SetTextureScale(string name, Vector2 value) => scales[name] = value;
	public Vector2 GetTextureScale(string name) => scales.GetValueOrDefault(name, Vector2.one);
	public void SetFloat(int nameID, float value) => floats[nameID] = value;
	public float GetFloat(int nameID) => floats.GetValueOrDefault(nameID);
}
