// Stand-in for the Unity engine.

namespace UnityEngine;

public static class GL
{
	public static bool invertCulling;
	public static void SetRevertBackfacing(bool revertBackFaces) => invertCulling = revertBackFaces;
}
