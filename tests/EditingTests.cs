/*
 * Tests mask editing and warp-marker dragging. Masks builds a MaskManager whose masks each carry
 * move and rotate components and a sprite child with a child of its own. AssertEditable checks
 * that only the mask at the given index has all three components enabled, so an index of -1
 * expects none. Push holds the "Change" axis for two frames and then releases it for one, making
 * each call a single press and release.
 */
using UnityEngine;
using Xunit;

public class EditingTests : SceneTest
{
	static MaskManager Masks(int count)
	{
		var manager = Add<MaskManager>();
		manager.changeAxis = "Change";
		manager.masks = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			var mask = manager.masks[i] = new GameObject("Mask");
			mask.AddComponent<MoveOnAxis>();
			mask.AddComponent<RotateOnAxis>();
			// Add makes the sprite a separate root object; reparenting puts it under the mask, and
			// the grandchild gives the layer check a third level.
			var child = Add<SpriteRenderer>("Sprite").transform;
			child.SetParent(mask.transform);
			new GameObject("Grandchild").transform.SetParent(child);
		}
		return manager;
	}

	static void AssertEditable(MaskManager manager, int index)
	{
		for (int i = 0; i < manager.masks.Length; i++)
		{
			var mask = manager.masks[i];
			bool on = i == index;
			// Each mask has exactly one SpriteRenderer in its hierarchy, so element 0 is that
			// sprite.
			Assert.Equal((on, on, on), (mask.GetComponent<MoveOnAxis>().enabled, mask.GetComponent<RotateOnAxis>().enabled, mask.GetComponentsInChildren<SpriteRenderer>()[0].enabled));
		}
	}

	static void Push(float value)
	{
		Input.axes["Change"] = value;
		// Holding for two frames lets the test expect one step per press rather than one per
		// frame.
		Run(2);
		Input.axes["Change"] = 0f;
		Run(1);
	}

	[Fact]
	public void MaskManagerStepsTheEditableMaskOnePushAtATime()
	{
		var manager = Masks(3);
		Input.axes["Horizontal"] = 1f;
		Run(1);
		AssertEditable(manager, 0);
		// Only mask 0 is expected to move and turn under Horizontal, because only its components
		// are enabled.
		Assert.True(manager.masks[0].transform.position.x > 0f && manager.masks[0].transform.rotation != Quaternion.identity);
		Assert.Equal((new Vector3(), Quaternion.identity), (manager.masks[1].transform.position, manager.masks[1].transform.rotation));
		Input.axes["Horizontal"] = 0f;
		Push(1f);
		AssertEditable(manager, 1);
		// From mask 1, two negative pushes go to 0 and then wrap to 2; the positive push after
		// them wraps from 2 back to 0.
		Push(-1f);
		Push(-1f);
		AssertEditable(manager, 2);
		Push(1f);
		AssertEditable(manager, 0);
		// With a mod axis named but not held, the push is expected to leave the selection
		// unchanged.
		manager.modAxis = "Mod";
		Push(1f);
		AssertEditable(manager, 0);
		Input.axes["Mod"] = 1f;
		// Mod is held from here on; after Deselect a negative push is expected to select the last
		// mask, index 2.
		manager.Deselect();
		AssertEditable(manager, -1);
		Push(-1f);
		AssertEditable(manager, 2);
		manager.SetLayer(8);
		// GetComponentsInChildren lists the mask, then the sprite, then the grandchild, so layer 8
		// is expected on two levels and not on the grandchild.
		Assert.Equal(new[] { 8, 8, 0 }, System.Array.ConvertAll(manager.masks[1].GetComponentsInChildren<Transform>(), t => t.gameObject.layer));
	}

	[Fact]
	public void MarkerMouseMoverSelectsDragsAndDropsWarpMarkers()
	{
		var cam = Add<Camera>();
		cam.orthographic = true;
		cam.transform.localPosition = new Vector3(0f, 0f, -10f);
		Add<MarkerMouseMover>().cam = cam;
		var warp = Add<WarpMeshManager>();
		var rest = new[] { new Vector3(-1f, 0f, 0f), Vector3.right };
		warp.GetComponent<MeshFilter>().mesh.vertices = rest;
		var markers = new MorphMarker[2];
		for (int i = 0; i < 2; i++)
		{
			markers[i] = Add<MorphMarker>();
			markers[i].index = i;
			markers[i].gameObject.AddComponent<SphereCollider>().radius = 0.2f;
			markers[i].transform.SetParent(warp.transform);
		}
		// 108 pixels a unit about the middle of the 1920 by 1080 screen; the first click misses.
		Input.mouseButtons[0] = true;
		Run(2);
		Assert.False(markers[0].isActive || markers[1].isActive);
		// At 108 pixels a unit, x 1068 is (1068 - 960) / 108 = 1 unit right of centre, on the
		// second marker at (1, 0).
		Input.mousePosition = new Vector3(1068f, 540f, 0f);
		Run(1);
		Assert.True(markers[1].isActive);
		Input.axes["Mouse X"] = 1f;
		Input.axes["Mouse Y"] = 0.5f;
		// Mouse deltas of 1 and 0.5 are expected to move the marker by (-0.2, 0.1), shifting both
		// plotPoints[1] and mesh vertex 1 while vertex 0 stays at rest.
		Run(1);
		Input.axes.Clear();
		Input.mouseButtons[0] = false;
		Run(1);
		var moved = new Vector3(-0.2f, 0.1f, 0f);
		var vertices = warp.GetComponent<MeshFilter>().mesh.vertices;
		Assert.True((warp.plotPoints[1] - moved).magnitude < 1e-4f && (vertices[1] - rest[1] - moved).magnitude < 1e-4f);
		Assert.Equal(rest[0], vertices[0]);
		// (1046.4 - 960) / 108 = 0.8 and (550.8 - 540) / 108 = 0.1, the moved marker's new place
		// (0.8, 0.1), where the right button is expected to deactivate it.
		Input.mousePosition = new Vector3(1046.4f, 550.8f, 0f);
		Input.mouseButtons[1] = true;
		Run(1);
		Assert.False(markers[1].isActive);
	}
}
