/*
 * Lets the mouse pick and drag MorphMarker handles. On each physics step it samples three mouse
 * buttons; on a left or right press it raycasts from the camera and asks the hit marker's manager
 * to select or add its morph. While a drag is on, the marker is shifted by the mouse motion.
 */
using UnityEngine;

public class MarkerMouseMover : MonoBehaviour
{
	public Camera cam;
	Ray ray;
	RaycastHit hit;
	bool mouseMoving = false;
	public GameObject activeMarker;
	public GameObject inactiveMarker;
	private MorphMarker mm;
	bool[] buttons;

	/// <summary>
	/// Mouse X is subtracted and Mouse Y added, at 2 local units per second per unit of axis.
	/// </summary>
	private void MoveMarker()
	{
		Vector2 mouseAxis = new Vector2(
			Input.GetAxis("Mouse X"),
			Input.GetAxis("Mouse Y")
			);

		mm.gameObject.transform.localPosition =
			new Vector3(
				mm.gameObject.transform.localPosition.x - mouseAxis.x * 2f * Time.deltaTime,
				mm.gameObject.transform.localPosition.y + mouseAxis.y * 2f * Time.deltaTime,
				mm.gameObject.transform.localPosition.z
				);
	}
	void MoveToLayer(Transform root, int layer)
	{
		root.gameObject.layer = layer;
		foreach (Transform child in root)
			MoveToLayer(child, layer);
	}

	// Update is called once per frame
	void FixedUpdate()
	{
		if (buttons == null)
		{
			buttons = new bool[3];
		}

		for (int i = 0; i < buttons.Length; i++)
		{
			buttons[i] = Input.GetMouseButton(i);
		}

		// release
		if (buttons[0] == false)
		{
			// Releasing the left button ends a drag.
			mouseMoving = false;
		}

		// Mouse move
		if (mm != null)
		{
			// The marker moves during a drag, or while the left button is held on an already
			// active marker.
			if (mouseMoving == true || (mm.isActive == true && buttons[0] == true))
			{
				MoveMarker();
			}
		}

		if (cam != null)
		{
			if (buttons[0] || buttons[1])
			{
				ray = cam.ScreenPointToRay(Input.mousePosition);
				if (Physics.Raycast(ray, out hit))
				{
					// When the hit object has no MorphMarker, mm becomes null and no marker moves
					// until another one is hit.
					mm = hit.collider.gameObject.GetComponent<MorphMarker>();
					if (mm != null)
					{
						// A left click on an inactive marker selects its morph; a right click on
						// an active one calls AddMorph with false.
						if (mm.isActive == false && buttons[0] == true)
						{
							mm.wmm.SelectMorph(mm.index, true);
						}
						else if (mm.isActive == true && buttons[1] == true)
						{
							mm.wmm.AddMorph(mm.index, false);
						}

						mouseMoving = true;
					}


				}
			}
		}
	}
}
