// Stand-in for the Unity engine: shaders, of which Find knows those that the host declares.

namespace UnityEngine;

public class Shader : Object
{
	static readonly Dictionary<string, int> ids = new();
	static readonly Dictionary<string, Shader> declared = new();

	public static int PropertyToID(string name) => ids.TryGetValue(name, out int id) ? id : ids[name] = ids.Count;
	public static Shader Find(string name) => declared.GetValueOrDefault(name);
	public static void Declare(string name) => declared[name] = new Shader { name = name };
}
