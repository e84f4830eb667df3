/*
 * Tests audio components by building objects with Add, advancing the player loop in fixed steps
 * and then checking AudioSource, Microphone and Animator state. The queue test samples the playing
 * clip after each 0.1 s step. The microphone test swaps the Microphone.devices list between runs.
 * The spectrum test feeds a two-tone clip to a speaker and compares the animators' normalized
 * times against the speaker's band levels.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class AudioTests : SceneTest
{
	[Fact]
	public void AudioQueuePlaysTheClipsInOrderThenStaysSilent()
	{
		var queue = Add<AudioQueue>();
		// Each clip is 250 samples at 1000 Hz, a quarter second, so the three last 0.75 s and the
		// twelve 0.1 s steps (1.2 s) reach past the end of the queue.
		queue.clips = Array.ConvertAll(new[] { "A", "B", "C" }, name => AudioClip.Create(name, 250, 1, 1000, false));
		var source = queue.GetComponent<AudioSource>();
		var heard = new List<string>();
		for (int i = 0; i < 12; i++)
		{
			PlayerLoop.Step(0.1f);
			// A name is recorded only the first time it is heard, so a clip that spans several
			// steps counts once and the list keeps the order of first play.
			if (source.isPlaying && !heard.Contains(source.clip.name)) heard.Add(source.clip.name);
		}
		Assert.Equal(new[] { "A", "B", "C" }, heard);
		Assert.False(source.isPlaying);
	}

	[Fact]
	public async Task LinkMicrophoneLoopsTheNamedOrDefaultMicrophone()
	{
		Microphone.devices = new string[0];
		var unplugged = Add<LinkMicrophone>();
		unplugged.source = unplugged.gameObject.AddComponent<AudioSource>();
		// With no devices the frame must still return; running it on a worker task with a
		// one-second timeout makes a hang fail the test instead of blocking it.
		await Task.Run(() => Run(1)).WaitAsync(TimeSpan.FromSeconds(1));
		Assert.False(unplugged.source.isPlaying);
		Microphone.devices = new[] { "Built-in", "USB" };
		var named = Add<LinkMicrophone>();
		named.source = named.gameObject.AddComponent<AudioSource>();
		named.micName = "USB";
		// This third component gets no source, and the next Run fails the test if that throws.
		Add<LinkMicrophone>();
		Run(1);
		Assert.True(Microphone.IsRecording("USB"));
		// The looping clip is expected to hold one second: 22050 samples at 22050 Hz.
		Assert.Equal((22050, 22050), (named.source.clip.samples, named.source.clip.frequency));
		Assert.True(named.source.loop && named.source.isPlaying);
		// No micName is set here, so the assertion expects the first device in the list,
		// "Built-in".
		var byDefault = Add<LinkMicrophone>();
		byDefault.source = byDefault.gameObject.AddComponent<AudioSource>();
		Run(1);
		Assert.True(Microphone.IsRecording("Built-in"));
	}

	[Fact]
	public void AnimateOnSpectrumFollowsTheLevelOfItsChannel()
	{
		// Half a second at 1 kHz, in band 5 (bins 32 to 63 of 1024 up to 22050 Hz), then 5 kHz, in band 7.
		var data = new float[44100];
		for (int i = 0; i < data.Length; i++) data[i] = MathF.Sin(2f * MathF.PI * (i < 22050 ? 1000f : 5000f) * i / 44100f);
		var speaker = Add<AudioSpectrum>();
		var source = speaker.GetComponent<AudioSource>();
		source.clip = AudioClip.Create("Tones", data.Length, 1, 44100, false);
		source.clip.SetData(data, 0);
		source.Play();
		var first = Add<AnimateOnSpectrum>();
		var second = Add<AnimateOnSpectrum>();
		// The name and channel 10 are the values the expected log line is checked for.
		var missing = Add<AnimateOnSpectrum>("Missing");
		var late = Add<AnimateOnSpectrum>();
		(first.channel, second.channel, missing.channel, late.channel, late.enabled) = (5, 7, 10, 5, false);
		foreach (var a in new[] { first, second, missing, late })
			a.gameObject.AddComponent<Animator>().clips = new[] { new AnimationClip { name = "Pulse" } };
		var log = new StringWriter();
		Console.SetOut(log);
		// After one 0.05 s frame the time is expected at 0, and after eight more (0.45 s) at 1,
		// while the 1 kHz tone still plays.
		Run(1, 0.05f);
		Assert.Equal(0f, StateOf(first).normalizedTime);
		Run(8, 0.05f);
		Assert.Equal(1f, StateOf(first).normalizedTime, 2);
		// Enabled only now, late is expected to start again from 0 rather than catch up with
		// first.
		late.enabled = true;
		Run(1, 0.05f);
		Assert.Equal(0f, StateOf(late).normalizedTime);
		Run(8, 0.05f);
		var bins = new float[1024];
		source.GetSpectrumData(bins, 0, FFTWindow.Blackman);
		// The range 128..256 excludes 256, so band 7 covers bins 128 to 255.
		Assert.Equal(bins[128..256].Max(), speaker.Levels[7]);
		// At 0.9 s the clip plays 5 kHz, so channel 5 has fallen almost to zero.
		Assert.True(StateOf(first).normalizedTime < 0.01f);
		Assert.Equal(1f, StateOf(second).normalizedTime, 2);
		Assert.True(StateOf(second).IsName("Pulse"));
		Assert.Contains("Object on wrong channel: Missing Missing 10", log.ToString());
		Assert.False(StateOf(missing).IsName("Pulse"));
	}
}
