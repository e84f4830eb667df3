// Stand-in for the Unity engine.

namespace UnityEngine;

public class Component : Object
{
	public GameObject gameObject { get; internal set; }
	public Transform transform => gameObject.transform;
	public override string name { get => gameObject.name; set => gameObject.name = value; }

	public T GetComponent<T>() => gameObject.GetComponent<T>();
	public T[] GetComponents<T>() => gameObject.GetComponents<T>();
	public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
	public T GetComponentInParent<T>() => gameObject.GetComponentInParent<T>();
}
