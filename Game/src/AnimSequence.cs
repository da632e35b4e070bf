/*
 * Plays a list of Animation components one after another on a coroutine, forward or in reverse.
 * Each next clip starts after a fraction of the current clip's length, so clips can overlap. Play
 * starts a run and Stop ends it, and the coroutine handle serves as the busy flag, so only one run
 * exists at a time. Per-entry callbacks fire when a clip starts and when it is seen to have
 * stopped, and ExecuteDone fires when the whole run ends or is stopped; a looped run does not end
 * on its own.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class AnimSequence : MonoBehaviour {

	/// <summary>
	/// Set by RegisterDoneCb, which replaces any earlier callback rather than adding to it.
	/// </summary>
	public VoidDel ExecuteDone;
	public List<AnimSequenceObj> animSequence = new List<AnimSequenceObj>();
	/// <summary>
	/// Non-null while a run is active; a looped run overwrites it with the next pass's handle, so
	/// Stop always stops the current pass.
	/// </summary>
	private Coroutine clipSeqCo;
	
	private bool isInitialized = false;

	// -------------------------------------------------------------------------------------------------

	// -- PUBLIC API ---------------------------------------------------------------------------------

	public bool IsPlaying { get; private set; } // Set internally
	public bool IsLooped { get; private set; } // Set internally
	
	/**
	 * Sets the initial active/deactive state of the animation GameObjects to the collected states.
	 */ 
	public void Init()
	{
		if(!isInitialized)
		{
			for(int i = 0; i < animSequence.Count; i++)
			{
				animSequence[i].anim.gameObject.SetActive( animSequence[i].startActive );
			}
		}
	}

	public void Play(bool forward, bool forceStop = false, float speed = 1f, float timeBetweenAnims = 1f, bool loop = false)
	{
		// With forceStop a running pass is stopped first, which fires ExecuteDone, so the new one
		// can start; without it the call only logs the warning below.
		if(clipSeqCo != null) 
		{
			if (forceStop) 
			{
				Stop();
			}
		}
		
		if(clipSeqCo == null)
		{
			// For example 1.5 becomes 1, so the next clip waits out the full length of the current
			// one.
			timeBetweenAnims = Mathf.Clamp01(timeBetweenAnims);
			
			IsPlaying = true;
			IsLooped = loop;
			if(forward) 
			{
				clipSeqCo = StartCoroutine(ClipSequenceForwardCo( speed, timeBetweenAnims ));
			}
			else
			{
				clipSeqCo = StartCoroutine(ClipSequenceBackwardCo( speed, timeBetweenAnims ));
			}
		}
		else
		{
			gtLogger.LogWarning("AnimSequence is already playing.");
		}
	}

	public void Stop()
	{
		if(clipSeqCo != null)
		{
			StopCoroutine( clipSeqCo );
			OnExecuteDone();
			clipSeqCo = null;
		}
	}

	public void RegisterDoneCb(VoidDel cb)
	{
		ExecuteDone = cb;
	}

	public void RegisterAnimDoneCb(VoidDel cb, Animation anim)
	{
		if(anim != null){
			// Only the first entry that uses this Animation gets the callback; a null or unknown
			// anim is ignored.
			var obj = GetAnimSeqObjByAnim(anim);
			if(obj != null){
				obj.ExecuteDone = cb;
			}
		}
	}

	public void RegisterAnimStartedCb(VoidDel cb, Animation anim)
	{
		if(anim != null){
			var obj = GetAnimSeqObjByAnim(anim);
			if(obj != null){
				obj.ExecuteStarted = cb;
			}
		}
	}

	public void RemoveAnimation(Animation anim)
	{
		if(anim != null){
			var obj = GetAnimSeqObjByAnim(anim);
			if( obj != null)
			{
				animSequence.Remove(obj);
			}
		}
	}

	// -- PRIVATE METHODS ---------------------------------------------------------------------------
	private AnimSequenceObj GetAnimSeqObjByAnim(Animation anim)
	{
		return animSequence.Find( obj => obj.anim == anim);
	}

	/**
	 * Play through clip sequence forward.
	 */ 
	private IEnumerator ClipSequenceForwardCo(float speed, float timeBetweenAnims)
	{
		float startTime = 0;
		List<AnimSequenceObj> list = new List<AnimSequenceObj>();
		
		for(int i = 0; i < animSequence.Count; i++)
		{
			// Activate the object.
			animSequence[i].anim.gameObject.SetActive(true);
			
			// Play animation on its object and start counting.
			SetAnimationAndPlay(animSequence[i].anim, true, speed);
			
			list.Add (animSequence[i]);
			if(animSequence[i].ExecuteStarted != null) animSequence[i].ExecuteStarted();
			
			// For example, a 2 s clip with timeBetweenAnims 0.5 gives a 1 s wait, so the next clip
			// starts while this one is halfway through.
			float wait = timeBetweenAnims*animSequence[i].anim[animSequence[i].anim.clip.name].length;

			// Wait until next anim needs to be played
			while(animSequence[i].anim.isPlaying && (startTime < wait || (i == animSequence.Count-1 && !IsLooped))) 
			{
				startTime += Time.deltaTime;
				
				yield return null;
			}
		

			// Walks back to front so removing by index skips nothing; clips still playing stay
			// listed and are checked again after the next entry's wait.
			for(int j = list.Count-1; j >= 0; j--)
			{
				if(!list[j].anim.isPlaying)
				{
					if(list[j].ExecuteDone != null) list[j].ExecuteDone();
					list.Remove( list[j] );
				}
			}
			
			startTime = 0;
		}

		// Waits one frame, then starts a fresh pass and stores its handle; ExecuteDone does not
		// fire between passes.
		if(IsLooped)
		{
			yield return null;
			clipSeqCo = StartCoroutine(ClipSequenceForwardCo( speed, timeBetweenAnims ));
			yield break;
		}
		OnExecuteDone();
	}

	private IEnumerator ClipSequenceBackwardCo(float speed, float timeBetweenAnims)
	{

		float startTime = 0;
		List<AnimSequenceObj> list = new List<AnimSequenceObj>();
		
		for(int i = animSequence.Count-1; i >= 0; i--)
		{
			// Play animation on its object and start counting.
			SetAnimationAndPlay(animSequence[i].anim, false, speed);
			
			list.Add (animSequence[i]);
			if(animSequence[i].ExecuteStarted != null) animSequence[i].ExecuteStarted();


			float wait = timeBetweenAnims*animSequence[i].anim[animSequence[i].anim.clip.name].length;

			// Wait until next anim needs to be played
			while(animSequence[i].anim.isPlaying && (startTime < wait || (i == 0 && !IsLooped) ))
			{
				startTime += Time.deltaTime;
				
				yield return null;
			}

			for(int j = list.Count-1; j >= 0; j--)
			{
				if(!list[j].anim.isPlaying)
				{
					if(list[j].ExecuteDone != null) list[j].ExecuteDone();
					list.Remove( list[j] );
				}
			}

			startTime = 0;
		}

		if(IsLooped)
		{
			yield return null;
			clipSeqCo = StartCoroutine(ClipSequenceBackwardCo( speed, timeBetweenAnims ));
			yield break;
		}
		OnExecuteDone();
	}
	
	/**
	 * Set certain animation and play it. Uses loaded clip name for animation name.
	 */ 
	private void SetAnimationAndPlay(Animation anim, bool playForward, float speed)
	{
		if(!playForward){
			// Abs keeps reverse play negative even if a negative speed was passed; normalizedTime
			// 1 starts the clip at its end.
			anim[anim.clip.name].speed = -1 * Mathf.Abs(speed);
			anim[anim.clip.name].normalizedTime = 1;
		}else{
			anim[anim.clip.name].speed = speed;
			anim[anim.clip.name].normalizedTime = 0;
		}

		anim.Play();
	}

	private void OnExecuteDone()
	{
		// ExecuteDone runs while clipSeqCo is still set, so calling Play from inside it without
		// forceStop only logs the warning.
		IsPlaying = false;

		if(ExecuteDone != null) ExecuteDone();

		clipSeqCo = null;
	}
	
	public delegate void VoidDel();


	[System.Serializable]
	public class AnimSequenceObj 
	{
		public Animation anim;
		public VoidDel ExecuteDone;
		public VoidDel ExecuteStarted;
		
		public bool startActive = true;
		
	}
}
