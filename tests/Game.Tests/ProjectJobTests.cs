using System.Collections.Generic;
using System.Linq;
using AppProtos;
using UnityEngine;
using Xunit;

/// <summary>A player past the tutorial (the phone's way), who goes to the garage where Mom starts the song.</summary>
public sealed class ProjectPlayer : PhonePlayer
{
}

/// <summary>
/// J9 projects played by taps: a dialogue option starts the project, its menus pick what it is, the working scene's
/// tasks fill it, RestSendCompleteProject is answered and ProjectCompleteBox and the feed show.
/// </summary>
public class ProjectJobTests : IClassFixture<ProjectPlayer>
{
	const string Markers = "Level/3 - Markers";
	const string Menus = "UiRoot(Clone)/Menus";
	const string Windows = "UiRoot(Clone)/Windows";
	readonly ProjectPlayer game;

	public ProjectJobTests(ProjectPlayer game)
	{
		this.game = game;
	}

	/// <summary>
	/// Mom's "record" option opens the song type menu, a type gives a title from the server, confirming it starts
	/// the working stage at the project scene (ProjectHud: title and timer); the two recording tasks fill it, the
	/// server pays the role's rewards and keeps the song, which its chart then lists.
	/// </summary>
	[Fact]
	public void ASongIsRecordedToItsCompleteBoxAndTheChart()
	{
		game.Travel("SantaBarbara_MomsGarage_normal");
		PhonePlayer.Tap(Markers + "/DialogueBubble_mom/dialogueBtn");
		PhonePlayer.Tap(Markers + "/DefaultDialogueBox(Clone)/optionsGrid/DialogueBoxOption(Clone)/optionBtn");
		PhonePlayer.Tap(Menus + "/SongTypeMenu(Clone)/songTypes0/btnConfirm");
		string title = GameObject.Find(Menus + "/SongGenMenu(Clone)/songTitleLbl").GetComponent<UILabel>().text;
		PhonePlayer.Tap(Menus + "/SongGenMenu(Clone)/confirmBtn");
		Assert.Equal("SantaBarbara_MomsGarage_project", Application.loadedLevelName);
		Assert.Contains("ProjectHud(Clone)\n  \"" + title + "\"\n  \"5m : 00s\"", Example.Phone.Screen());

		foreach (string task in new[] { "garage_record_vocals", "garage_record_guitar" })
			for (int tap = 0; tap < 4; tap++)
				PhonePlayer.Tap("Level/" + task + "/TaskBubble(Clone)/button");
		PhonePlayer.Tap(Markers + "/RewardObject(Clone)");
		PhonePlayer.Tap(Markers + "/RewardObject(Clone)");
		PhonePlayer.Tap(Windows + "/QuestCompletedNotify(Clone)/confirmBtn");
		Assert.Contains("ProjectCompleteBox(Clone)\n  \"Song Recorded!\"", Example.Phone.Screen());
		PhonePlayer.Tap(Windows + "/ProjectCompleteBox(Clone)/confirmBtn");
		Assert.Contains("\"A brand new song just dropped!\"", Example.Phone.Screen());

		List<SongLeaderboardPosition> songs = game.Server.Users.Change(users => users.Single(u => u.User.id == PhonePlayer.Id).Songs);
		Assert.Equal(title, Assert.Single(songs).songName);
		Assert.Null(game.ServerUser().currentProject);
		Assert.Equal(500 + 50, game.ServerUser().softCurrency);
	}
}
