using UnityEngine;

internal sealed class StateAuthenticate : State
{
	// Variables used to handle the case where google play
	// services authentication is going on for a long time. This 
	// is a wait override
	private bool startTimer;
	private float authTime;
	private float cbTime;
	private int maxAuthTime = 90; // 1 and a half minute. If this happen Authentication has failed most likely.
	private int maxCbTime = 3; // 3 Seconds. After this, try a reconnect.
	Window alertBox;
		
	public override void Enter( State prevState )
	{
		pellaNo.Objects.gtSingleton<UIBoot>.Instance.IncLoadingProgressForStateChange();
		
		// After one failed or cancelled sign-in the flag stays set, and later boots skip
		// authentication and go straight to start.
		if( SocialManager.Instance.DidCancelAuthentication == false )
		{
			SocialManager.Instance.Authenticate( AuthenticateCallback );
		}
		else
		{
			manager.RequestSwitch( (int)BootFSM.StateTransition.GO_START );
		}
	}
		
	public override void Update( float dt )
	{
	}
		
	public override void Exit( State nextState )
	{

	}
	
	private void AuthenticateCallback( bool success )
	{
		// stop the timer first
		startTimer = false;
		// A failed sign-in still moves on to the start state; it only records the cancellation.
		if (success == false)
		{
			SocialManager.Instance.DidCancelAuthentication = true;
		} 
		else if( alertBox != null )
		{
			alertBox.Destroy();
		}
		
		manager.RequestSwitch( (int)BootFSM.StateTransition.GO_START );
	}
	
	void CreateNoAuthPopup()
	{
        string PopupTitle = Localization.Get("LOC_UI_CONNECTION_ERROR");
		string Message = Localization.Format("LOC_UI_CONNECTION_ERROR_MSG", DiskSpaceCheck.MinSpaceNeededMB);
        string FinleyButtonText = Localization.Get("LOC_UI_OK");
		if( pellaNo.Objects.gtSingleton<UIBoot>.Exists() )
		{
			alertBox = pellaNo.Objects.gtSingleton<UIBoot>.Instance.ShowAlert(
													PopupTitle,
													Message,
													FinleyButtonText,
													new EventDelegate ( () =>
													                   {
																			// Confirming the alert reloads the current scene and
																			// restarts the boot sequence.
																			Application.LoadLevel( Application.loadedLevel );
																		}));
			((Window) alertBox).GetComponent<UIPanel>().depth = 401;
			alertBox.Open();
		}
	}
}
