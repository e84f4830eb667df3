// Stand-in for the Unity engine.

namespace UnityEngine;

public class AudioClip : Object
{
	float[] data;
	public int samples, channels, frequency;
	public float length => (float)samples / frequency;

	/// <summary>
	/// The stream flag is ignored here; Unity uses it to create a streamed clip.
	/// </summary>
	public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
		new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, data = new float[lengthSamples * channels] };

	public bool SetData(float[] data, int offsetSamples)
	{
		for (int i = 0; i < data.Length; i++) this.data[(offsetSamples * channels + i) % this.data.Length] = data[i];
		return true;
	}

	public bool GetData(float[] data, int offsetSamples)
	{
		for (int i = 0; i < data.Length; i++) data[i] = this.data[(offsetSamples * channels + i) % this.data.Length];
		return true;
	}
}
