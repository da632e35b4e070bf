using AppProtos;
using UnityEngine;
using Xunit;

/// <summary>
/// The phone player with a news item ready to claim.
/// </summary>
public sealed class ClaimablePhone : PhonePlayer
{
	public ClaimablePhone() : base(user => user.newsfeedData.Add(new UserNewsfeedData { newsOutletId = 1, projectId = 1, message = "A new voice on the charts!", fame = 5, type = NewsOutletMessage.Type.ProjectGood }))
	{
	}
}

/// <summary>
/// The phone's badges played by taps as a player plays them.
/// </summary>
public class PhoneBadgeJobTests : IClassFixture<ClaimablePhone>
{
	const string HudBadge = "badge UiRoot(Clone)/Hud/PhoneHud(Clone)/parentNotification/NotificationIcon(Clone)";
	const string ChartsBadge = "badge " + PhonePlayer.Phone + "/root/appLeaderboards/notificationIcons4";

	/// <summary>
	/// Badges: a claimed news item badges the phone HUD; opening the phone clears the HUD's badge and
	/// shows the charts app's; opening the charts clears that.
	/// </summary>
	[Fact]
	public void AClaimedNewsItemBadgesThePhoneUntilItsAppIsOpened()
	{
		Assert.True(EnginePlayer.RunUntil(() => NotificationManager.Instance.GetTopNotification() is SocialMediaFeed, 10000), "no feed message");
		Example.Phone.RunUntilIdle();
		Assert.DoesNotContain("badge ", Example.Phone.Screen());
		PhonePlayer.Tap("UiRoot(Clone)/Windows/FeedMessage(Clone)/confirmBtn");
		Assert.Contains(HudBadge, Example.Phone.Screen());
		// The HUD's count is kept too, so a restarted game shows the badge again.
		Assert.Equal(PhoneNotificationManager.Instance.GetTotalNotificationCount(), PlayerPrefs.GetInt("PhoneTotalNotificationCount"));

		PhonePlayer.Tap(PhonePlayer.PhoneButton);
		string screen = Example.Phone.Screen();
		Assert.DoesNotContain(HudBadge, screen);
		Assert.Contains(ChartsBadge, screen);
		PhonePlayer.Tap(PhonePlayer.Phone + "/root/appLeaderboards/button");
		PhonePlayer.Back();
		Assert.DoesNotContain("badge ", Example.Phone.Screen());
	}
}
