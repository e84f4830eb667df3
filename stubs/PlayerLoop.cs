// Stand-in for the Unity engine: the host's player loop, which runs the scene one frame a step.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public static class PlayerLoop
{
	internal static readonly List<GameObject> objects = new();
	static readonly List<IEnumerator> routines = new();

	public static void Reset()
	{
		objects.Clear();
		routines.Clear();
		Input.Reset();
		Time.time = 0f;
		Display.Connect(1);
	}

	public static void LoadScene()
	{
		foreach (var go in objects.Where(o => o.transform.parent == null && !o.keep).ToList()) Object.DestroyImmediate(go);
	}

	public static void Step(float deltaTime = 0.02f)
	{
		Time.deltaTime = deltaTime;
		Time.time += deltaTime;
		Input.NextFrame();
		foreach (var b in Live<MonoBehaviour>().Where(b => !b.awoken))
		{
			b.awoken = true;
			Call(b, "Awake");
			if (b.enabled) Call(b, "OnEnable");
		}
		foreach (var b in Live<MonoBehaviour>().Where(b => b.awoken && b.enabled && !b.started))
		{
			b.started = true;
			Call(b, "Start");
		}
		// FixedUpdate runs once per step; Unity runs it zero or more times per frame on a fixed
		// timestep.
		foreach (var message in new[] { "FixedUpdate", "Update", "LateUpdate" })
			foreach (var b in Live<MonoBehaviour>()) if (b.started && b.enabled) Call(b, message);
		// Coroutines resume after LateUpdate here; Unity resumes yield null ones before it.
		routines.RemoveAll(routine => !routine.MoveNext());
		foreach (var camera in Live<Camera>().Where(c => c.enabled))
			foreach (var message in new[] { "OnPreCull", "OnPreRender", "OnPostRender" })
				foreach (var b in camera.GetComponents<MonoBehaviour>()) if (b.enabled) Call(b, message);
	}

	internal static List<T> Live<T>() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().ToList();

	internal static void Call(MonoBehaviour b, string message)
	{
		if (b.gameObject.activeInHierarchy && !b.destroyed
			&& b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)
				?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null) is IEnumerator routine && routine.MoveNext())
			routines.Add(routine);
	}
}
