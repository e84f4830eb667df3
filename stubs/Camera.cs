// Stand-in for the Unity engine: a camera's projection, view and rays; it renders no pixels.

namespace UnityEngine;

public class Camera : Behaviour
{
	public enum MonoOrStereoscopicEye { Left, Right, Mono }

	public bool orthographic;
	public float orthographicSize = 5f, fieldOfView = 60f, nearClipPlane = 0.3f, farClipPlane = 1000f;
	Matrix4x4? projection, view;

	public float aspect => (float)Screen.width / Screen.height;
	public Matrix4x4 projectionMatrix { get => projection ?? Projection(); set => projection = value; }
	public void ResetProjectionMatrix() => projection = null;
	public Matrix4x4 worldToCameraMatrix { get => view ?? View(); set => view = value; }
	public void ResetWorldToCameraMatrix() => view = null;

	Matrix4x4 Projection() => new(System.Numerics.Matrix4x4.Transpose(orthographic
		? System.Numerics.Matrix4x4.CreateOrthographic(2f * orthographicSize * aspect, 2f * orthographicSize, nearClipPlane, farClipPlane)
		: System.Numerics.Matrix4x4.CreatePerspectiveFieldOfView(fieldOfView * MathF.PI / 180f, aspect, nearClipPlane, farClipPlane)));

	Matrix4x4 View()
	{
		var r = transform.rotation;
		var m = System.Numerics.Matrix4x4.CreateFromQuaternion(new(r.x, r.y, r.z, r.w));
		var t = Quaternion.Inverse(r) * -transform.position;
		(m.M14, m.M24, m.M34) = (t.x, t.y, t.z);
		return Matrix4x4.Scale(new Vector3(1f, 1f, -1f)) * new Matrix4x4(m);
	}

	public Ray ScreenPointToRay(Vector3 pos)
	{
		float x = pos.x / Screen.width * 2f - 1f, y = pos.y / Screen.height * 2f - 1f;
		var r = transform.rotation;
		if (orthographic)
			return new Ray(transform.position + r * new Vector3(x * orthographicSize * aspect, y * orthographicSize, 0f), r * Vector3.forward);
		float h = MathF.Tan(fieldOfView * MathF.PI / 360f);
		return new Ray(transform.position, r * new Vector3(x * h * aspect, y * h, 1f));
	}
}
