/*
 * Drives an Animator state's normalized time from one AudioSpectrum level on each physics step. It
 * looks up missing references as it goes, rescales the level against the lowest and highest values
 * seen so far, and smooths the result before cross-fading.
 */
using UnityEngine;

public class AnimateOnSpectrum : MonoBehaviour
{

	public Animator animator;
	public string animationName;
	public int animationLayer = -1;
	public float crossFadeTime = 0.1f;
	public AudioSpectrum spectrum;
	public int channel;
	private float lastVal;
	private AnimatorClipInfo[] m_CurrentClipInfo;

	private float lowVal = 100f;
	private float highVal = -100f;

	public float lerp = 1f;
	public float maxVal = 1f;

	void FixedUpdate()
	{
		if (spectrum == null)
		{
			spectrum = GameObject.FindObjectOfType(typeof(AudioSpectrum)) as AudioSpectrum;
		}

		if (animator == null)
		{
			animator = GetComponent<Animator>();
		}

		// With no state name set, the name of the clip playing on layer 0 is used instead.
		if (animationName == string.Empty && animator != null)
		{
			// Access the current length of the clip
			m_CurrentClipInfo = animator.GetCurrentAnimatorClipInfo(0);
			if (m_CurrentClipInfo.Length > 0)
			{
				animationName = m_CurrentClipInfo[0].clip.name;
			}
		}


		if (animator == null || animationName == string.Empty || spectrum == null) return;

		if (spectrum.Levels.Length <= channel)
        {
			Debug.Log("Object on wrong channel: " + gameObject.name + " " + transform.root.name + " " + channel); 
			return;
        }


		if (lowVal > spectrum.Levels[channel]) lowVal = spectrum.Levels[channel];
		if (highVal < spectrum.Levels[channel]) highVal = spectrum.Levels[channel];



		// The level minus the running minimum is scaled by maxVal over the running maximum; for
		// example, level 0.5, low 0.1, high 1 and maxVal 1 give 0.4, and lerp 1 takes that value
		// unchanged.
		lastVal = Mathf.Lerp(lastVal, (spectrum.Levels[channel] - lowVal) * (maxVal / highVal), lerp);

		// A running maximum of zero makes the scale infinite, and a zero offset times it gives
		// NaN, which is reset here.
		if (float.IsNaN(lastVal)) lastVal = 0f;

		animator.CrossFade(animationName, crossFadeTime, animationLayer, lastVal);
	}
}
