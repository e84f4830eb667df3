/*
 * Plain data holder for a camera's pose, display scale, zoom, target display and projection
 * settings.
 */
using UnityEngine;

public class CameraSettings   {


    public Quaternion rotation;
    public Quaternion localRotation;
    public Vector3 position;
    public Vector3 localPosition;
    public Vector3 displayScale;
    public float zoom;
    public int displayId;
    public bool orthographic;
    public float fieldOfView;
}
