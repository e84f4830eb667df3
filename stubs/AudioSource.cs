// Stand-in for the Unity engine: plays a clip on the engine clock; no sound is heard.

namespace UnityEngine;

public enum FFTWindow { Blackman }

public class AudioSource : Behaviour
{
	public AudioClip clip;
	public bool loop;
	bool played;
	float startTime;

	public void Play()
	{
		played = true;
		startTime = Time.time;
	}

	public bool isPlaying => clip != null && played && (loop || Time.time - startTime < clip.length);
	public int timeSamples => clip == null ? 0 : (int)((Time.time - startTime) * clip.frequency) % clip.samples;

	/// <summary>
	/// Always applies Blackman and ignores window; Unity applies the window it is given.
	/// </summary>
	public void GetSpectrumData(float[] samples, int channel, FFTWindow window)
	{
		Array.Clear(samples);
		if (!isPlaying) return;
		int count = samples.Length * 2;
		var data = new float[count * clip.channels];
		clip.GetData(data, ((timeSamples - count) % clip.samples + clip.samples) % clip.samples);
		var signal = new double[count];
		for (int i = 0; i < count; i++) signal[i] = data[i * clip.channels + channel];
		new FftSharp.Windows.Blackman().ApplyInPlace(signal);
		var magnitude = FftSharp.FFT.Magnitude(FftSharp.FFT.Forward(signal));
		for (int i = 0; i < samples.Length; i++) samples[i] = (float)magnitude[i];
	}
}
