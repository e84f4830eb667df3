// Stand-in for the Unity engine.

namespace UnityEngine;

public struct AnimatorClipInfo
{
	public AnimationClip clip;
}

public struct AnimatorStateInfo
{
	internal string name;
	public float normalizedTime;
	public bool IsName(string name) => name == this.name;
}

public class Animator : Behaviour
{
	public AnimationClip[] clips;
	AnimatorStateInfo state;

	/// <summary>
	/// Switches at once, and normalizedTime then stays fixed, unlike Unity, where it advances.
	/// </summary>
	public void CrossFade(string stateName, float normalizedTransitionDuration, int layer, float normalizedTimeOffset) =>
		state = new AnimatorStateInfo { name = stateName, normalizedTime = normalizedTimeOffset };

	public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => state;

	public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex) =>
		clips.Where(c => c.name == (state.name ?? clips[0].name)).Select(c => new AnimatorClipInfo { clip = c }).ToArray();
}
