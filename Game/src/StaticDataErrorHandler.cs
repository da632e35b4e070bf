using UnityEngine;
using pellaNo.Objects;

/// <summary>
/// Shows a blocking alert when static data cannot be fetched. Confirming it tries again with the
/// same url, version and callbacks, so a further failure comes back here. Without the boot UI
/// nothing is shown and boot waits.
/// </summary>
public static class StaticDataErrorHandler
{
	public static void HandleError( LocalStorageUtil.ErrorCodeType errorCode, string url, string version, StaticDataManager.DownloadDelegate success, StaticDataManager.DownloadDelegate failure )
	{
		string title;
		string text;
		if( errorCode == LocalStorageUtil.ErrorCodeType.SPACE )
		{
			title = Localization.Get( "LOC_UI_LOW_STORAGE_SPACE" );
			text = Localization.Format( "LOC_UI_LOW_STORAGE_SPACE_MSG", new object[] { DiskSpaceCheck.MinSpaceNeededMB } );
		}
		else
		{
			title = Localization.Get( "LOC_UI_CONNECTION_ERROR" );
			text = Localization.Get( "LOC_UI_CONNECTION_ERROR_MSG" );
		}
		string okText = Localization.Get( "LOC_UI_OK" );

		gtLogger.LogError( "Static data error " + errorCode + " for " + url );

		if( gtSingleton<UIBoot>.Exists() )
		{
			Window confirmBox = null;
			confirmBox = gtSingleton<UIBoot>.Instance.ShowAlert( title, text, okText, new EventDelegate( delegate()
			{
				confirmBox.Close();
				// The space check is made again, so a retry with too little space comes back here.
				if( DiskSpaceCheck.HasEnoughSpace() )
				{
					StaticDataManager.Instance.DownloadStaticData( url, version, success, failure );
				}
				else
				{
					HandleError( LocalStorageUtil.ErrorCodeType.SPACE, url, version, success, failure );
				}
			} ) );
			if( confirmBox != null )
			{
				confirmBox.GetComponent<UIPanel>().depth = 401;
				confirmBox.Open();
			}
		}
	}
}
