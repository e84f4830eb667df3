// Stand-in for the Unity engine: a camera device, whose frame size the host sets.

namespace UnityEngine;

public class WebCamTexture : Texture
{
	public static int deviceWidth = 640, deviceHeight = 480;
	public bool isPlaying { get; private set; }

	public WebCamTexture()
	{
		width = deviceWidth;
		height = deviceHeight;
	}

	public void Play() => isPlaying = true;
}
