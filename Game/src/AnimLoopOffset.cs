using UnityEngine;
using System.Collections;

/// <summary>
/// The ActiveAnimation that plays the clip raises the onFinished event that restarts the wait after
/// each play.
/// </summary>
[RequireComponent (typeof(ActiveAnimation))]
public class AnimLoopOffset : MonoBehaviour
{
	#region Inspector Variables

	[SerializeField]
	private Animation anim;
	
	[SerializeField]
	private float offsetMin;
	
	[SerializeField]
	private float offsetMax;

	#endregion

	#region Member Variables

	private ActiveAnimation activeAnim;

	#endregion

	#region Functions

	private void Awake()
	{
		activeAnim = GetComponent<ActiveAnimation>();
		
		// The clip check and the autoplay switch-off only run when the Animation is found here,
		// not when it is set in the inspector.
		if(anim == null)
		{
			anim = GetComponent<Animation>();
			
			if(anim)
			{
				anim.playAutomatically = false;
				AnimationClip clip = anim.clip;
				
				// Non-legacy or looping clips never fire a finish that could restart the wait, so
				// the component removes itself.
				if(!clip.legacy || clip.wrapMode == WrapMode.Loop)
				{
					gtLogger.LogWarning("This animation clip [" + clip.name + "] you are using should not be set to loop when using AnimLoopOffset");
					GameObject.Destroy(this);
				}
			}
		}
	}
	
	// Use this for initialization
	void Start ()
	{
		HandleAnimFinished();
	}

	/// <summary>
	/// Handle the animation finished event by appending our custom logic.
	/// When the animation is finished we need to wait until an offset
	/// </summary>
	public void HandleAnimFinished()
	{
		StartCoroutine(WaitForOffeset());
	}

	#endregion

	#region Coroutines

	/// <summary>
	/// Start a coroutine when the animation is finished that waits between the offsets
	/// when done waiting it will start the animation again.
	/// </summary>
	/// <returns>The for offeset.</returns>
	private IEnumerator WaitForOffeset()
	{
		float wait = Random.Range(offsetMin, offsetMax);
		float timer = 0f;
		
		// Waits in scaled frame time and checks once per frame, so the pause can run up to one
		// frame past the rolled value.
		while(timer < wait)
		{
			timer += Time.deltaTime;
			yield return new WaitForEndOfFrame();
		}
		
		activeAnim = ActiveAnimation.Play(anim, AnimationOrTween.Direction.Forward);
		// Registers again each cycle, so the next finish starts another random pause.
		EventDelegate.Add(activeAnim.onFinished, HandleAnimFinished);
	}

	#endregion
}
