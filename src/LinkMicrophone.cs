using System.Collections;
using UnityEngine;

public class LinkMicrophone : MonoBehaviour
{

	public AudioSource source;
	public string micName;
	// Use this for initialization
	IEnumerator Start()
	{
		if (source == null) yield break;

		foreach (string device in Microphone.devices)
			Debug.Log("mic: " + device);

		// An empty micName selects the default microphone. Records a looping one-second clip at 22050 Hz.
		source.clip = Microphone.Start(micName, true, 1, 22050);
		source.loop = true;
		// Wait until the recording has started
		while (Microphone.GetPosition(micName) <= 0) yield return null;

		source.Play();

	}

	// Update is called once per frame
	void Update()
	{

	}
}
