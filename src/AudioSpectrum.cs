using UnityEngine;

/// <summary>
/// Analyses what the AudioSource on this object plays. Each Update groups the spectrum's bins into
/// octave-wide bands, lowest first: band i holds bins 2^i up to 2^(i+1), and its level is their peak.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class AudioSpectrum : MonoBehaviour
{
	public int bandCount = 10;
	public float[] Levels { get; private set; }
	private AudioSource audioSource;
	private float[] rawSpectrum;

	void Awake()
	{
		audioSource = GetComponent<AudioSource>();
		// The spectrum reaches up to the last band's top bin.
		rawSpectrum = new float[1 << bandCount];
		Levels = new float[bandCount];
	}

	void Update()
	{
		audioSource.GetSpectrumData(rawSpectrum, 0, FFTWindow.Blackman);
		for (int i = 0; i < Levels.Length; i++)
		{
			Levels[i] = 0f;
			for (int j = 1 << i; j < 2 << i; j++)
			{
				Levels[i] = Mathf.Max(Levels[i], rawSpectrum[j]);
			}
		}
	}
}
