using UnityEngine;

/// <summary>
/// Animator triggers of a character with its own rig (no generic moods): approve ("humm"),
/// disapprove and an extra animation.
/// </summary>
public class UniqueCharController : MonoBehaviour
{
	protected static readonly int approveTriggerHash = Animator.StringToHash("Approve");
	protected static readonly int disapproveTriggerHash = Animator.StringToHash("Disapprove");
	protected static readonly int extraTriggerHash = Animator.StringToHash("Extra");

	private Animator anim;

	private void Awake()
	{
		anim = GetComponentInChildren<Animator>();
	}

	public void TriggerApprove()
	{
		SetTrigger(approveTriggerHash);
	}

	public void TriggerDisapprove()
	{
		SetTrigger(disapproveTriggerHash);
	}

	public void TriggerExtra()
	{
		SetTrigger(extraTriggerHash);
	}

	private void SetTrigger(int hash)
	{
		if (anim != null)
		{
			anim.SetTrigger(hash);
		}
	}
}
