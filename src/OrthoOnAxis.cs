/*
 * Zooms the attached camera from an input axis each frame, changing orthographicSize in
 * orthographic mode and fieldOfView in perspective mode. Input is ignored while a set modifier
 * axis is idle or any cancel axis is nonzero.
 */
using UnityEngine;

public class OrthoOnAxis : MonoBehaviour
{
    public string[] cancelAxi;

    public string inputAxis = "Vertical";

    public string modAxis = string.Empty;

    public float adjustSpeed = 0.01f;

    public float margin = 0.1f;

    Camera cam;
    float lastInput;

    void Awake()
    {
        cam = GetComponent<Camera>();
    }

    public void SwitchTypes()
    {
        if (cam.orthographic)
        {
            cam.orthographic = false;
        }
        else
        {
            cam.orthographic = true;
        } 
    }
    void Update()
    {
        // An empty modAxis means no modifier is required.
        if(modAxis != string.Empty && Input.GetAxis(modAxis) == 0)
        {
            return;
        }
        foreach(string cancelAxis in cancelAxi)
        {
            if(Input.GetAxis(cancelAxis) != 0)
            {
                return;
            }
        }
        lastInput = Input.GetAxis(inputAxis);
        // Inputs smaller in magnitude than margin are treated as a dead zone.
        if(!(lastInput == 0 || Mathf.Abs(lastInput) < margin))
        {
            if (cam.orthographic)
            {
                cam.orthographicSize = cam.orthographicSize + (lastInput*adjustSpeed * Time.deltaTime);
            }
            else
            {
                // The field of view step is 100 times the size step: input 1, adjustSpeed 0.01 and
                // deltaTime 0.02 give 0.0002 size or 0.02 degrees.
                cam.fieldOfView = cam.fieldOfView + (lastInput * adjustSpeed * Time.deltaTime*100);
            }
        }
    }
}
