// Stand-in for the Unity engine.

namespace UnityEngine;

public enum ForceMode { VelocityChange }

public class Rigidbody : Component
{
	Vector3 spin;
	public float maxAngularVelocity = 7f;

	/// <summary>
	/// Never turns the transform; Unity's physics integrates it.
	/// </summary>
	public Vector3 angularVelocity
	{
		get => spin;
		set => spin = value.magnitude > maxAngularVelocity ? value.normalized * maxAngularVelocity : value;
	}

	public void AddRelativeTorque(Vector3 torque, ForceMode mode) => angularVelocity += transform.rotation * torque;
}
