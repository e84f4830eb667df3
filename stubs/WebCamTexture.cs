// Stand-in for the Unity engine: a camera device, whose frame size the host sets.

namespace UnityEngine;

public class WebCamTexture : Texture
{
	public static int deviceWidth = 640, deviceHeight = 480;
	float playedAt;
	public bool isPlaying { get; private set; }
	public bool didUpdateThisFrame => isPlaying && Time.time > playedAt;
	public override int width => didUpdateThisFrame ? deviceWidth : 16;
	public override int height => didUpdateThisFrame ? deviceHeight : 16;

	public void Play() => (isPlaying, playedAt) = (true, Time.time);
	public void Stop() => isPlaying = false;
}
