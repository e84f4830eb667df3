// Stand-in for the Unity engine.

namespace UnityEngine;

public enum HideFlags { None, DontSave }

public class Object
{
	internal bool destroyed;
	public virtual string name { get; set; } = "";
	public HideFlags hideFlags;

	/// <summary>
	/// Calls no OnDisable or OnDestroy; Unity calls them on the destroyed scripts.
	/// </summary>
	public static void DestroyImmediate(Object obj)
	{
		obj.destroyed = true;
		if (obj is GameObject go)
		{
			PlayerLoop.objects.Remove(go);
			go.transform.parent?.children.Remove(go.transform);
			go.components.ForEach(c => c.destroyed = true);
			foreach (Transform child in go.transform) DestroyImmediate(child.gameObject);
		}
	}

	public static void DontDestroyOnLoad(Object target) =>
		((target as Component)?.gameObject ?? (GameObject)target).transform.root.gameObject.keep = true;

	public static Object FindObjectOfType(Type type) => PlayerLoop.Live<Component>().FirstOrDefault(type.IsInstanceOfType);

	public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;
	public static bool operator ==(Object a, Object b) => (bool)a || (bool)b ? ReferenceEquals(a, b) : true;
	public static bool operator !=(Object a, Object b) => !(a == b);
}
