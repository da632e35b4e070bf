using System.Linq;
using Example;
using pellaNo.Manager;
using Xunit;

/// <summary>
/// Random quests and random NPCs as a player meets them, through the phone on the running game (a
/// returning player at the apartment, who goes out to the street, the example's levels, the shipped prefabs and data).
/// </summary>
public class RandomQuestJobTests : IClassFixture<MainScene>
{
	const string Exterior = "SantaBarbara_Exterior_normal";
	const string Markers = "Level/3 - Markers/";

	readonly MainScene game;

	public RandomQuestJobTests(MainScene game)
	{
		this.game = game;
	}

	/// <summary>
	/// The first quest's goal enables random quests; with the query interval passed and the player
	/// in a third location, the query still waits while the manager's call does (no quest line loads).
	/// A random NPC the server sends with the exterior stands at its marker; its bubble opens the
	/// DialogueBox and an option pays its reward on the server and to the player.
	/// </summary>
	[Fact]
	public void ARandomNpcTalksAndTheQueryWaitsForACall()
	{
		game.Travel(Exterior);
		for (int i = 0; i < 4; i++)
		{
			Phone.Tap("Level/admire_clouds/TaskBubble(Clone)/button");
			Phone.RunUntilIdle();
		}
		Assert.Equal(1, pellaNo.gtVariableTable.GetValue("enable_random_quest"));
		gtHelpers.SetTimeOffset(16 * 60);
		try
		{
			game.Travel(TestEngine.ApartmentScene);
			game.Travel(Exterior);
			Phone.RunUntilIdle();
			Assert.NotNull(DialogueDataManager.Instance.GetDialogueNodeForCall(0));
			Assert.False(WELBEREXRandomQuestManager.Instance.IsRandom("Coffee Run"));
		}
		finally
		{
			gtHelpers.SetTimeOffset(0);
		}

		// The boxes the first quest's rewards queue (Quest Complete, a level-up) are closed first.
		for (string box; (box = Phone.Screen().Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.StartsWith("button UiRoot(Clone)/Windows/"))) != null; Phone.RunUntilIdle())
			Phone.Tap(box.Substring("button ".Length));
		long fame = game.ServerUser().fame;
		Assert.True(Phone.Tap(Markers + "DialogueBubble_random_npc_marker/dialogueBtn"));
		Phone.RunUntilIdle();
		string screen = Phone.Screen();
		Assert.True(screen.Contains("Can I get a selfie?"), screen);
		Assert.True(Phone.Tap(Markers + "DefaultDialogueBox(Clone)/optionsGrid/DialogueBoxOption(Clone)/optionBtn"));
		Phone.RunUntilIdle();
		Assert.Equal(fame + 1, game.ServerUser().fame);
		// The reply's awards and fame reach the player in the same run.
		Assert.Equal(fame + 1, WELBEREXGameManager.Instance.Player.CurFame);
		Assert.DoesNotContain("DefaultDialogueBox", Phone.Screen());
	}

	/// <summary>
	/// A random NPC's answer with the add_contact event ("Can I get your number?") keeps the NPC
	/// as the player's contact on the server, and the answer's reply hands the contacts to the phone.
	/// </summary>
	[Fact]
	public void ARandomNpcsNumberIsKeptAsAContact()
	{
		game.Travel(TestEngine.ApartmentScene);
		game.Travel(Exterior);
		Assert.True(Phone.Tap(Markers + "DialogueBubble_random_npc_marker/dialogueBtn"));
		Phone.RunUntilIdle();
		Assert.True(Phone.Tap(Markers + "DefaultDialogueBox(Clone)/optionsGrid/DialogueBoxOption(Clone)[2]/optionBtn"));
		Phone.RunUntilIdle();
		Assert.Contains(5u, game.Server.Users.Change(users => users.Single(u => u.User.id == "returning-player").NpcContacts));
		Assert.True(WELBEREXGameManager.Instance.Player.NPCIsFriend("5"));
	}
}
