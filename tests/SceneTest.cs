using UnityEngine;
using Xunit;

// The stand-in engine is static: tests run one at a time, each from an empty scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
	protected SceneTest() => PlayerLoop.Reset();

	protected static T Add<T>(string name = "Object") where T : Component => new GameObject(name).AddComponent<T>();
	protected static Material MaterialOf(Component c) => c.GetComponent<Renderer>().material;
	protected static AnimatorStateInfo StateOf(Component c) => c.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);

	protected static void Run(int frames, float deltaTime = 0.1f)
	{
		for (int i = 0; i < frames; i++) PlayerLoop.Step(deltaTime);
	}
}
