using UnityEngine;
using System.Collections;

using AppProtos;

#pragma warning disable 618

/// <summary>
/// Drives mood, performance and idle triggers on one Animator and plays a random idle every 10 to
/// 25 seconds.
/// </summary>
public class GenericCharController : MonoBehaviour {
	
	protected static readonly int angryTriggerHash = Animator.StringToHash("Angry");
	protected static readonly int bassTriggerHash = Animator.StringToHash("Bass");
	protected static readonly int danceTriggerHash = Animator.StringToHash("Dance");
	protected static readonly int derpTriggerHash = Animator.StringToHash("Derp");
	protected static readonly int djTriggerHash = Animator.StringToHash("DJ");
	protected static readonly int excitedTriggerHash = Animator.StringToHash("Excited");
	protected static readonly int fistPumpTriggerHash = Animator.StringToHash("FistPump");
	protected static readonly int guitarTriggerHash = Animator.StringToHash("Guitar");
	protected static readonly int happyTriggerHash = Animator.StringToHash("Happy");
	protected static readonly int idleTriggerHash = Animator.StringToHash("Idle");
	protected static readonly int keyboardTriggerHash = Animator.StringToHash("Keyboard");
	protected static readonly int loveTriggerHash = Animator.StringToHash("Love");
	protected static readonly int sadTriggerHash = Animator.StringToHash("Sad");
	protected static readonly int singTriggerHash = Animator.StringToHash("Sing");
	protected static readonly int surprisedTriggerHash = Animator.StringToHash("Surprised");
	protected static readonly int victoryTriggerHash = Animator.StringToHash("Victory");
	protected static readonly int winkTriggerHash = Animator.StringToHash("Wink");
	/// <summary>
	/// Makes the animator leave a random idle at once so a newly set trigger is not delayed until
	/// the idle clip ends.
	/// </summary>
	protected static readonly int jumpOutTriggerHash = Animator.StringToHash("JumpOutOfState");

	// Animator hashes for state chekcing
	protected static readonly int defaultIdleStateHash = Animator.StringToHash("Base Layer.DefaultIdle");
	protected static readonly int idle01StateHash = Animator.StringToHash("Base Layer.Idle.Idle01");
	protected static readonly int idle02StateHash = Animator.StringToHash("Base Layer.Idle.Idle02");
	protected static readonly int idle03StateHash = Animator.StringToHash("Base Layer.Idle.Idle03");
	protected static readonly int idle04StateHash = Animator.StringToHash("Base Layer.Idle.Idle04");
	protected static readonly int idle05StateHash = Animator.StringToHash("Base Layer.Idle.Idle05");
	/// <summary>
	/// Integer parameter; TriggerBaseDefault sets it to 0.
	/// </summary>
	protected static readonly int idleRandHash = Animator.StringToHash("IdleNum");

	// Performance Animator state hashes
	protected static readonly int singStateHash = Animator.StringToHash("Base Layer.Sing");
	protected static readonly int keyboardStateHash = Animator.StringToHash("Base Layer.Keyboard");
	protected static readonly int guitarStateHash = Animator.StringToHash("Base Layer.Guitar");
	protected static readonly int djStateHash = Animator.StringToHash("Base Layer.DJ");
	protected static readonly int bassStateHash = Animator.StringToHash("Base Layer.Bass");

    private Animator anim;
	private float curIdleInterval;
	private float idleIntervalMin = 10f;
	private float idleIntervalMax = 25f;
	private float idleTimer = 0;

    private SkeletonRenderer _skeletonRenderer;

    void Awake(){
		anim = GetComponent<Animator>();

        _skeletonRenderer = gameObject.GetComponent<SkeletonRenderer>();

		// Each character gets its own first interval, so a group does not idle in step.
		curIdleInterval = Random.Range( idleIntervalMin, idleIntervalMax );
    }


    void Update ()
	{
		// Go through the random idle logic
		idleTimer += Time.deltaTime;

		// If the idle timer has exceeded the current interval then trigger a new one
		if( idleTimer >= curIdleInterval ){
			// Choose another idle to be played
			TriggerRandomIdle();
		}
    }

	// Angry animation
	public void TriggerAngry(){
		if( !AnimatorExists() ){ return; }

			anim.SetTrigger( angryTriggerHash );

			// If this is a random idle then force jump out of the current state
			if( IsRandomIdleRunning() ){ anim.SetTrigger( jumpOutTriggerHash ); }
	}
	
	// Bass instrument animation
	public void TriggerBass(){
		if( !AnimatorExists() ){ return; }

			anim.SetTrigger( bassTriggerHash );

			// If this is a random idle then force jump out of the current state
			if( IsRandomIdleRunning() ){ anim.SetTrigger( jumpOutTriggerHash ); }
	}
	
