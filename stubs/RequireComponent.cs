// Stand-in for the Unity engine.

namespace UnityEngine;

public sealed class RequireComponent : Attribute
{
	public Type m_Type0;
	public RequireComponent(Type requiredComponent) => m_Type0 = requiredComponent;
}
