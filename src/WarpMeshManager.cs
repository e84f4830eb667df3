using UnityEngine;

/// <summary>
/// Warps the mesh of the MeshFilter on this object. Each child MorphMarker stands on the vertex at
/// its index, and plotPoints holds each vertex's offset from its rest position.
/// </summary>
[RequireComponent(typeof(MeshFilter))]
public class WarpMeshManager : MonoBehaviour
{
	public Vector3[] plotPoints;
	private Vector3[] restVertices;
	private Mesh mesh;
	private MorphMarker[] markers;

	void Start()
	{
		mesh = GetComponent<MeshFilter>().mesh;
		restVertices = mesh.vertices;
		plotPoints = new Vector3[restVertices.Length];
		markers = GetComponentsInChildren<MorphMarker>();
		foreach (MorphMarker marker in markers)
		{
			marker.startPosition = restVertices[marker.index];
			marker.transform.localPosition = marker.startPosition;
		}
	}

	public void DrawWarpMesh()
	{
		Vector3[] vertices = new Vector3[restVertices.Length];
		for (int i = 0; i < vertices.Length; i++)
		{
			vertices[i] = restVertices[i] + plotPoints[i];
		}
		mesh.vertices = vertices;
	}

	/// <summary>
	/// Selecting makes the marker at index the only active one; AddMorph leaves the others.
	/// </summary>
	public void SelectMorph(int index, bool select)
	{
		foreach (MorphMarker marker in markers)
		{
			if (marker.index == index) marker.isActive = select;
			else if (select) marker.isActive = false;
		}
	}

	public void AddMorph(int index, bool add)
	{
		foreach (MorphMarker marker in markers)
		{
			if (marker.index == index) marker.isActive = add;
		}
	}
}