	// Dance animation
	public void TriggerDance(){
		if( !AnimatorExists() ){ return; }

			anim.SetTrigger( danceTriggerHash );

			// If this is a random idle then force jump out of the current state
			if( IsRandomIdleRunning() ){ anim.SetTrigger( jumpOutTriggerHash ); }
	}
	
	// Derp animation
	public void TriggerDerp(){
		if( !AnimatorExists() ){ return; }

			anim.SetTrigger( derpTriggerHash );

			// If this is a random idle then force jump out of the current state
			if( IsRandomIdleRunning() ){ anim.SetTrigger( jumpOutTriggerHash ); }
	}
	
	// DJ turntables animation
	public void TriggerDj(){
		if( !AnimatorExists() ){ return; }

			anim.SetTrigger( djTriggerHash );

			// If this is a random idle then force jump out of the current state
			if( IsRandomIdleRunning() ){ anim.SetTrigger( jumpOutTriggerHash ); }
	}
	
	// Excited animation
	public void TriggerExcited(){
		if( !AnimatorExists() ){ return; }

			anim.SetTrigger( excitedTriggerHash );

			// If this is a random idle then force jump out of the current state
			if( IsRandomIdleRunning() ){ anim.SetTrigger( jumpOutTriggerHash ); }
	}
	
	// FistPump animation
	public void TriggerFistPump(){
		if( !AnimatorExists() ){ return; }

			anim.SetTrigger( fistPumpTriggerHash );

			// If this is a random idle then force jump out of the current state
			if( IsRandomIdleRunning() ){ anim.SetTrigger( jumpOutTriggerHash ); }
	}
	
	// Guitar animation
	public void TriggerGuitar(){
		if( !AnimatorExists() ){ return; }

			anim.SetTrigger( guitarTriggerHash );

			// If this is a random idle then force jump out of the current state
			if( IsRandomIdleRunning() ){ anim.SetTrigger( jumpOutTriggerHash ); }
	}
	
	// Happy animation
	public void TriggerHappy(){
		if( !AnimatorExists() ){ return; }

			anim.SetTrigger( happyTriggerHash );

			// If this is a random idle then force jump out of the current state
			if( IsRandomIdleRunning() ){ anim.SetTrigger( jumpOutTriggerHash ); }
	}
	
	
	// Will trigger a random idle animation after a random time
	public void TriggerRandomIdle(){
		if( !AnimatorExists() ){ return; }

		// The timer restarts even while performing; the idle is skipped, not queued.
		curIdleInterval = Random.Range( idleIntervalMin, idleIntervalMax );
		idleTimer = 0;

		if( !IsPerforming() ) {
			anim.SetTrigger( idleTriggerHash );
		}
	}
	
	// Keyboard animation
	public void TriggerKeyboard(){
		if( !AnimatorExists() ){ return; }
		
		anim.SetTrigger( keyboardTriggerHash );
		
		// If this is a random idle then force jump out of the current state
		if( IsRandomIdleRunning() ){ anim.SetTrigger( jumpOutTriggerHash ); }
	}
	
	// Love animation
	public void TriggerLove(){
		if( !AnimatorExists() ){ return; }
		
		anim.SetTrigger( loveTriggerHash );
		
		// If this is a random idle then force jump out of the current state
		if( IsRandomIdleRunning() ){ anim.SetTrigger( jumpOutTriggerHash ); }
	}
	
	// Sad animation
	public void TriggerSad(){
		if( !AnimatorExists() ){ return; }
		
		anim.SetTrigger( sadTriggerHash );
		
		// If this is a random idle then force jump out of the current state
		if( IsRandomIdleRunning() ){ anim.SetTrigger( jumpOutTriggerHash ); }
	}
	
	// Sing animation
	public void TriggerSing(){
		if( !AnimatorExists() ){ return; }
		
		anim.SetTrigger( singTriggerHash );
		
		// If this is a random idle then force jump out of the current state
		if( IsRandomIdleRunning() ){ anim.SetTrigger( jumpOutTriggerHash ); }
	}
	
	// Surprised animation
	public void TriggerSurprised(){
		if( !AnimatorExists() ){ return; }
		
		anim.SetTrigger( surprisedTriggerHash );
		
		// If this is a random idle then force jump out of the current state
		if( IsRandomIdleRunning() ){ anim.SetTrigger( jumpOutTriggerHash ); }
	}
	
	// Victory animation
	public void TriggerVictory(){
		if( !AnimatorExists() ){ return; }
		
		anim.SetTrigger( victoryTriggerHash );
		
		// If this is a random idle then force jump out of the current state
		if( IsRandomIdleRunning() ){ anim.SetTrigger( jumpOutTriggerHash ); }
	}
	
