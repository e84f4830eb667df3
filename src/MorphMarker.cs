/*
 * A draggable point for a WarpMeshManager. When its local position moves, its offset from
 * startPosition is written into the manager's plotPoints at index and the warp mesh is redrawn.
 */
using UnityEngine;

public class MorphMarker : MonoBehaviour
{
    public bool isActive;
    public int index;
    public Camera cam;
    public WarpMeshManager wmm;
    public Vector3 startPosition;
    private Vector3 lastPosition;

    void OnEnable()
    {
        // Looked up on this object or its parents; LateUpdate retries the lookup while it is null.
        wmm = GetComponentInParent<WarpMeshManager>();
        Debug.Log("got warp mesh manager" + wmm);

    }

    void LateUpdate()
    {
        // move marker
        if (wmm == null)
        {
            wmm = GetComponentInParent<WarpMeshManager>();
        }

        // Skips the write when the marker sits exactly on startPosition or has not moved since the
        // last write.
        if (lastPosition != transform.localPosition && startPosition != transform.localPosition)
        {
            // index must fall inside plotPoints for the write to happen.
            if (wmm != null && wmm.plotPoints != null && index < wmm.plotPoints.Length)
            {
                Debug.Log("moved warp point");
                wmm.plotPoints[index] = transform.localPosition - startPosition;
                lastPosition = transform.localPosition;
                wmm.DrawWarpMesh();
            }
        }

    }
}
