using Example;
using AppProtos;
using pellaNo.Manager;
using UnityEngine;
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
		Assert.True(EnginePlayer.RunUntil(() => GameObject.Find(Hud.TrimEnd('/')) != null, 30000), "no HUD\n" + Phone.Screen());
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
		// The coins packages (the texts of the language file aside: another test may have swapped it).
		Assert.Contains("\"+100\"", Phone.Screen());
		Tap(Item + "/purchaseBtn");
		Tap(Windows + "DecisionConfirmationBox(Clone)/btnConfirm");
		Assert.Contains(Windows + "PurchaseConfirmationBox(Clone)", Phone.Screen());
		Assert.Equal(coins + 100, game.ServerUser().softCurrency);
		Assert.Equal(gems - 5, game.ServerUser().hardCurrency);
		Assert.Equal(coins + 100, WELBEREXGameManager.Instance.Player.CurSoftCurrency);

		// The confirmation closes itself after its time; the next box waits for it.
		Phone.Wait(4);
		Tap(Item + "[1]/purchaseBtn");
		Assert.Contains(Windows + "ConfirmationBox(Clone)/confirmBtn", Phone.Screen());
		Tap(Windows + "ConfirmationBox(Clone)/confirmBtn");
		Tap(Store + "backBtn");
		Tap(Hud + "hardCurrencyHudObject/button");
		Tap(Item + "/purchaseBtn");
		Assert.Contains(Windows + "ConfirmationBox(Clone)/confirmBtn", Phone.Screen());
		Tap(Windows + "ConfirmationBox(Clone)/confirmBtn");
		Tap(Store + "backBtn");
		Assert.Equal(coins + 100, game.ServerUser().softCurrency);
		Assert.Equal(gems - 5, game.ServerUser().hardCurrency);
	}
}
