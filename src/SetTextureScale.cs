using UnityEngine;

public class SetTextureScale : MonoBehaviour {

    public float scale;
    private Renderer rend;
    public Vector2 scaleRatio = Vector2.right;

    // Use this for initialization
    void Start()
    {
        rend = GetComponent<Renderer>();
    }

    // Update is called once per frame
    void LateUpdate () {
        // With the default ratio (1, 0) and scale 3, tiling becomes (3, 0).
        rend.material.SetTextureScale("_MainTex", scaleRatio * scale);

	}
}
