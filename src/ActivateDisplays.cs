using UnityEngine;

public class ActivateDisplays : MonoBehaviour
{

	public int activatedIndex = 0;
	public int totalDisplays = 1;

	// Use this for initialization
	void Start()
	{
		Debug.Log("displays connected: " + Display.displays.Length);
		// Display.displays[0] is the primary, default display and is always ON.
		// Check if additional displays are available and activate each.
		totalDisplays = Display.displays.Length;
		for (int i = 0; i < Display.displays.Length; i++)
		{
			if (i > 0)
			{
				Display.displays[i].Activate();

			}
		}
	}

	void Activate()
	{
		activatedIndex++;
		Debug.Log("Activating displays: " + activatedIndex);
		// The bounds check keeps the index inside Display.displays; past the last display the
		// counter still grows but nothing is activated.
		if (totalDisplays > activatedIndex) Display.displays[activatedIndex].Activate();

	}
	
}