	// Wink animation
	public void TriggerWink(){
		if( !AnimatorExists() ){ return; }
		
		anim.SetTrigger( winkTriggerHash );
		
		// If this is a random idle then force jump out of the current state
		if( IsRandomIdleRunning() ){ anim.SetTrigger( jumpOutTriggerHash ); }
	}
	
	// Trigger the base default state.
	public void TriggerBaseDefault(){
		// Clears the idle choice, forces the jump out and snaps the bones back, since leftover
		// bone poses would otherwise stay on screen.
		if( AnimatorExists() ) {
			anim.SetInteger( idleRandHash, 0 );
			anim.SetTrigger( jumpOutTriggerHash );
            // Assumes a SkeletonRenderer was found in Awake; there is no null check here.
            _skeletonRenderer.skeleton.SetBonesToSetupPose();
		}
	}


	/**
	 * PERFORMANCE ANIMATION FUNCTIONS
	 */


	private IEnumerator Wait()
	{
		yield return new WaitForEndOfFrame();
	}

	public void EndPerformance(){
		if( AnimatorExists() ){
			// Only a performance state is moved back to idle, so mood animations play out on their
			// own.
			if( IsPerforming() ){
				anim.SetTrigger( idleTriggerHash );
			}
		}
	}

	// Make sure the animator is not null
	private bool AnimatorExists(){
		if (anim != null) {
			return true;
		}

		gtLogger.LogError ("Animator does not exist for: " + gameObject.name);
		return false;
	}

	// Check to see if the Default idle is running
	private bool IsDefaultIdleRunning()
	{
		if (anim.GetCurrentAnimatorStateInfo (0).fullPathHash == defaultIdleStateHash) {
			return true;
		}

		return false;
	}

	// Check to see if the Random Idle state is currently playing
	private bool IsRandomIdleRunning()
	{
		AnimatorStateInfo animInfo = anim.GetCurrentAnimatorStateInfo(0);
		if (animInfo.fullPathHash == idle01StateHash || animInfo.fullPathHash == idle02StateHash
		    || animInfo.fullPathHash == idle03StateHash || animInfo.fullPathHash == idle04StateHash
		    || animInfo.fullPathHash == idle05StateHash) {
			return true;
		}

		return false;
	}

	// Check to see if the animation is in a perforing state
	private bool IsPerforming()
	{
		AnimatorStateInfo animInfo = anim.GetCurrentAnimatorStateInfo(0);
		if (animInfo.fullPathHash == singStateHash || animInfo.fullPathHash == keyboardStateHash
		    || animInfo.fullPathHash == guitarStateHash || animInfo.fullPathHash == djStateHash
		    || animInfo.fullPathHash == bassStateHash) {
			return true;
		}

		return false;
	}

	/// <summary>
	/// Skill ids 2 to 4 map to instruments; 4 has a keyboard animation, but AddRemoveInstrumentNPC
	/// rejects it.
	/// </summary>
	public void TriggerAnimFromSkillId(int skillId)
	{
		switch(skillId)
		{
		case 2:
			TriggerGuitar();
			break;
		case 3:
			TriggerBass();
			break;
		case 4:
			TriggerKeyboard();
			break;
		default:
			gtLogger.LogWarning("Trying to trigger an animation on a costar with the unknown skill Id: " + skillId);
			break;
		}
	}

	/// <summary>
	/// Resets the performance animation, only if the player has been doing a performance already, i.e. if they have just gone into the stationary
	/// </summary>
	public void ResetAnimation()
	{
		// Does not check AnimatorExists, so calling it before Awake or without an Animator throws.
		AnimatorStateInfo animInfo = anim.GetCurrentAnimatorStateInfo(0);
		int hash = animInfo.fullPathHash;
		if (hash == angryTriggerHash ||
		    hash == bassTriggerHash ||
		    hash == danceTriggerHash ||
		    hash == derpTriggerHash ||
		    hash == djTriggerHash ||
		    hash == excitedTriggerHash ||
		    hash == fistPumpTriggerHash ||
		    hash == guitarTriggerHash ||
		    hash == happyTriggerHash ||
		    hash == idleTriggerHash ||
		    hash == defaultIdleStateHash ||
		    hash == keyboardTriggerHash ||
		    hash == loveTriggerHash ||
		    hash == sadTriggerHash ||
		    hash == singTriggerHash ||
		    hash == surprisedTriggerHash ||
		    hash == victoryTriggerHash ||
		    hash == winkTriggerHash ||
		    hash == idle01StateHash ||
		    hash == idle02StateHash ||
		    hash == idle03StateHash ||
		    hash == idle04StateHash ||
		    hash == idle05StateHash ||
		    hash == singStateHash ||
		    hash == keyboardStateHash ||
		    hash == guitarStateHash ||
		    hash == djStateHash ||
		    hash == bassStateHash)
		{
			// Starts the current state over from normalized time 0 on layer 0.
			anim.Play(hash, 0, 0);
		}
	}
	
}
