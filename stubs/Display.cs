// Stand-in for the Unity engine: the displays that the host connects.

namespace UnityEngine;

public class Display
{
	public static Display[] displays;
	public bool active { get; private set; }

	public static void Connect(int count) => displays = Enumerable.Range(0, count).Select(i => new Display { active = i == 0 }).ToArray();

	public void Activate() => active = true;
}
