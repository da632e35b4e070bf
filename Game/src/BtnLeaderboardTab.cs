/*
 * One tab of a leaderboard view. Awake adds a notification icon under parentNotification and shows
 * it if LeaderboardUtils reports the flag on for this tab's leaderboardType. SetSelected shows the
 * tab's content and hides its background, frame and collider, so a selected tab can't be clicked
 * again.
 */
using UnityEngine;

public class BtnLeaderboardTab : MonoBehaviour 
{
	#region Member Variables
	public enum LeaderboardType
	{
		Artists = 0,
		Songs = 1,
		Bands = 2
	}

	public BtnLeaderboardTab.LeaderboardType leaderboardType;
	public UILabel lblContentheader;
	public UISprite sprRecordIcon;
	public UISprite sprBtnFrame;
	public UISprite sprBtnBg;
	public UIButton btnSelect;
	public Collider btnCollider;
	public GameObject content;
	public UIGrid gridLeaderboard;
	public UIScrollView scrollviewLeaderboard;
	public GameObject parentNotification;
	#endregion

	#region Monobehavior functions
	void Awake()
	{
		NGUITools.AddChild(parentNotification, pellaNo.Objects.gtStaticComponent<PrefabContainer>.Instance.notificationIcon);
		
		SetNotificationIconActive(LeaderboardUtils.GetLeaderboardNotificationOn(leaderboardType));
	}
	#endregion
	
	#region Public interface
	public void SetSelected(bool argIsSelected)
	{
		// Each reference is checked first, so a tab may leave any of these four unassigned.
		if (sprBtnBg)
		{
			sprBtnBg.enabled = !argIsSelected;
		}
		if (sprBtnFrame)
		{
			sprBtnFrame.enabled = !argIsSelected;
		}
		if (btnCollider)
		{
			btnCollider.enabled = !argIsSelected;
		}
		if (content)
		{
			content.SetActive(argIsSelected);
		}
	}
	public void SetContentHeader(string argHeader)
	{
		lblContentheader.text = argHeader;
	}
	public void SetNotificationIconActive(bool active)
	{
		if (parentNotification != null)
		{
			parentNotification.SetActive(active);
		}
	}
	#endregion

}
