/*
 * Shows the default webcam on this object's material and, once the first frame arrives, scales the
 * object to the camera's pixel size; capture stops when the object is destroyed.
 */
using System.Collections;
using UnityEngine;

public class CaptureCamera : MonoBehaviour
{
	private WebCamTexture webCamTexture;
	private Material mat;

	// Use this for initialization
	IEnumerator Start()
	{
		webCamTexture = new WebCamTexture();
		webCamTexture.Play();
		mat = GetComponent<Renderer>().material;

		if (mat != null)
		{
			mat.mainTexture = webCamTexture;
		}

		while (!webCamTexture.didUpdateThisFrame) yield return null;
		// The size is read only after a frame has updated, when the texture reports the camera's
		// resolution.
		transform.localScale = new Vector3(webCamTexture.width, webCamTexture.height, webCamTexture.height);
	}

	void OnDestroy()
	{
		if (webCamTexture != null) webCamTexture.Stop();
	}
}
