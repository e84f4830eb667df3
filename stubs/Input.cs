// Stand-in for the Unity engine: the keyboard and mouse, whose state the host sets.

namespace UnityEngine;

public enum KeyCode { None, Space, UpArrow, DownArrow }

public static class Input
{
	public static readonly Dictionary<string, float> axes = new();
	public static readonly HashSet<KeyCode> keys = new();
	public static readonly bool[] mouseButtons = new bool[3];
	public static Vector3 mousePosition;
	static HashSet<KeyCode> down = new(), last = new();

	/// <summary>
	/// Returns 0 for an unknown axis and the raw value unsmoothed; Unity throws and smooths.
	/// </summary>
	public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
	public static bool GetKey(KeyCode key) => keys.Contains(key);
	public static bool GetKeyDown(KeyCode key) => down.Contains(key);
	public static bool GetMouseButton(int button) => mouseButtons[button];

	internal static void NextFrame()
	{
		down = new HashSet<KeyCode>(keys);
		down.ExceptWith(last);
		last = new HashSet<KeyCode>(keys);
	}

	internal static void Reset()
	{
		axes.Clear();
		keys.Clear();
		last.Clear();
		Array.Clear(mouseButtons);
		mousePosition = default;
	}
}
