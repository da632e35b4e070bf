using System.Collections.Generic;
using System.Linq;
using AppProtos;
using UnityEngine;
using Xunit;

/// <summary>
/// A player past the tutorial (the phone's way), who goes to the garage where Mom starts the song. Mom's text, due
/// once she is talked to, is read already: its ring, polled in real time, would come between the taps on a slow machine.
/// </summary>
public sealed class ProjectPlayer : PhonePlayer
{
	public ProjectPlayer() : base(user => user.userVariables.Add(new UserVariable { key = "mom_text_read", integerValue = 1 }))
	{
	}
}

/// <summary>
/// Projects played by taps: a dialogue option starts the project, its menus pick what it is, the working scene's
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
		Assert.Equal("record_first_song", game.ServerUser().currentProject.projectContext);
		Assert.Matches("ProjectHud\\(Clone\\)\n  \"" + title + "\"\n  \"(5m : 00s|4m : 5.s)\"", Example.Phone.Screen());

		Work("garage_record_vocals", "garage_record_guitar");
		PhonePlayer.Tap(Windows + "/QuestCompletedNotify(Clone)/confirmBtn");
		Assert.Contains("ProjectCompleteBox(Clone)\n  \"Song Recorded!\"", Example.Phone.Screen());
		PhonePlayer.Tap(Windows + "/ProjectCompleteBox(Clone)/confirmBtn");
		Assert.Contains("\"A brand new song just dropped!\"", Example.Phone.Screen());

		List<SongLeaderboardPosition> songs = game.Server.Users.Change(users => users.Single(u => u.User.id == PhonePlayer.Id).Songs);
		Assert.Equal(title, Assert.Single(songs).songName);
		Assert.Null(game.ServerUser().currentProject);
		Assert.Equal(500 + 50, game.ServerUser().softCurrency);
	}

	/// <summary>
	/// Taps each task's bubble until it is done (a tap activates it, then its clicks) and collects the project points
	/// each drops.
	/// </summary>
	internal static void Work(params string[] tasks)
	{
		foreach (string task in tasks)
			for (int tap = 0; tap < 10 && Example.Phone.Tap("Level/" + task + "/TaskBubble(Clone)/button"); tap++)
				Example.Phone.RunUntilIdle();
		foreach (string task in tasks)
			PhonePlayer.Tap(Markers + "/RewardObject(Clone)");
	}
}

/// <summary>
/// Music video: Simone's option starts it at her office; SongSelectionMenu lists the player's songs from the
/// server, ThemeMenu picks the shoot, the manager's audition dialogue there starts the working stage.
/// </summary>
public class VideoJobTests : IClassFixture<ProjectPlayer>
{
	const string Markers = "Level/3 - Markers";
	const string Menus = "UiRoot(Clone)/Menus";
	readonly ProjectPlayer game;

	public VideoJobTests(ProjectPlayer game)
	{
		this.game = game;
	}

	/// <summary>
	/// The song list comes from the server (OK is off until a song is picked); the beach shoot's tasks fill the
	/// video to its complete box and the feed.
	/// </summary>
	[Fact]
	public void AVideoIsShotOfARecordedSong()
	{
		game.Server.Users.Change(users => { users.Single(u => u.User.id == PhonePlayer.Id).Songs.Add(new SongLeaderboardPosition { id = "song-1", songName = "Open Road", authorId = PhonePlayer.Id }); return 1; });
		game.Travel("WestHollywood_ManagerOffice_normal");
		PhonePlayer.Tap(Markers + "/DialogueBubble_manager_simone/dialogueBtn");
		PhonePlayer.Tap(Markers + "/DefaultDialogueBox(Clone)/optionsGrid/DialogueBoxOption(Clone)/optionBtn");
		Assert.Contains("\"Open Road\"\n  button " + Menus + "/SongSelectionMenu(Clone)/okBtn (off)", Example.Phone.Screen());
		PhonePlayer.Tap(Menus + "/SongSelectionMenu(Clone)/grid/BtnSongChoice(Clone)/button");
		PhonePlayer.Tap(Menus + "/SongSelectionMenu(Clone)/okBtn");
		Assert.Equal("song-1", game.ServerUser().currentProject.songIdIfMusicVideoProject);
		PhonePlayer.Tap(Menus + "/ThemeMenu(Clone)/themes0/btnConfirm");
		Assert.Equal("Venice_Beach_project", Application.loadedLevelName);
		PhonePlayer.Tap(Markers + "/DialogueBubble_manager_simone/dialogueBtn");
		PhonePlayer.Tap(Markers + "/DefaultDialogueBox(Clone)/optionsGrid/DialogueBoxOption(Clone)/optionBtn");
		Assert.Matches("ProjectHud\\(Clone\\)\n  \"Open Road\"\n  \"(10m : 00s|9m : 5.s)\"", Example.Phone.Screen());

		ProjectJobTests.Work("beach_dance", "beach_surf");
		Assert.Contains("ProjectCompleteBox(Clone)\n  \"Music Video Complete!\"", Example.Phone.Screen());
		PhonePlayer.Tap("UiRoot(Clone)/Windows/ProjectCompleteBox(Clone)/confirmBtn");
		Assert.Contains("\"The new music video is out now!\"", Example.Phone.Screen());
	}
}

