/*
 * Adds pause tracking, back-button handling and deregistration to a Window: Pause and UnPause only
 * toggle IsPaused, Close clears it when the base close succeeds, Back runs the back button's click
 * delegates, and Destroy deregisters the menu through MenuManager.
 */
using UnityEngine;
using pellaNo.Objects;

public abstract class Menu : Window
{
	#region Variables

	[SerializeField]
	protected UIButton backBtn;
	public bool CanCloseHack = true;

	#endregion

	#region Properties

	public bool IsPaused { get; protected set; }

	#endregion

	#region Methods

	public override bool Close()
	{
		if (base.Close() && IsPaused)
		{
			IsPaused = false;
		}
		return true;
	}

	public virtual bool Pause()
	{
		IsPaused = true;
		return true;
	}

	public virtual bool UnPause()
	{
		IsPaused = false;
		return true;
	}

	public override bool Back()
	{
		if (backBtn != null)
		{
			EventDelegate.Execute(backBtn.onClick);
		}
		return true;
	}

	public override void Destroy()
	{
		base.Destroy();
		gtSingleton<MenuManager>.Instance.DeregisterMenu(this, true);
	}

	#endregion

	public abstract System.Guid GetGuid();
}
