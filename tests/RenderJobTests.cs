/*
 * Tests renderer and camera components. Rendered adds a component together with a MeshRenderer so
 * that MaterialOf can read the material the component writes. Run's default 0.1 s frames turn the
 * speeds set in each test into expected offsets, scales, velocities and animation times. The tests
 * cover texture scrolling, offset and tiling, a wheel that drives a shader property, animator
 * scrubbing, camera zoom, projection flipping, equirect conversion and webcam capture.
 */
using UnityEngine;
using Xunit;

public class RenderJobTests : SceneTest
{
	static T Rendered<T>() where T : Component
	{
		var component = Add<T>();
		component.gameObject.AddComponent<MeshRenderer>();
		return component;
	}

	[Fact]
	public void ScrollOffsetGrowsOnTheChosenAxisAndWrapsPastOne()
	{
		var scroll = Rendered<ScrollOffset>();
		scroll.scrollSpeed = 0.3f;
		scroll.scrollY = true;
		// Three frames give 0.9 on y, so each frame adds 0.3; the fourth passes one and the offset
		// is expected back at exactly 0, not 0.2.
		Run(3);
		Assert.Equal(0.9f, MaterialOf(scroll).GetTextureOffset("_MainTex").y, 4);
		Run(1);
		Assert.Equal(new Vector2(0f, 0f), MaterialOf(scroll).GetTextureOffset("_MainTex"));
	}

	[Fact]
	public void SetOffsetScalesTheOffsetOnTheChosenAxesOnly()
	{
		var set = Rendered<SetOffset>();
		set.offset = 0.2f;
		set.offsetMultiplier = 2f;
		set.scrollY = true;
		// 0.2 times 2 gives 0.4, on y only because only scrollY is set.
		Run(1);
		Assert.Equal(new Vector2(0f, 0.4f), MaterialOf(set).GetTextureOffset("_MainTex"));
	}

	[Fact]
	public void SetTextureScaleTilesByRatioTimesScale()
	{
		var set = Rendered<SetTextureScale>();
		set.scale = 3f;
		// With only scale set to 3, the expected tiling is 3 on x and 0 on y.
		Run(1);
		Assert.Equal(new Vector2(3f, 0f), MaterialOf(set).GetTextureScale("_MainTex"));
	}

	[Fact]
	public void WheelSpinsWithTheArrowsUpToItsCapAndDrivesTheMotionAmount()
	{
		var wheel = Rendered<ExampleWheelController>();
		var unlinked = Rendered<ExampleWheelController>();
		foreach (var w in new[] { wheel, unlinked })
		{
			w.gameObject.AddComponent<Rigidbody>();
			w.acceleration = 10f;
		}
		wheel.motionVectorRenderer = wheel.GetComponent<Renderer>();
		int motionAmount = Shader.PropertyToID("_MotionAmount");
		Input.keys.Add(KeyCode.UpArrow);
		// After two frames of the Up arrow with acceleration 10, the motion amount is expected at
		// 0.2.
		Run(2);
		Assert.Equal(0.2f, MaterialOf(wheel).GetFloat(motionAmount), 4);
		Run(20);
		Input.keys.Clear();
		Input.keys.Add(KeyCode.DownArrow);
		// One Down frame after 22 Up frames is expected to give -90 on x and a motion amount of
		// 0.25, while the wheel with no motionVectorRenderer keeps 0.
		Run(1);
		Assert.Equal(-90f, wheel.GetComponent<Rigidbody>().angularVelocity.x, 3);
		Assert.Equal(0.25f, MaterialOf(wheel).GetFloat(motionAmount));
		Assert.Equal(0f, MaterialOf(unlinked).GetFloat(motionAmount));
	}

	[Fact]
	public void AnimateOnAxisMovesTheNormalizedTimeFromHalfByInputBeyondTheMargin()
	{
		var animate = Add<AnimateOnAxis>();
		var idle = Add<AnimateOnAxis>();
		foreach (var a in new[] { animate, idle })
		{
			a.animator = a.gameObject.AddComponent<Animator>();
			a.controlAxis = "Scrub";
			a.adjustSpeed = 0.5f;
		}
		animate.animationName = "Spin";
		// 0.05 lies within the margin, so the animator is expected in Spin at time 0.5 and
		// unmoved.
		Input.axes["Scrub"] = 0.05f;
		Run(1);
		Assert.True(StateOf(animate).IsName("Spin") && StateOf(animate).normalizedTime == 0.5f);
		Input.axes["Scrub"] = 1f;
		// Four frames of full input at speed 0.5 move the time by 4 × 0.5 × 0.1 = 0.2, to 0.7; ten
		// more frames are expected to stop at 1.
		Run(4);
		Assert.Equal(0.7f, StateOf(animate).normalizedTime, 4);
		Run(10);
		Assert.Equal(1f, StateOf(animate).normalizedTime);
		Assert.False(StateOf(idle).IsName(""));
	}

