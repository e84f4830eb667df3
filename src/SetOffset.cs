/*
 * Each physics step sets the renderer's main texture offset to offset times offsetMultiplier on
 * the enabled axes.
 */
using UnityEngine;

public class SetOffset : MonoBehaviour {

    public float offset;
    public bool scrollX;
    public bool scrollY;
    private Renderer rend;

    public float offsetMultiplier = 1F;

	// Use this for initialization
	void Start () {
	  rend = GetComponent<Renderer>();	
	}
	
	void FixedUpdate () {
        // Disabled axes get 0: offset 2, multiplier 0.5 and only scrollX give (1, 0).
        rend.material.SetTextureOffset("_MainTex", new Vector2((scrollX == true ? offset*offsetMultiplier : 0.0f), (scrollY == true ? offset * offsetMultiplier : 0.0f)));

	}
}
