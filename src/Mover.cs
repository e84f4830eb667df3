/*
 * Translates the object by a fixed vector in its own space on every physics step.
 */
using UnityEngine;

public class Mover : MonoBehaviour {

	public Vector3 movement;

	void FixedUpdate () {
		transform.Translate(movement);
	}
}
