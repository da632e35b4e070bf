using Example;
using AppProtos;
using pellaNo.Manager;
using Xunit;

/// <summary>
/// The store, the closet and the rewards played through the phone by the returning player of
/// the MainScene fixture, as README "Store, offer wall and videos, closet, rewards" runs them.
/// </summary>
[Collection("MainScene")]
public class StoreJobTests
{
	const string Hud = "UiRoot(Clone)/Hud/ProgressHud(Clone)/";
	const string Store = "UiRoot(Clone)/Menus/StoreMenu(Clone)/";
	const string Item = Store + "itemGridPanel/scrollView/itemGrid/BtnStoreItem(Clone)";
	const string Windows = "UiRoot(Clone)/Windows/";

	readonly MainScene game;

	public StoreJobTests(MainScene game)
	{
		this.game = game;
		// The HUDs come up once the game is idle after the boot.
		Phone.RunUntilIdle();
	}

	static void Tap(string path)
	{
		Assert.True(Phone.Tap(path), path + "\n" + Phone.Screen());
		Phone.RunUntilIdle();
	}

	/// <summary>
	/// The coins button opens the coins store; a package bought with gems is paid and credited by
	/// the server and confirmed; one the player can't afford and an app-store one (billing
	/// unsupported) each show their box and credit nothing.
	/// </summary>
	[Fact]
	public void StoreSellsCoinsForGemsAndRefusesWhatCantBePaid()
	{
		User before = game.ServerUser();
		long coins = before.softCurrency, gems = before.hardCurrency;
		Tap(Hud + "softCurrencyHudObject/button");
		Assert.Contains("Store Coins", Phone.Screen());
		Tap(Item + "/purchaseBtn");
		Tap(Windows + "DecisionConfirmationBox(Clone)/btnConfirm");
		Assert.Contains("You received Pile of Coins.", Phone.Screen());
		Assert.Equal(coins + 100, game.ServerUser().softCurrency);
		Assert.Equal(gems - 5, game.ServerUser().hardCurrency);
		Assert.Equal(coins + 100, WELBEREXGameManager.Instance.Player.CurSoftCurrency);

		// The confirmation closes itself after its time; the next box waits for it.
		Phone.Wait(4);
		Tap(Item + "[1]/purchaseBtn");
		Assert.Contains("You don't have enough gems.", Phone.Screen());
		Tap(Windows + "ConfirmationBox(Clone)/confirmBtn");
		Tap(Store + "backBtn");
		Tap(Hud + "hardCurrencyHudObject/button");
		Tap(Item + "/purchaseBtn");
		Assert.Contains("\"Error\"", Phone.Screen());
		Tap(Windows + "ConfirmationBox(Clone)/confirmBtn");
		Tap(Store + "backBtn");
		Assert.Equal(coins + 100, game.ServerUser().softCurrency);
		Assert.Equal(gems - 5, game.ServerUser().hardCurrency);
	}
}
