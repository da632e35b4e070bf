using System.Linq;
using pellaNo.Objects;
using UnityEngine;
using Xunit;

/// <summary>A player past the tutorial (the phone's way), whose phone opens the closet.</summary>
public sealed class ClosetPlayer : PhonePlayer
{
}

/// <summary>
/// The closet played by taps: the phone's closet app loads DressingRoom and CustomizationMenu, an item dresses the
/// character and goes into the cart, "buy all" sends RestPurchaseCustomization.
/// </summary>
public class ClosetJobTests : IClassFixture<ClosetPlayer>
{
	const string Menu = "UiRoot(Clone)/Menus/CustomizationMenu(Clone)";
	/// <summary>The static data's Flannel Shirt (150 coins), its category and the one it is worn under (tops).</summary>
	const int ShirtId = 121, ShirtCategory = 25, Tops = 7, ShirtPrice = 150;
	readonly ClosetPlayer game;

	public ClosetJobTests(ClosetPlayer game)
	{
		this.game = game;
	}

	/// <summary>
	/// Short of coins on the server, buy all opens the offer wall and nothing is taken; with them, the server takes
	/// the price and adds and equips the shirt, the player follows and the closet returns to the apartment.
	/// </summary>
	[Fact]
	public void BuyAllTakesThePriceOrOpensTheOfferWall()
	{
		PhonePlayer.Tap(PhonePlayer.PhoneButton);
		PhonePlayer.Tap(PhonePlayer.Phone + "/root/appCloset/button");
		Assert.Equal("DressingRoom", Application.loadedLevelName);
		ChooseTheShirt();

		game.Server.Users.Change(users => game.ServerUser().softCurrency = ShirtPrice - 1);
		PhonePlayer.Tap(Menu + "/cartController/parentCart/btnCheckout");
		PhonePlayer.Tap(Menu + "/cartController/checkoutCont/parentCheckout/btnBuyAll");
		Assert.Contains("OfferWallMenu(Clone)", Example.Phone.Screen());
		Assert.Equal(ShirtPrice - 1, game.ServerUser().softCurrency);

		game.Server.Users.Change(users => game.ServerUser().softCurrency = 500);
		PhonePlayer.Back();
		PhonePlayer.Tap(Menu + "/cartController/parentCart/btnCheckout");
		PhonePlayer.Tap(Menu + "/cartController/checkoutCont/parentCheckout/btnBuyAll");
		Player player = WELBEREXGameManager.Instance.Player;
		Assert.Equal(500 - ShirtPrice, game.ServerUser().softCurrency);
		Assert.Equal(500 - ShirtPrice, player.CurSoftCurrency);
		Assert.Contains(ShirtId, player.Inventory[ShirtCategory]);
		Assert.Equal(ShirtId, player.EquippedBodyItems[Tops]);
		Assert.Equal(TestEngine.ApartmentScene, Application.loadedLevelName);
	}

	/// <summary>Each swatch applies its own colour: two skin swatches, each kept by the cart's exit, store two colours on the server.</summary>
	[Fact]
	public void TwoSwatchesStoreTwoColours()
	{
		int[] stored = new int[2];
		for (int i = 0; i < stored.Length; i++)
		{
			PhonePlayer.Tap(PhonePlayer.PhoneButton);
			PhonePlayer.Tap(PhonePlayer.Phone + "/root/appCloset/button");
			PhonePlayer.Tap(Menu + "/colorController/parentColors/scrollviewColors/gridColors/BtnColorSwatch(Clone)[" + (i + 1) + "]/btnSelect");
			PhonePlayer.Tap(Menu + "/cartController/parentCart/btnExit");
			stored[i] = game.ServerUser().skinColor;
		}
		Assert.NotEqual(stored[0], stored[1]);
	}

	/// <summary>Chooses the flannel shirt in the closet's tops: the character's Shirt slot changes its attachment.</summary>
	internal static void ChooseTheShirt()
	{
		PhonePlayer.Tap(Menu + "/btnTopsCat");
		PhonePlayer.Tap(Menu + "/topsController/parentMaleButtons/customizeMaleCats1/btnSelect");
		Spine.Slot shirt = WELBEREXGameManager.Instance.Player.PlayerCharacter.GetComponent<SkeletonRenderer>().skeleton.slots.Single(s => s.Data.Name == "Shirt");
		Spine.Attachment worn = shirt.Attachment;
		PhonePlayer.Tap(Menu + "/parentGridHeader/scrollHeader/gridHeader/20");
		Assert.NotSame(worn, shirt.Attachment);
	}
}

/// <summary>For a new player: the closet from the avatar menu, without its cart.</summary>
public class NewPlayerClosetTests : IClassFixture<NewPlayer>
{
	const string Menu = "UiRoot(Clone)/Menus/CustomizationMenu(Clone)";

	readonly NewPlayer game;

	public NewPlayerClosetTests(NewPlayer game)
	{
		this.game = game;
	}

	/// <summary>
	/// Customize loads DressingRoom; a chosen shirt is worn (a priced one waits in the hidden cart, so the exit equips
	/// nothing); the exit goes back to the previous level, the start screen, whose avatar menu comes back. The tutorial
	/// starts only once the player is named, at its first step on the street.
	/// </summary>
	[Fact]
	public void CustomizeDressesTheNewPlayerAndExitReturnsToTheAvatarMenu()
	{
		PhonePlayer.Tap(StartJobTests.AvatarMenu + "/btnCustomize");
		Assert.Equal("DressingRoom", Application.loadedLevelName);
		ClosetJobTests.ChooseTheShirt();
		PhonePlayer.Tap(Menu + "/cartController/parentAvatarCreateExit/btnAvatarCreateExit");
		Assert.Equal("start_screen", Application.loadedLevelName);
		Assert.Contains(StartJobTests.AvatarMenu, Example.Phone.Screen());
		Example.Phone.Type(StartJobTests.AvatarMenu + "/inputName", "Jane Star");
		PhonePlayer.Tap(StartJobTests.AvatarMenu + "/btnComplete");
		Assert.Contains("\"Tap the bubble to start your first action.\"", Example.Phone.Screen());
		Assert.Equal((int)WELBEREXTutorialManager.TutorialTask.RequestBubbleTap, game.Server.Users.Change(users => users.Single().User.tutorialProgress));
	}

	/// <summary>
	/// The new player's character, dressed in the default outfit, whose skin colour is not chosen yet (0, not set),
	/// shows its body: the skin and eye shadow slots are not made transparent.
	/// </summary>
	[Fact]
	public void ACharacterWithNoSkinColourShowsItsBody()
	{
		Assert.Equal(0, WELBEREXGameManager.Instance.Player.SkinColor);
		Spine.Skeleton skeleton = WELBEREXGameManager.Instance.Player.PlayerCharacter.GetComponent<SkeletonRenderer>().skeleton;
		foreach (string slot in new[] { "Skin", "EyeShadow" })
			Assert.Equal(1f, skeleton.slots.Single(s => s.Data.Name == slot).A);
	}
}
