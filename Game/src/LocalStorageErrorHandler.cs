/*
 * Shows a modal alert for a local storage error, preferring UIBoot's alert and otherwise queueing
 * a confirmation box through NotificationManager. Low disk space offers only a quit button. A lost
 * connection offers OK, which closes the box and starts the same download again with the same
 * callbacks. When a game manager exists, the screen fades in for the error. It fades back out when
 * the user confirms, or at once for other codes.
 */
using UnityEngine;
using pellaNo.Objects;
using pellaNo.Manager;

public static class LocalStorageErrorHandler
{
	public static void HandleError(LocalStorageUtil.ErrorCodeType errorCode, string url, string saveAs, LocalStorageUtil.AsyncIOOperationCompleteDelegate savingDone, LocalStorageUtil.DownloadError failure)
	{ 
		string title;
		string text;
		string okText;
		bool doFade =false;
		if (gtGameManager.instance != null)
		{
			// Records whether the fade-in happened, so the matching fade-out runs only then.
			doFade = gtGameManager.FadeInForError();
		}

		switch (errorCode)
		{
			case LocalStorageUtil.ErrorCodeType.LowDiskSpace:
			{
				title = Localization.Get("LOC_UI_LOW_STORAGE_SPACE");
				// The message is filled in with the minimum free space in megabytes.
				text = Localization.Format("LOC_UI_LOW_STORAGE_SPACE_MSG", new object[] { DiskSpaceCheck.MinSpaceNeededMB });

				string quitButtonText = Localization.Get("LOC_UI_QUIT");

				if (gtSingleton<UIBoot>.Exists())
				{
					Window confirmBox = gtSingleton<UIBoot>.Instance.ShowAlert(title, text, quitButtonText,
					                                                           new EventDelegate(delegate() {
						Application.Quit();
					}));
					// Depth 401 is set before the box opens, so it draws above lower panels.
					confirmBox.GetComponent<UIPanel>().depth = 401;
					confirmBox.Open();
				}
				else if (gtSingleton<NotificationManager>.Exists())
				{
					Window confirmBox = ConfirmationBox.Create(title, text, quitButtonText, new EventDelegate(delegate()
					{
						Application.Quit();
					}));
					confirmBox.GetComponent<UIPanel>().depth = 401;
					gtSingleton<NotificationManager>.Instance.QueueNotification(confirmBox, true);
				}
			}
			break;
			case LocalStorageUtil.ErrorCodeType.NetworkDisconnected:
			{
				title = Localization.Get("LOC_UI_CONNECTION_ERROR");
				text = Localization.Get("LOC_UI_CONNECTION_ERROR_MSG");
				okText = Localization.Get("LOC_UI_OK");

				if (gtSingleton<UIBoot>.Exists())
				{
					Window confirmBox = null;
					// The variable is declared before assignment so the delegate can capture it
					// and close this same box when clicked.
					confirmBox = gtSingleton<UIBoot>.Instance.ShowAlert(title, text, okText,
							                                          new EventDelegate(delegate() {
						if (doFade) 
						{
							gtGameManager.FadeOutOnErrorConfirm();
						}
						confirmBox.Close();
						// Retries with the original url, target path and both callbacks.
						LocalStorageUtil.SharedInstance.Download(url, saveAs, savingDone, failure);
					}));
					confirmBox.GetComponent<UIPanel>().depth = 401;
					confirmBox.Open();
				}
				else if (gtSingleton<NotificationManager>.Exists())
				{
					Window confirmBox = null;
					confirmBox = ConfirmationBox.Create(title, text, okText, new EventDelegate(delegate()
					{
						if (doFade) 
						{
							gtGameManager.FadeOutOnErrorConfirm();
						}
						// The box was queued through NotificationManager, so it is closed there
						// too.
						gtSingleton<NotificationManager>.Instance.CloseNotification(confirmBox);
						LocalStorageUtil.SharedInstance.Download(url, saveAs, savingDone, failure);
					}));
					confirmBox.GetComponent<UIPanel>().depth = 401;
					gtSingleton<NotificationManager>.Instance.QueueNotification(confirmBox, true);
				}
			}
				break;
			default:
				// Other codes show no alert, so any fade is undone right away.
				if (doFade)
				{
					gtGameManager.FadeOutOnErrorConfirm();
				}
				break;
		}
	}
}
