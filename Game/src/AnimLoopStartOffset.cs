/*
 * Starts an Animation's default clip from startingFrame instead of zero, taking the Animation from
 * this object when none is assigned.
 */
using UnityEngine;

public class AnimLoopStartOffset : MonoBehaviour
{
	#region Inspector Variables

	[SerializeField]
	private Animation anim;
	
	[SerializeField]
	private float startingFrame;

	#endregion
	
	void Awake()
	{
		if(anim == null)
		{
			anim = GetComponent<Animation>();
		}
	}
	
	// Use this for initialization
	void Start ()
	{
		if(anim != null && anim.clip != null)
		{
			string name = anim.clip.name;
			AnimationState state = anim[name];
			// Converts frames to seconds: frame 15 at 30 fps gives 0.5.
			float newTime = startingFrame / anim.clip.frameRate;
			
			state.time = newTime;
		}
	}
}
