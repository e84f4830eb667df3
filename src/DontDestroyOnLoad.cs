using UnityEngine;

public class DontDestroyOnLoad : MonoBehaviour
{
	// Use this for initialization
	private void Start()
	{
		// Keeps this object alive when a new scene is loaded.
		DontDestroyOnLoad(gameObject);
	}

	// Update is called once per frame
	private void Update()
	{

	}
}
