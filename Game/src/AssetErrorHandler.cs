/*
 * Turns an asset-loading failure into a modal dialog whose confirm action depends on the error:
 * quit the app for low storage, retry the same load for a download error, or restart the game for
 * a CRC mismatch. Each case builds its text from localization keys. It shows the dialog through
 * the boot UI when that singleton exists, and otherwise queues it through the notification
 * manager. When neither exists, nothing is shown, and any other error code passes through the
 * switch with no dialog.
 */
using UnityEngine;
using pellaNo.Manager;

public static class AssetErrorHandler
{
	public static void HandleError(AssetProcess ap, AssetManager.ErrorCodeType error)
	{
		// doFade records whether FadeInForError started a fade, so the download-error callbacks
		// know whether to call FadeOutOnErrorConfirm; it stays false when no game manager instance
		// exists, and only the download-error confirm reads it.
		bool doFade = false;
		if (gtGameManager.instance != null)
		{
			doFade = gtGameManager.FadeInForError();
		}

		switch (error)
		{
		    case AssetManager.ErrorCodeType.NOT_ENOUGH_SPACE:
				string errorTitle = Localization.Get("LOC_UI_LOW_STORAGE_SPACE");
		        // The message embeds DiskSpaceCheck.MinSpaceNeededMB, so the required space shown
		        // always matches the value used by that check.
		        string errorMessage = Localization.Format("LOC_UI_LOW_STORAGE_SPACE_MSG", DiskSpaceCheck.MinSpaceNeededMB);
				string confirmButtonLabel = Localization.Get("LOC_UI_QUIT");
				if (pellaNo.Objects.gtSingleton<UIBoot>.Exists())
				{
					Window confirmBox = pellaNo.Objects.gtSingleton<UIBoot>.Instance.ShowAlert(errorTitle,
						errorMessage, confirmButtonLabel, new EventDelegate(delegate()
						{
							Application.Quit();
						}));
					confirmBox.GetComponent<UIPanel>().depth = 401;
					confirmBox.Open();
				}
				else if (pellaNo.Objects.gtSingleton<NotificationManager>.Exists())
				{
					Window confirmBox = ConfirmationBox.Create(errorTitle, errorMessage, confirmButtonLabel, new EventDelegate(delegate()
					{
						Application.Quit();
					}));
					confirmBox.GetComponent<UIPanel>().depth = 401;
					pellaNo.Objects.gtSingleton<NotificationManager>.Instance.QueueNotification(confirmBox, true);
				}
			    break;
		    case AssetManager.ErrorCodeType.DOWNLOAD_ERROR:
				string errTitle = Localization.Get("LOC_UI_CONNECTION_ERROR");
				string errMessage = Localization.Get("LOC_UI_CONNECTION_ERROR_MSG");
				string confirmLabel = Localization.Get("LOC_UI_OK");	
				if (pellaNo.Objects.gtSingleton<UIBoot>.Exists())
				{
					// confirmBox is declared before it is assigned because the callback closes
					// over it; by the time the button fires, the variable holds the window
					// ShowAlert returned.
					Window confirmBox = null;
					confirmBox = pellaNo.Objects.gtSingleton<UIBoot>.Instance.ShowAlert(errTitle,
						errMessage, confirmLabel, new EventDelegate(delegate()
						{
							if (doFade)
							{
								gtGameManager.FadeOutOnErrorConfirm();
							}
							confirmBox.Close();

							// These are exact runtime type checks, so a process of any other
							// subclass gets its dialog closed with no retry; a SceneProcess goes
							// to the scene retry path and a plain AssetProcess to the asset one.
							if (ap.GetType() == typeof(AssetProcess))
							{
								AssetManager.Instance.LoadAssetRetry(ap);
							}
							else if (ap.GetType() == typeof(SceneProcess))
							{
								AssetManager.Instance.LoadSceneRetry((SceneProcess)ap);
							}
						}));
					confirmBox.GetComponent<UIPanel>().depth = 401;
					confirmBox.Open();
				}
				else if (pellaNo.Objects.gtSingleton<NotificationManager>.Exists())
				{
					Window confirmBox = null;
					confirmBox = ConfirmationBox.Create(errTitle, errMessage, confirmLabel, new EventDelegate(delegate()
					{
						if (doFade)
						{
							gtGameManager.FadeOutOnErrorConfirm();
						}
						// In this path the window is closed through the notification manager that
						// queued it rather than by calling Close on the window itself.
						pellaNo.Objects.gtSingleton<NotificationManager>.Instance.CloseNotification(confirmBox);
						
						if (ap.GetType() == typeof(AssetProcess))
						{
							AssetManager.Instance.LoadAssetRetry(ap);
						}
						else if (ap.GetType() == typeof(SceneProcess))
						{
							AssetManager.Instance.LoadSceneRetry((SceneProcess)ap);
						}
					}));
					confirmBox.GetComponent<UIPanel>().depth = 401;
					pellaNo.Objects.gtSingleton<NotificationManager>.Instance.QueueNotification(confirmBox, true);
				}
				break;
		    case AssetManager.ErrorCodeType.CRC_MISMATCH:
				string restartTitle = Localization.Get("LOC_UI_RESTART");
				string restartMessage = Localization.Get("LOC_UI_RESTART_FOR_NEW_DATA");
				if (pellaNo.Objects.gtSingleton<UIBoot>.Exists())
				{
					Window confirmBox = null;
					// The restart title is reused as the confirm button label, so only two
					// localization keys are read in this case.
					confirmBox = pellaNo.Objects.gtSingleton<UIBoot>.Instance.ShowAlert(restartTitle,
						restartMessage, restartTitle, new EventDelegate(delegate()
						{
							confirmBox.Close();
							WELBEREXGameManager.Instance.Restart();
						}));
					confirmBox.GetComponent<UIPanel>().depth = 401;
					confirmBox.Open();
				}
				else if (pellaNo.Objects.gtSingleton<NotificationManager>.Exists())
				{
					Window confirmBox = null;
					confirmBox = ConfirmationBox.Create(restartTitle, restartMessage, restartTitle, new EventDelegate(delegate()
					{
						pellaNo.Objects.gtSingleton<NotificationManager>.Instance.CloseNotification(confirmBox);
						WELBEREXGameManager.Instance.Restart();
					}));
					confirmBox.GetComponent<UIPanel>().depth = 401;
					pellaNo.Objects.gtSingleton<NotificationManager>.Instance.QueueNotification(confirmBox, true);
				}
				break;
		}
		
	}
}
