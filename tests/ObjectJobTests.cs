/*
 * Tests single-object behaviours: axis movement, physics-step movement, rotation matching, key
 * toggles, surviving a scene load, display activation and the post-processing material cache. Each
 * test builds objects with Add, sets Input axes or keys, runs 0.1 s frames and checks transforms
 * or state, with expected distances worked out as speed times input times elapsed time.
 */
using System;
using UnityEngine;
using UnityEngine.PostProcessing;
using Xunit;

public class ObjectJobTests : SceneTest
{
	[Fact]
	public void MoveOnAxisMovesAtSpeedInParentSpaceOrAlongItsOwnAxesUnlessGated()
	{
		var inParent = Add<MoveOnAxis>();
		var ownAxes = Add<MoveOnAxis>();
		inParent.localMove = true;
		foreach (var move in new[] { inParent, ownAxes })
		{
			move.speed = 2f;
			move.transform.localRotation = Quaternion.AngleAxis(90f, Vector3.forward);
		}
		Input.axes["Horizontal"] = 0.5f;
		// Speed 2 times axis 0.5 over ten 0.1 s frames is 1 unit: inParent moves on its local x,
		// while ownAxes, turned 90° about z, moves along world y.
		Run(10);
		Assert.Equal(1f, inParent.transform.localPosition.x, 3);
		Assert.Equal(1f, ownAxes.transform.position.y, 3);
		inParent.moveAxis = MoveAxis.z;
		inParent.modAxis = "Fire1";
		inParent.cancelAxi = new[] { "Cancel" };
		// The three frames hold Fire1 alone unpressed, then Fire1 with Cancel, then Fire1 alone; a
		// final z of 0.1 is one frame of 2 × 0.5 × 0.1, so only one of them may move.
		Run(1);
		Input.axes["Fire1"] = Input.axes["Cancel"] = 1f;
		Run(1);
		Input.axes["Cancel"] = 0f;
		Run(1);
		Assert.Equal(0.1f, inParent.transform.localPosition.z, 4);
	}

	[Fact]
	public void MoverMovesAlongItsOwnAxesEachPhysicsStep()
	{
		var mover = Add<Mover>();
		mover.movement = Vector3.right;
		mover.transform.localRotation = Quaternion.AngleAxis(90f, Vector3.up);
		// Right turned 90° about y points along world -z, and three steps of one unit give -3.
		Run(3);
		Assert.Equal(-3f, mover.transform.position.z, 4);
	}

	[Fact]
	public void MatchRotationTakesTheTargetsRotationOrItsInverse()
	{
		var target = new GameObject("Target");
		target.transform.localRotation = Quaternion.AngleAxis(30f, Vector3.up);
		var same = Add<MatchRotation>();
		var inverse = Add<MatchRotation>();
		// none has no target and is expected to keep the identity rotation.
		var none = Add<MatchRotation>();
		same.matchTarget = inverse.matchTarget = target;
		inverse.inverse = true;
		Run(1);
		Assert.Equal(target.transform.rotation, same.transform.rotation);
		Assert.Equal(Quaternion.Inverse(target.transform.rotation), inverse.transform.rotation);
		Assert.Equal(Quaternion.identity, none.transform.rotation);
	}

	[Fact]
	public void DisableObjectOnKeyFlipsTheRemoteOncePerPress()
	{
		var toggle = Add<DisableObjectOnKey>();
		toggle.remote = new GameObject("Remote");
		toggle.key = KeyCode.Space;
		Input.keys.Add(KeyCode.Space);
		// Two frames with Space held flip the remote once; after a released frame, a fresh press
		// flips it back.
		Run(2);
		Assert.False(toggle.remote.activeSelf);
		Input.keys.Clear();
		Run(1);
		Input.keys.Add(KeyCode.Space);
		Run(1);
		Assert.True(toggle.remote.activeSelf);
	}

	[Fact]
	public void DontDestroyOnLoadKeepsItsObjectThroughASceneLoad()
	{
		var kept = Add<DontDestroyOnLoad>();
		var other = new GameObject("Other");
		Run(1);
		PlayerLoop.LoadScene();
		// After a load, kept is expected to survive while other is destroyed and so compares equal
		// to null.
		Assert.True(kept.gameObject);
		Assert.True(other == null);
	}

	[Fact]
	public void ActivateDisplaysTurnsOnTheOtherDisplaysThenOneAMessage()
	{
		Display.Connect(3);
		var activate = Add<ActivateDisplays>();
		Run(1);
		Assert.Equal(3, activate.totalDisplays);
		Assert.All(Display.displays, d => Assert.True(d.active));
		Display.Connect(3);
		// After reconnecting, one message is expected to leave displays 0 and 1 on and 2 off; two
		// more messages leave display 2 on.
		activate.gameObject.SendMessage("Activate");
		Assert.Equal(new[] { true, true, false }, Array.ConvertAll(Display.displays, d => d.active));
		activate.gameObject.SendMessage("Activate");
		activate.gameObject.SendMessage("Activate");
		Assert.True(Display.displays[2].active);
	}

	[Fact]
	public void MaterialFactoryCachesOneMaterialPerShaderUntilDisposed()
	{
		Shader.Declare("Hidden/Post FX/Bloom");
		var factory = new MaterialFactory();
		var bloom = factory.Get("Hidden/Post FX/Bloom");
		Assert.Same(bloom, factory.Get("Hidden/Post FX/Bloom"));
		// The expected name joins the prefix "PostFX - " with the last path segment, Bloom.
		Assert.Equal(("PostFX - Bloom", HideFlags.DontSave), (bloom.name, bloom.hideFlags));
		Assert.Throws<ArgumentException>(() => factory.Get("Hidden/Missing"));
		factory.Dispose();
		// Dispose destroys the cached material, so the next Get must return a new one.
		Assert.True(bloom == null);
		Assert.NotSame(bloom, factory.Get("Hidden/Post FX/Bloom"));
	}
}
