/*
 * Moves the object along one chosen axis from an input axis, at speed units per second. It does
 * nothing while a set modifier axis is released or any cancel axis is active.
 */
using UnityEngine;

public class MoveOnAxis : MonoBehaviour
{
	public string inputAxis = "Horizontal";
	public string modAxis = string.Empty;
	public float speed = 1f;
	public MoveAxis moveAxis;
	public bool localMove;
	public string[] cancelAxi;

	private Vector3 move = new Vector3();

	void Update()
	{
		if (modAxis != string.Empty)
		{
			if (Input.GetAxis(modAxis) == 0f) return;
		}

		// cancelAxi must be non-null; any nonzero cancel axis blocks movement for this frame.
		foreach (var cancelAxis in cancelAxi)
		{
			if (Input.GetAxis(cancelAxis) != 0) return;
		}
		float axis = Input.GetAxis(inputAxis);

		if (axis != 0f)
		{
			move = new Vector3();
			switch (moveAxis)
			{
				case MoveAxis.x:
					move.x = axis * speed;
					break;
				case MoveAxis.y:
					move.y = axis * speed;
					break;
				case MoveAxis.z:
					move.z = axis * speed;
					break;

			}

			// localMove adds to localPosition in parent space; otherwise Translate moves the
			// object in its own space.
			if (localMove)
			{
				transform.localPosition += (move * Time.deltaTime);
			}
			else
			{
				transform.Translate(move * Time.deltaTime);
			}
		}

	}

}
