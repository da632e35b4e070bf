// Stand-in for NGUI's tweens and animation helper: UITweener, TweenRotation, AnimationOrTween and
// ActiveAnimation. A tween moves its value each frame while enabled; ActiveAnimation plays an Animation
// and runs its onFinished list once the animation stops.
using System.Collections.Generic;
using UnityEngine;

/// <summary>Directions shared by tweens and animations.</summary>
public static class AnimationOrTween
{
	/// <summary>Which way to play.</summary>
	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}

/// <summary>Moves a value from a start to an end over a duration while enabled.</summary>
public abstract class UITweener : MonoBehaviour
{
	/// <summary>Seconds from start to end.</summary>
	public float duration = 1f;

	float mFactor;
	float mDirection = 1f;

	void Update()
	{
		mFactor += (duration > 0f ? Time.deltaTime / duration : 1f) * mDirection;
		OnUpdate(Mathf.Clamp01(mFactor));
		if (mFactor >= 1f || mFactor <= 0f)
		{
			mFactor = Mathf.Clamp01(mFactor);
			enabled = false;
		}
	}

	/// <summary>Plays towards the end (forward) or the start.</summary>
	public void Play(bool forward)
	{
		mDirection = forward ? 1f : -1f;
		enabled = true;
	}

	/// <summary>Plays towards the end.</summary>
	public void PlayForward()
	{
		Play(true);
	}

	/// <summary>Applies the value at the factor.</summary>
	protected abstract void OnUpdate(float factor);
}

/// <summary>Turns the transform from one rotation to another.</summary>
public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float factor)
	{
		transform.localRotation = Quaternion.Euler(Vector3.Lerp(from, to, factor));
	}
}

/// <summary>Plays an Animation and runs onFinished once it has stopped.</summary>
public class ActiveAnimation : MonoBehaviour
{
	/// <summary>What runs when the animation has finished.</summary>
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	Animation mAnim;

	/// <summary>Plays the animation; its ActiveAnimation (added when missing) is returned with an empty onFinished.</summary>
	public static ActiveAnimation Play(Animation anim, AnimationOrTween.Direction playDirection)
	{
		if (anim == null)
		{
			return null;
		}
		ActiveAnimation aa = anim.GetComponent<ActiveAnimation>();
		if (aa == null)
		{
			aa = anim.gameObject.AddComponent<ActiveAnimation>();
		}
		aa.mAnim = anim;
		aa.onFinished.Clear();
		aa.enabled = true;
		anim.Play();
		return aa;
	}

	void Update()
	{
		if (mAnim != null && !mAnim.isPlaying)
		{
			mAnim = null;
			EventDelegate.Execute(onFinished);
		}
	}
}
