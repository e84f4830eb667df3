/*
 * Plays the inspector clips one after another on the attached AudioSource. Whenever the source is
 * not playing, the next queued clip is loaded and started.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[RequireComponent(typeof(AudioSource))]
public class AudioQueue : MonoBehaviour
{
	public AudioClip[] clips;
	private Queue<AudioClip> m_clips;

	private AudioSource audioSource;

	// Use this for initialization
	void Start ()
	{
		audioSource = GetComponent<AudioSource>();
		m_clips = new Queue<AudioClip>(clips.Length);
		foreach (var clip in clips)
		{
			m_clips.Enqueue(clip);
		}
	}

	private void OnFinish()
	{
		// Once every clip has played, the source stays silent.
		if (m_clips.Count == 0) return;
		audioSource.clip = m_clips.Dequeue();
		audioSource.Play();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (audioSource.isPlaying == false)
		{
			OnFinish();
		}
	}
}
