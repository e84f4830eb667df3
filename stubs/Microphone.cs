// Stand-in for the Unity engine: microphones that the host connects; they record silence.

namespace UnityEngine;

public static class Microphone
{
	public static string[] devices = new string[0];
	static string recording;
	static AudioClip clip;
	static DateTime started;

	static string Pick(string deviceName) => string.IsNullOrEmpty(deviceName) ? devices.FirstOrDefault() : deviceName;

	public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
	{
		recording = Pick(deviceName);
		started = DateTime.Now;
		return clip = AudioClip.Create(recording, lengthSec * frequency, 1, frequency, false);
	}

	/// <summary>
	/// Wraps even when loop is false; Unity stops a non-looping recording once it is full.
	/// </summary>
	public static int GetPosition(string deviceName) =>
		IsRecording(deviceName) ? (int)((DateTime.Now - started).TotalSeconds * clip.frequency) % clip.samples : 0;

	public static bool IsRecording(string deviceName) => recording != null && Pick(deviceName) == recording;
}
