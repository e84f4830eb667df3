/*
 * Scrubs an Animator state with an input axis. Each frame the axis nudges a normalized time that
 * stays within 0..1, and the state is cross-faded to that time, so holding the axis moves the pose
 * forward or back.
 */
using UnityEngine;

public class AnimateOnAxis : MonoBehaviour {

	public Animator animator;
	public string animationName;
	public int animationLayer = -1;
	public float crossFadeTime = 0.01f;
	private float current = 0.5f;
	public float adjustSpeed = 0.01f;
	public int channel;
	public string controlAxis;
	public float margin = 0.1f;
	private float lastInput;

	void Update ()
	{

		if (animator == null || animationName == string.Empty || controlAxis == string.Empty) return;
		lastInput = Input.GetAxis(controlAxis);
		if (lastInput != 0)
		{
			// Small axis values below margin are ignored, which filters stick drift.
			if (Mathf.Abs(lastInput) >= margin)
			{
				// The step is scaled by frame time; for example, axis 1, adjustSpeed 0.01 and 60
				// fps add about 0.00017 per frame.
				current += (lastInput * (adjustSpeed * Time.deltaTime));
				current = Mathf.Min(1f, current);
				current = Mathf.Max(0f, current);
				Debug.Log("current: " + current);
			}



		}
		lastInput = 0f;

		animator.CrossFade(animationName, crossFadeTime, animationLayer, current);
	}
}
