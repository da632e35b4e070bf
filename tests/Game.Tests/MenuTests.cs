using Example;
using pellaNo.Objects;
using UnityEngine;
using Xunit;

/// <summary>
/// The menu stack and the back key in a returning player's game, played on the phone: the
/// shipped prefabs, the example's levels.
/// </summary>
public class MenuTests : IClassFixture<MainScene>
{
	const string Phone = "UiRoot(Clone)/Menus/PhoneMenu(Clone)";
	const string QuitBox = "UiRoot(Clone)/Windows/DecisionConfirmationBox(Clone)";

	public MenuTests(MainScene game)
	{
		Example.Phone.RunUntilIdle();
	}

	static void Back()
	{
		Example.Phone.Back();
		Example.Phone.RunUntilIdle();
	}

	/// <summary>
	/// Top charts open the phone with the leaderboards over it: back closes the leaderboards, then
	/// the phone; with no menu open back asks to quit, and back again closes that box.
	/// </summary>
	[Fact]
	public void BackClosesTheTopMenuThenTheNextThenAsksToQuit()
	{
		MenuManager menus = gtSingleton<MenuManager>.Instance;
		Assert.True(Example.Phone.Tap("UiRoot(Clone)/Hud/TopChartsHud(Clone)"));
		Example.Phone.RunUntilIdle();
		Assert.IsType<LeaderboardsMenu>(menus.GetTopMenu());

		Back();
		Assert.IsType<PhoneMenu>(menus.GetTopMenu());
		Assert.Null(GameObject.Find(Phone + "/menuPanel/LeaderboardsMenu(Clone)"));
		Back();
		Assert.Null(menus.GetTopMenu());
		Assert.Null(GameObject.Find(Phone));

		Back();
		Assert.Contains(Localization.Get("LOC_UI_QUIT_APPLICATION_CONFIRMATION"), Example.Phone.Screen());
		Back();
		Assert.Null(GameObject.Find(QuitBox));
		Assert.Null(gtSingleton<NotificationManager>.Instance.GetTopNotification());
	}
}
