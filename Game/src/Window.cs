using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using pellaNo.Manager;

/// <summary>
/// Base of the NGUI menus, boxes, pickers and bubbles that MenuManager, NotificationManager and
/// PickerManager drive. Open and Close report whether the state changed and then run
/// onOpenComplete or onCloseComplete; subclasses show and hide their own objects.
/// </summary>
public abstract class Window : MonoBehaviour
{
	#region Variables

	[SerializeField]
	protected UILabel headerLabel;
	[SerializeField]
	protected UILabel bodyLabel;
	/// <summary>
	/// A modal window locks the scene camera while it is the top menu, notification or picker.
	/// </summary>
	[SerializeField]
	protected bool isModal = false;

	/// <summary>
	/// Run each time an Open succeeds.
	/// </summary>
	public List<EventDelegate> onOpenComplete = new List<EventDelegate>();
	/// <summary>
	/// Run each time a Close succeeds.
	/// </summary>
	public List<EventDelegate> onCloseComplete = new List<EventDelegate>();

	#endregion

	#region Properties

	public bool IsModal { get { return isModal; } }
	public bool IsInitialized { get; protected set; }
	public bool IsOpen { get; private set; }

	#endregion

	#region Methods

	protected virtual void Awake()
	{
	}

	protected virtual void Start()
	{
	}

	protected virtual void Update()
	{
	}

	/// <summary>
	/// Marks the window open and runs onOpenComplete; false when it is already open.
	/// </summary>
	public virtual bool Open()
	{
		if (IsOpen)
		{
			return false;
		}

		IsOpen = true;
		EventDelegate.Execute(onOpenComplete);
		return true;
	}

	/// <summary>
	/// Marks the window closed and runs onCloseComplete when the close ends, at the end of the
	/// frame, so the one who closes it can still add what follows; false when it is not open.
	/// </summary>
	public virtual bool Close()
	{
		if (!IsOpen)
		{
			return false;
		}

		IsOpen = false;
		// The game manager runs the end of the close, as a window may hide or destroy itself as it
		// closes; before it exists (the boot) the close ends at once.
		if (gtGameManager.instance)
		{
			gtGameManager.instance.StartCoroutine(CloseAtEndOfFrame());
		}
		else
		{
			EventDelegate.Execute(onCloseComplete);
		}
		return true;
	}

	private IEnumerator CloseAtEndOfFrame()
	{
		yield return new WaitForEndOfFrame();
		// A window opened again before its close ended stays open.
		if (!IsOpen)
		{
			EventDelegate.Execute(onCloseComplete);
		}
	}

	/// <summary>
	/// The back key; true when the window handled it.
	/// </summary>
	public virtual bool Back()
	{
		return false;
	}

	/// <summary>
	/// Removes the window's object at the end of the frame.
	/// </summary>
	public virtual void Destroy()
	{
		if (this != null)
		{
			Destroy(gameObject);
		}
	}

	#endregion
}
