using System.Linq;
using AppProtos;
using Example;
using Xunit;

/// <summary>
/// Location play as a player plays it, through the phone on the running game (a returning
/// player at the apartment, the example's levels, the shipped prefabs and data).
/// </summary>
public class LocationJobTests : IClassFixture<MainScene>
{
	const string AdmireClouds = "Level/admire_clouds/TaskBubble(Clone)/button";

	readonly MainScene game;

	public LocationJobTests(MainScene game)
	{
		this.game = game;
	}

	/// <summary>
	/// A task bubble: the first tap activates it, each later tap is a click; the clicks go out
	/// in a batch, the server pays the task's reward once the clicks reach its count, the bubble
	/// closes, and the quest whose goal waits on the task (Admire Clouds) is claimed and finished.
	/// </summary>
	[Fact]
	public void TappingATaskBubbleClicksTheTaskToItsReward()
	{
		long cash = game.ServerUser().softCurrency;
		Assert.True(Phone.Tap(AdmireClouds));
		Phone.RunUntilIdle();
		Assert.Equal(cash, game.ServerUser().softCurrency);
		for (int i = 0; i < 3; i++)
		{
			Assert.True(Phone.Tap(AdmireClouds));
			Phone.RunUntilIdle();
		}

		User user = game.ServerUser();
		Assert.Contains(user.goalTasks, t => t.taskId == 1 && t.dateLastCompleted > 0);
		Assert.Contains(1, user.completedQuests);
		Assert.Equal(cash + 10 + 20 + 50, user.softCurrency);
		Assert.DoesNotContain("admire_clouds/TaskBubble", Phone.Screen());
	}
}
