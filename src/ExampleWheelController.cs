/*
 * Spins a rigidbody about its local x axis while the up or down arrow is held, and passes the
 * resulting spin to a motion-vector material.
 */
using UnityEngine;

public class ExampleWheelController : MonoBehaviour
{
	Rigidbody m_Rigidbody;
	public float acceleration;
	public Renderer motionVectorRenderer;

	static class Uniforms
    {
        internal static readonly int _MotionAmount = Shader.PropertyToID("_MotionAmount");
    }

	void Start()
	{
		m_Rigidbody = GetComponent<Rigidbody>();
		// The raised cap lets torque added every frame build up to 100 radians per second.
		m_Rigidbody.maxAngularVelocity = 100f;
	}

	void Update()
	{
		if (Input.GetKey(KeyCode.UpArrow))
		{
			// VelocityChange ignores mass, so each frame adds acceleration directly to the angular
			// velocity.
			m_Rigidbody.AddRelativeTorque(new Vector3(-1f * acceleration, 0f, 0f), ForceMode.VelocityChange);
		}
		else if (Input.GetKey(KeyCode.DownArrow))
		{
			m_Rigidbody.AddRelativeTorque(new Vector3(1f * acceleration, 0f, 0f), ForceMode.VelocityChange);
		}

		// Setup motion vector shader
		var motionAmount = -m_Rigidbody.angularVelocity.x / 100f;
		// The amount is the negative x angular velocity over 100, clamped to ±0.25; for example,
		// -50 rad/s gives 0.5, which is sent as 0.25.
		if (motionVectorRenderer)
			motionVectorRenderer.material.SetFloat(Uniforms._MotionAmount, Mathf.Clamp(motionAmount, -0.25f, 0.25f));
	}
}
