// Stand-in for the Unity engine: a camera's projection and rays; it renders no pixels.

namespace UnityEngine;

public class Camera : Behaviour
{
	public enum MonoOrStereoscopicEye { Left, Right, Mono }

	public bool orthographic;
	public float orthographicSize = 5f, fieldOfView = 60f;
	Matrix4x4? projection;

	public float aspect => (float)Screen.width / Screen.height;
	public Matrix4x4 projectionMatrix { get => projection ?? Projection(); set => projection = value; }
	public void ResetProjectionMatrix() => projection = null;
	/// <summary>
	/// Does nothing here; Unity drops a set worldToCameraMatrix so that it again follows the
	/// transform.
	/// </summary>
	public void ResetWorldToCameraMatrix() { }

	Matrix4x4 Projection() => new(System.Numerics.Matrix4x4.Transpose(orthographic
		? System.Numerics.Matrix4x4.CreateOrthographic(2f * orthographicSize * aspect, 2f * orthographicSize, 0.3f, 1000f)
		: System.Numerics.Matrix4x4.CreatePerspectiveFieldOfView(fieldOfView * MathF.PI / 180f, aspect, 0.3f, 1000f)));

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
