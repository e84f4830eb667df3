// Stand-in for the Unity engine.
using System.Collections;

namespace UnityEngine;

public class Transform : Component, IEnumerable
{
	internal readonly List<Transform> children = new();
	public Vector3 localPosition;
	public Quaternion localRotation = Quaternion.identity;
	public Vector3 localScale = Vector3.one;
	public Transform parent { get; private set; }
	public Transform root => parent == null ? this : parent.root;

	public Vector3 position
	{
		get => parent == null ? localPosition : parent.TransformPoint(localPosition);
		set => localPosition = parent == null ? value : parent.InverseTransformPoint(value);
	}

	public Quaternion rotation
	{
		get => parent == null ? localRotation : parent.rotation * localRotation;
		set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
	}

	internal Vector3 TransformPoint(Vector3 point)
	{
		point = localPosition + localRotation * Vector3.Scale(localScale, point);
		return parent == null ? point : parent.TransformPoint(point);
	}

	internal Vector3 InverseTransformPoint(Vector3 point)
	{
		if (parent != null) point = parent.InverseTransformPoint(point);
		point = Quaternion.Inverse(localRotation) * (point - localPosition);
		return new Vector3(point.x / localScale.x, point.y / localScale.y, point.z / localScale.z);
	}

	public void Translate(Vector3 translation) => position += rotation * translation;
	public void Rotate(Vector3 axis, float angle) => localRotation *= Quaternion.AngleAxis(angle, axis);

	/// <summary>
	/// Keeps world position and rotation but not world scale, which Unity also keeps.
	/// </summary>
	public void SetParent(Transform newParent, bool worldPositionStays = true)
	{
		var (oldPosition, oldRotation) = (position, rotation);
		parent?.children.Remove(this);
		parent = newParent;
		newParent?.children.Add(this);
		if (worldPositionStays) (position, rotation) = (oldPosition, oldRotation);
	}

	public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
	internal IEnumerable<Transform> Below() => children.SelectMany(c => c.Below()).Prepend(this);
}