/// <summary>
/// Concert: the venue manager's option starts it at the coffee shop, ThemeMenu picks the show, and the audition
/// dialogue at the venue starts it or (cancel) goes back to the themes.
/// </summary>
public class ConcertJobTests : IClassFixture<ProjectPlayer>
{
	const string Markers = "Level/3 - Markers";
	const string Menus = "UiRoot(Clone)/Menus";
	const string Audition = Markers + "/DefaultDialogueBox(Clone)/optionsGrid/DialogueBoxOption(Clone)";
	readonly ProjectPlayer game;

	public ConcertJobTests(ProjectPlayer game)
	{
		this.game = game;
	}

	/// <summary>
	/// Cancelling the audition reopens the themes; the acoustic show's start begins the working stage, its three
	/// tasks fill the concert and the server pays the headliner's rewards.
	/// </summary>
	[Fact]
	public void AConcertIsPlayedAfterItsAudition()
	{
		game.Travel("SantaBarbara_RiseAndGrind_normal");
		PhonePlayer.Tap(Markers + "/DialogueBubble_venue_manager/dialogueBtn");
		PhonePlayer.Tap(Audition + "/optionBtn");
		PhonePlayer.Tap(Menus + "/ThemeMenu(Clone)/themes0/btnConfirm");
		Assert.Equal("SantaBarbara_RiseAndGrind_project", Application.loadedLevelName);
		PhonePlayer.Tap(Markers + "/DialogueBubble_venue_manager/dialogueBtn");
		PhonePlayer.Tap(Audition + "[1]/optionBtn");
		Assert.Contains("ThemeMenu(Clone)", Example.Phone.Screen());
		Assert.DoesNotContain("ProjectHud(Clone)", Example.Phone.Screen());
		PhonePlayer.Tap(Menus + "/ThemeMenu(Clone)/themes0/btnConfirm");
		PhonePlayer.Tap(Markers + "/DialogueBubble_venue_manager/dialogueBtn");
		PhonePlayer.Tap(Audition + "/optionBtn");
		Assert.Matches("ProjectHud\\(Clone\\)\n  \"Acoustic Concert\"\n  \"(15m : 00s|14m : 5.s)\"", Example.Phone.Screen());

		ProjectJobTests.Work("acoustic_set", "acoustic_encore", "acoustic_crowd");
		Assert.Contains("ProjectCompleteBox(Clone)\n  \"Concert Complete!\"", Example.Phone.Screen());
		PhonePlayer.Tap("UiRoot(Clone)/Windows/ProjectCompleteBox(Clone)/confirmBtn");
		Assert.Contains("\"What a show! The crowd loved it.\"", Example.Phone.Screen());
		Assert.Equal(500 + 120, game.ServerUser().softCurrency);
		Assert.Null(game.ServerUser().currentProject);
	}
}

/// <summary>A returning player whose song is in its working stage on the server (its end date five minutes on).</summary>
public sealed class RestoredProject : PhonePlayer
{
	public RestoredProject() : base(user => user.currentProject = new CurrentProject
	{
		projectId = 1,
		projectContext = "record_first_song",
		songTitleIfSongRecordProject = new SongTitle { part1 = 3, title = "Open Road" },
		songTitleString = "Open Road",
		notes = 2,
		endDate = (ulong)System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + 300000,
	})
	{
	}
}

/// <summary>Session restore: ProjectManager rebuilds the working project from the login's current project.</summary>
public class RestoredProjectTests : IClassFixture<RestoredProject>
{
	readonly RestoredProject game;

	public RestoredProjectTests(RestoredProject game)
	{
		this.game = game;
	}

	/// <summary>
	/// At its working scene the song is in its working stage again: ProjectHud shows its title and the time left to
	/// the server's end date, and its tasks fill it to the complete box.
	/// </summary>
	[Fact]
	public void AWorkingSongGoesOnAfterALogin()
	{
		game.Travel("SantaBarbara_MomsGarage_project");
		Assert.Matches("ProjectHud\\(Clone\\)\n  \"Open Road\"\n  \"4m : [45].s\"", Example.Phone.Screen());
		ProjectJobTests.Work("garage_record_vocals", "garage_record_guitar");
		Assert.Contains("ProjectCompleteBox(Clone)\n  \"Song Recorded!\"", Example.Phone.Screen());
	}
}
