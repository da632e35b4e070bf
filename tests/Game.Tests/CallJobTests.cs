using System;
using System.Linq;
using System.Threading;
using AppProtos;
using pellaNo.Objects;
using UnityEngine;
using Xunit;

/// <summary>
/// The phone player with the manager's call due (the variable its dialogue requires).
/// </summary>
public sealed class RingingPhone : PhonePlayer
{
	public RingingPhone() : base(user => user.userVariables.Add(new UserVariable { key = "call_from_manager", integerValue = 1 }))
	{
	}
}

/// <summary>
/// Calls and texts played by taps as a player plays them.
/// </summary>
public class CallJobTests : IClassFixture<RingingPhone>
{
	const string Phone = PhonePlayer.Phone;
	readonly RingingPhone game;

	public CallJobTests(RingingPhone game)
	{
		this.game = game;
	}

	/// <summary>
	/// Calls: the poll rings the phone with the caller's popup; the phone button opens the phone with
	/// its call button, which answers in the call menu; an answer gets its outcome (its quest, the
	/// variable on the server), hangs up, and the answered call does not ring again.
	/// </summary>
	[Fact]
	public void ACallRingsIsAnsweredAndItsAnswerGetsItsOutcome()
	{
		Assert.True(EnginePlayer.RunUntil(() => NotificationManager.Instance.GetTopNotification() is TextMessage, 10000), "no call rang");
		Example.Phone.RunUntilIdle();
		Assert.Contains("\"Simone\"", Example.Phone.Screen());
		PhonePlayer.Tap(PhonePlayer.PhoneButton);
		PhonePlayer.Tap(Phone + "/root/phoneCallBtn");
		Assert.IsType<PhoneCallMenu>(PhonePlayer.OpenPhone().TopSubMenu);
		Assert.Contains("\"I'll be right there!\"", Example.Phone.Screen());

		PhonePlayer.Tap(Phone + "/menuPanel/PhoneCallMenu(Clone)/dialogueBox/optionsGrid/DialogueBoxOption(Clone)/optionBtn");
		Assert.Equal(2, game.ServerUser().userVariables.Single(v => v.key == "call_from_manager").integerValue);
		Assert.Null(PhonePlayer.OpenPhone().TopSubMenu);
		Assert.False(gtSingleton<HudManager>.Instance.PhoneHud.IsDisplayingIncomingCall);
		PhonePlayer.Tap(Phone + "/root/appQuests/button");
		Assert.Contains("\"Meet the Manager\"", Example.Phone.Screen());
		PhonePlayer.Back();
		PhonePlayer.Back();
		Example.Phone.Wait(3);
		Assert.Null(NotificationManager.Instance.GetTopNotification());
	}
}

/// <summary>
/// The phone player with the welcome feed due (its variable), a news item ready to claim and one due
/// in ten minutes.
/// </summary>
public sealed class NewsPhone : PhonePlayer
{
	public NewsPhone() : base(user =>
	{
		user.userVariables.Add(new UserVariable { key = "feed_welcome", integerValue = 1 });
		user.newsfeedData.Add(new UserNewsfeedData { newsOutletId = 1, projectId = 1, message = "A new voice on the charts!", fame = 5, type = NewsOutletMessage.Type.ProjectGood });
		user.newsfeedData.Add(new UserNewsfeedData { newsOutletId = 1, projectId = 2, message = "Still climbing!", dateClaimable = (ulong)DateTimeOffset.UtcNow.AddMinutes(10).ToUnixTimeMilliseconds(), type = NewsOutletMessage.Type.ProjectGood });
	})
	{
	}
}

/// <summary>
/// The news feed played by taps as a player plays it.
/// </summary>
public class NewsJobTests : IClassFixture<NewsPhone>
{
	readonly NewsPhone game;

	public NewsJobTests(NewsPhone game)
	{
		this.game = game;
	}

	/// <summary>
	/// News: the feed poll claims the news item and shows the due feed dialogue, each a feed message;
	/// confirming them gives their fame and answers the dialogue on the server; the phone's news feed
	/// lists the claimed item.
	/// </summary>
	[Fact]
	public void TheFeedPollShowsTheNewsAndTheNewsFeedListsIt()
	{
		const string confirm = "UiRoot(Clone)/Windows/FeedMessage(Clone)/confirmBtn";
		for (int shown = 0; shown < 2; shown++)
		{
			Assert.True(EnginePlayer.RunUntil(() => NotificationManager.Instance.GetTopNotification() is SocialMediaFeed, 10000), "no feed message");
			Example.Phone.RunUntilIdle();
			Assert.Contains("\"@poptweets\"", Example.Phone.Screen());
			PhonePlayer.Tap(confirm);
		}
		Assert.Equal(2, game.ServerUser().userVariables.Single(v => v.key == "feed_welcome").integerValue);
		Assert.Equal(5, WELBEREXGameManager.Instance.Player.CurFame);

		PhonePlayer.Tap(PhonePlayer.PhoneButton);
		PhonePlayer.Tap(PhonePlayer.Phone + "/root/appNewsFeed/button");
		Assert.Contains("\"A new voice on the charts!\"", Example.Phone.Screen());
	}

	/// <summary>
	/// With the phone's clock ahead of the server's, the poll claims the later news item early; the server
	/// answers that time is left, and the poll claims it again once the server gives it.
	/// </summary>
	[Fact]
	public void ANewsItemClaimedTooEarlyIsClaimedAgainLater()
	{
		Assert.True(EnginePlayer.RunUntil(() => { Thread.Sleep(1); return !WELBEREXGameManager.Instance.pendingFeedMessages.Any(n => n.projectId == 1); }, 20000), "the first item not claimed");
		gtHelpers.SetTimeOffset(20 * 60);
		try
		{
			Example.Phone.RunUntilIdle();
			game.Server.Users.Change(users => users.Single(u => u.User.id == PhonePlayer.Id).User.newsfeedData.Single(n => n.projectId == 2).dateClaimable = 0);
			Assert.True(EnginePlayer.RunUntil(() => { Thread.Sleep(1); return game.ServerUser().newsfeedData.Single(n => n.projectId == 2).isClaimed; }, 20000), "not claimed again");
		}
		finally
		{
			gtHelpers.SetTimeOffset(0);
		}
	}
}
