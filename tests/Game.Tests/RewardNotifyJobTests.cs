using System;
using System.Linq;
using AppProtos;
using Example;
using Xunit;

/// <summary>
/// A player past the tutorial with the Beach Day quest on, the gems to fly to Venice, five XP short
/// of level 2 and a point short of the vocals skill's level 2, as README "Store, offer wall and
/// videos, closet, rewards" seeds them.
/// </summary>
public sealed class RewardedPlayer : PhonePlayer
{
	public const int BeachDayId = 6, CapId = 128, CapCategory = 23, Vocals = 1;

	public RewardedPlayer() : base(user =>
	{
		long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
		user.quests.Add(new UserQuest { id = BeachDayId, startDate = now, endDate = now + 86400000 });
		user.hardCurrency = 60;
		user.xp = 95;
		user.skills.Add(new UserSkill { skillId = Vocals, points = 49 });
	})
	{
	}
}

/// <summary>
/// The item and skill notices queued with the other boxes, played by taps as README "Store, offer
/// wall and videos, closet, rewards" runs them.
/// </summary>
public class RewardNotifyJobTests : IClassFixture<RewardedPlayer>
{
	const string Windows = "UiRoot(Clone)/Windows/";

	readonly RewardedPlayer game;

	public RewardNotifyJobTests(RewardedPlayer game)
	{
		this.game = game;
	}

	/// <summary>
	/// Beach Day's Go button flies to Venice; its task finishes the quest, whose body item shows
	/// ItemReceivedNotify before QuestCompletedNotify; each is gone once closed, and the item is the
	/// Player's and the server's.
	/// </summary>
	[Fact]
	public void AQuestItemShowsItsNoticeBeforeTheQuestBox()
	{
		PhonePlayer.Tap("UiRoot(Clone)/Hud/QuestHud(Clone)");
		string[] lines = Phone.Screen().Split('\n').Select(l => l.Trim()).ToArray();
		string go = lines.Skip(Array.IndexOf(lines, "\"Beach Day\"")).First(l => l.EndsWith("/travelBtn"));
		PhonePlayer.Tap(go.Substring("button ".Length));
		for (int i = 0; i < 3; i++)
		{
			PhonePlayer.Tap("Level/skate_boardwalk/TaskBubble(Clone)/button");
		}
		string screen = Phone.Screen();
		Assert.Contains(Windows + "ItemReceivedNotify(Clone)/closeBtn", screen);
		Assert.DoesNotContain(Windows + "QuestCompletedNotify(Clone)", screen);
		Assert.Contains(RewardedPlayer.CapId, WELBEREXGameManager.Instance.Player.Inventory[RewardedPlayer.CapCategory]);
		Assert.Contains(game.ServerUser().inventory, c => c.categoryId == RewardedPlayer.CapCategory && c.itemRefIds.Contains(RewardedPlayer.CapId));

		PhonePlayer.Tap(Windows + "ItemReceivedNotify(Clone)/closeBtn");
		screen = Phone.Screen();
		Assert.DoesNotContain(Windows + "ItemReceivedNotify(Clone)", screen);
		PhonePlayer.Tap(Windows + "QuestCompletedNotify(Clone)/confirmBtn");
		Assert.DoesNotContain(Windows + "QuestCompletedNotify(Clone)", Phone.Screen());
	}

	/// <summary>
	/// Practising vocals passes level 2 and the skill's level 2 in one click batch: LevelUpBox,
	/// then SkillLevelUpNotify; each is gone once its button is tapped, and the Player's skill follows.
	/// </summary>
	[Fact]
	public void ASkillLevelShowsItsNoticeAfterTheLevelBox()
	{
		if (UnityEngine.Application.loadedLevelName != TestEngine.ApartmentScene)
		{
			game.Travel(TestEngine.ApartmentScene);
		}
		for (int i = 0; i < 5; i++)
		{
			PhonePlayer.Tap("Level/practice_vocals/TaskBubble(Clone)/button");
		}
		Phone.Wait(11);
		string screen = Phone.Screen();
		Assert.Contains(Windows + "LevelUpBox(Clone)/confirmBtn", screen);
		Assert.DoesNotContain(Windows + "SkillLevelUpNotify(Clone)", screen);

		PhonePlayer.Tap(Windows + "LevelUpBox(Clone)/confirmBtn");
		screen = Phone.Screen();
		Assert.DoesNotContain(Windows + "LevelUpBox(Clone)", screen);
		Assert.Contains("\"Your Vocals skill went up!\"", screen);
		Assert.True(WELBEREXGameManager.Instance.Player.Skills.Single(s => s.skillId == RewardedPlayer.Vocals).points >= 50);
		PhonePlayer.Tap(Windows + "SkillLevelUpNotify(Clone)/confirmBtn");
		Assert.DoesNotContain(Windows + "SkillLevelUpNotify(Clone)", Phone.Screen());
	}
}
