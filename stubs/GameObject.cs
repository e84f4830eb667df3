// Stand-in for the Unity engine.

namespace UnityEngine;

public sealed class GameObject : Object
{
	internal readonly List<Component> components = new();
	internal bool keep;
	bool active = true;
	public int layer;
	public Transform transform { get; }

	public GameObject(string name)
	{
		this.name = name;
		transform = new Transform { gameObject = this };
		components.Add(transform);
		PlayerLoop.objects.Add(this);
	}

	public bool activeSelf => active;
	public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
	public void SetActive(bool value) => active = value;

	public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

	/// <summary>
	/// Awake and OnEnable wait for the next PlayerLoop.Step here; Unity runs them inside
	/// AddComponent when the object is active.
	/// </summary>
	public Component AddComponent(Type type)
	{
		foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
			if (GetComponent(required.m_Type0) == null) AddComponent(required.m_Type0);
		var component = (Component)Activator.CreateInstance(type);
		component.gameObject = this;
		foreach (var field in type.GetFields())
			if (field.GetValue(component) == null && (field.FieldType == typeof(string) || field.FieldType.IsArray))
				field.SetValue(component, field.FieldType.IsArray ? Array.CreateInstance(field.FieldType.GetElementType(), 0) : "");
		components.Add(component);
		return component;
	}

	public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public T[] GetComponents<T>() => components.OfType<T>().ToArray();

	public T[] GetComponentsInChildren<T>() =>
		transform.Below().Where(t => t.gameObject.activeInHierarchy).SelectMany(t => t.gameObject.components).OfType<T>().ToArray();

	public T GetComponentInParent<T>()
	{
		var found = GetComponent<T>();
		return found != null || transform.parent == null ? found : transform.parent.gameObject.GetComponentInParent<T>();
	}

	/// <summary>
	/// A method with no receiver is silently skipped; Unity's default RequireReceiver logs an
	/// error.
	/// </summary>
	public void SendMessage(string methodName)
	{
		foreach (var behaviour in GetComponents<MonoBehaviour>()) PlayerLoop.Call(behaviour, methodName);
	}
}
