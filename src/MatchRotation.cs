/*
 * After each frame's updates, copies the target's world rotation onto this object, or its inverse
 * when inverse is set.
 */
using UnityEngine;

public class MatchRotation : MonoBehaviour
{

	public bool inverse;
	public GameObject matchTarget;

	void LateUpdate()
	{
		if (matchTarget == null) return;

		if (inverse)
		{
			transform.rotation = Quaternion.Inverse(matchTarget.transform.rotation);
		}
		else
		{
			transform.rotation = matchTarget.transform.rotation;
		}

	}
}