	[Fact]
	public void OrthoOnAxisZoomsByInputBeyondTheMarginAndSwitchesTypes()
	{
		var zoom = Add<OrthoOnAxis>();
		var cam = zoom.gameObject.AddComponent<Camera>();
		cam.orthographic = true;
		zoom.adjustSpeed = 1f;
		zoom.cancelAxi = new[] { "Cancel" };
		// 0.05 lies within the margin and leaves the size alone; two frames at 0.5 then bring it
		// to the expected 5.1.
		Input.axes["Vertical"] = 0.05f;
		Run(1);
		Input.axes["Vertical"] = 0.5f;
		Run(2);
		Assert.Equal(5.1f, cam.orthographicSize, 4);
		// After switching to perspective, the frames add zoom input, then a Cancel frame, then a
		// frame with an unheld Fire2 mod axis; the field of view is expected to end at 70.
		zoom.SwitchTypes();
		Run(2);
		Input.axes["Cancel"] = 1f;
		Run(1);
		zoom.modAxis = "Fire2";
		Input.axes["Cancel"] = 0f;
		Run(1);
		Assert.Equal(70f, cam.fieldOfView, 3);
	}

	[Fact]
	public void InvertCameraFlipsItsResetProjectionOnceAFrameWithCullingInverted()
	{
		var cam = Add<Spout.InvertCamera>().GetComponent<Camera>();
		var probe = cam.gameObject.AddComponent<CullingProbe>();
		var plain = cam.projectionMatrix;
		// The first frame negates the [1, 1] entry; the second keeps the matrix equal, so the flip
		// is applied to a reset projection rather than to the already flipped one.
		Run(1);
		var flipped = cam.projectionMatrix;
		Run(1);
		Assert.Equal(flipped, cam.projectionMatrix);
		Assert.Equal((plain[0, 0], -plain[1, 1]), (flipped[0, 0], flipped[1, 1]));
		Assert.True(probe.seen && !GL.invertCulling);
	}

	class CullingProbe : MonoBehaviour
	{
		public bool seen;
		/// <summary>
		/// Captures invertCulling during rendering, since after the frame it is expected to be
		/// false again.
		/// </summary>
		void OnPreRender() => seen = GL.invertCulling;
	}

	[Fact]
	public void CreateEquirectFillsEachEyeFromItsCubemap()
	{
		var stereo = Add<CreateEquirect>();
		var mono = Add<CreateEquirect>();
		// The third object gets cubemaps but no equirect, and the frame must not throw for it.
		foreach (var c in new[] { stereo, mono, Add<CreateEquirect>() })
			(c.cubemap, c.cubemap2) = (new RenderTexture(64, 64, 24), new RenderTexture(64, 64, 24));
		(stereo.equirect, mono.equirect) = (new RenderTexture(128, 64, 0), new RenderTexture(128, 64, 0));
		mono.renderStereo = false;
		Run(1);
		// The stereo target gets cubemap as its left eye and cubemap2 as its right; the mono
		// target gets a single Mono entry from cubemap.
		Assert.Same(stereo.cubemap, stereo.equirect.eyes[Camera.MonoOrStereoscopicEye.Left]);
		Assert.Same(stereo.cubemap2, stereo.equirect.eyes[Camera.MonoOrStereoscopicEye.Right]);
		var eye = Assert.Single(mono.equirect.eyes);
		Assert.Equal((Camera.MonoOrStereoscopicEye.Mono, mono.cubemap), (eye.Key, eye.Value));
	}

	[Fact]
	public void CaptureCameraShowsTheWebcamAtItsFrameSize()
	{
		var capture = Rendered<CaptureCamera>();
		Run(2);
		Assert.True(Assert.IsType<WebCamTexture>(MaterialOf(capture).mainTexture).isPlaying);
		// After two frames the webcam is playing and the object is scaled 640 by 480 on x and y,
		// with 480 on z as well.
		Assert.Equal(new Vector3(640f, 480f, 480f), capture.transform.localScale);
	}
}
