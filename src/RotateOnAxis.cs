using UnityEngine;

/// <summary>
/// Turning twin of MoveOnAxis: turns the object about its own axis, gated in the same way.
/// </summary>
public class RotateOnAxis : MonoBehaviour
{
	public string inputAxis = "Horizontal";
	public string modAxis = string.Empty;
	public float speed = 1f;
	public MoveAxis moveAxis;
	public string[] cancelAxi;

	void Update()
	{
		if (modAxis != string.Empty)
		{
			if (Input.GetAxis(modAxis) == 0f) return;
		}

		foreach (var cancelAxis in cancelAxi)
		{
			if (Input.GetAxis(cancelAxis) != 0) return;
		}
		float axis = Input.GetAxis(inputAxis);

		// Speed is degrees per second.
		if (axis != 0f)
		{
			Vector3 turnAxis = moveAxis == MoveAxis.x ? Vector3.right : moveAxis == MoveAxis.y ? Vector3.up : Vector3.forward;
			transform.Rotate(turnAxis, axis * speed * Time.deltaTime);
		}
	}
}
