/*
 * Flips the camera image vertically. Before culling, the projection is reset and multiplied by a y
 * scale of -1. Because the flip reverses triangle winding, back-face culling is reversed while
 * this camera renders.
 */
using UnityEngine;

namespace Spout
{
    [RequireComponent(typeof(Camera))]
    [ExecuteInEditMode]
    public class InvertCamera : MonoBehaviour
    {
        // Use this for initialization
        void Start()
        {

        }

        private void OnPreCull()
        {
            // The matrices are reset first so the flip does not compound from frame to frame.
            GetComponent<Camera>().ResetWorldToCameraMatrix();
            GetComponent<Camera>().ResetProjectionMatrix();
            GetComponent<Camera>().projectionMatrix = GetComponent<Camera>().projectionMatrix * Matrix4x4.Scale(new Vector3(1, -1, 1));
        }

        private void OnPreRender()
        {
            GL.SetRevertBackfacing(true);
        }

        private void OnPostRender()
        {
            GL.SetRevertBackfacing(false);
        }
    }
}
