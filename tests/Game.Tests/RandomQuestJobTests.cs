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
	/// DialogueBox and an option pays its reward on the server.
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
		Assert.DoesNotContain("DefaultDialogueBox", Phone.Screen());
	}
}
