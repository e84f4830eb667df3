/*
 * Scrolls the renderer's main texture offset by scrollSpeed each physics step, along X, Y or both.
 */
using UnityEngine;

public class ScrollOffset : MonoBehaviour
{
    public float scrollSpeed;
    private float offset;
    public bool scrollX;
    public bool scrollY;
    Renderer rend;
    void Start()
    {
        rend = GetComponent<Renderer>();
    }
    void FixedUpdate()
    {
        offset = offset + scrollSpeed;
        // Once past 1, the offset restarts at 0.
        if (offset > 1) offset = 0;
        rend.material.SetTextureOffset("_MainTex", new Vector2(scrollX ? offset : 0, scrollY ? offset:0));
    }
}
