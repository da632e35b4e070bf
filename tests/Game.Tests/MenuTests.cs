using System;
using System.Collections.Generic;
using System.Reflection;
using AppProtos;
using pellaNo.Objects;
using UnityEngine;
using Xunit;

/// <summary>
/// The UI stacks the game's callers drive (J24) and the reward routing on top of them (J14): the
/// menus, boxes and prefabs are the game's own classes, the prefabs built here as the engine's
/// Resources would hand them over.
/// </summary>
public class MenuTests : IDisposable
{
	readonly List<string> prefabPaths = new List<string>();

	/// <summary>
	/// The prefabs made here are taken back, so the boxes of other tests' code paths (e.g. the
	/// REST error box) stay without a prefab, as in the program.
	/// </summary>
	public void Dispose()
	{
		foreach (string path in prefabPaths)
		{
			EnginePlayer.Prefabs.Remove(path);
		}
		if (gtSingleton<UiManager>.Exists() && gtSingleton<UiManager>.Instance.UiRoot2d != null)
		{
			UnityEngine.Object.DestroyImmediate(gtSingleton<UiManager>.Instance.UiRoot2d.gameObject);
		}
		// The next game made in the process makes its own UI.
		Drop<UiManager>();
		Drop<MenuManager>();
		Drop<NotificationManager>();
	}

	/// <summary>
	/// A fresh UI (the last test's UI root removed): the UiRoot prefab (Hud, Menus and Windows roots, each with a panel) and new
	/// UiManager, MenuManager and NotificationManager singletons, as UiManager.Init makes them.
	/// </summary>
	void StartUi()
	{
		TestEngine.Prepare();
		if (gtSingleton<UiManager>.Exists() && gtSingleton<UiManager>.Instance.UiRoot2d != null)
		{
			UnityEngine.Object.DestroyImmediate(gtSingleton<UiManager>.Instance.UiRoot2d.gameObject);
		}

		GameObject root = Inactive("UiRoot");
		root.AddComponent<UIRoot>();
		foreach (string name in new[] { "Hud", "Menus", "Windows" })
		{
			GameObject child = new GameObject(name);
			child.transform.parent = root.transform;
			child.AddComponent<UIPanel>();
		}
		EnginePlayer.Prefabs["Prefabs/UI/UiRoot"] = root;
		prefabPaths.Add("Prefabs/UI/UiRoot");

		Renew<UiManager>();
		Renew<MenuManager>();
		Renew<NotificationManager>();
	}

	static void Renew<T>() where T : gtSingleton<T>, new()
	{
		Drop<T>();
		gtSingleton<T>.Create();
	}

	static void Drop<T>() where T : gtSingleton<T>, new()
	{
		typeof(gtSingleton<T>).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
	}

	static GameObject Inactive(string name)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	/// <summary>
	/// Adds a child with the component and stores it in the prefab's serialized field.
	/// </summary>
	static C Field<C>(Component owner, string field) where C : Component
	{
		GameObject child = new GameObject(field);
		child.transform.parent = owner.transform;
		C c = child.AddComponent<C>();
		Set(owner, field, c);
		return c;
	}

	static void Set(object target, string field, object value)
	{
		for (Type t = target.GetType(); t != null; t = t.BaseType)
		{
			FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
			if (f != null)
			{
				f.SetValue(target, value);
				return;
			}
		}
		throw new MissingFieldException(target.GetType().Name, field);
	}

	T Prefab<T>(string path) where T : Component
	{
		T prefab = Inactive(typeof(T).Name).AddComponent<T>();
		EnginePlayer.Prefabs[path] = prefab;
		prefabPaths.Add(path);
		return prefab;
	}

	void ConfirmationBoxPrefab()
	{
		ConfirmationBox box = Prefab<ConfirmationBox>("Prefabs/UI/Windows/ConfirmationBox");
		Field<UILabel>(box, "headerLabel");
		Field<UILabel>(box, "bodyLabel");
		Field<UIButton>(box, "confirmBtn");
		Field<UILabel>(box, "lblButtonText");
		Field<UISprite>(box, "sprBlocker");
	}

	/// <summary>
	/// J24: the phone opens, an app opens over it and pauses it; the back key closes the app and
	/// unpauses the phone, then closes the phone. A menu that is already open is refused.
	/// </summary>
	[Fact]
	public void MenuOverMenuAndBackCloseInOrder()
	{
		StartUi();
		PhoneMenu phonePrefab = Prefab<PhoneMenu>("Prefabs/UI/Menus/PhoneMenu");
		Field<UIPanel>(phonePrefab, "menuPanel");
		Field<UIButton>(phonePrefab, "backBtn");
		NewsFeedMenu newsPrefab = Prefab<NewsFeedMenu>("Prefabs/UI/Menus/NewsFeedMenu");
		Field<UIButton>(newsPrefab, "backBtn");
		Field<UITable>(newsPrefab, "table");
		MenuManager menus = gtSingleton<MenuManager>.Instance;

		PhoneMenu phone = PhoneMenu.Create();
		Assert.Same(phone, PhoneMenu.Create());
		Assert.True(menus.OpenMenu(phone));
		Assert.False(menus.OpenMenu(phone));
		NewsFeedMenu news = NewsFeedMenu.Create();
		Assert.True(menus.OpenMenu(news));

		Assert.Same(news, menus.GetTopMenu());
		Assert.True(phone.IsPaused);
		Assert.Same(news, phone.TopSubMenu);
		Assert.False(menus.CloseMenu(phone));

		Assert.True(menus.GetTopMenu().Back());
		Assert.Same(phone, menus.GetTopMenu());
		Assert.False(phone.IsPaused);
		Assert.Null(phone.TopSubMenu);
		Assert.Null(menus.GetMenu(NewsFeedMenu.Guid));

		Assert.True(menus.GetTopMenu().Back());
		Assert.Null(menus.GetTopMenu());
		Assert.False(phone.gameObject.activeSelf);
	}

	/// <summary>
	/// J24: queued boxes show one at a time in order; the back key answers the box on top, whose
	/// callback closes it, and the next one opens.
	/// </summary>
	[Fact]
	public void QueuedBoxesShowOneAfterAnother()
	{
		StartUi();
		ConfirmationBoxPrefab();
		NotificationManager notifications = gtSingleton<NotificationManager>.Instance;
		List<string> answered = new List<string>();
		ConfirmationBox first = null;
		ConfirmationBox second = null;
		first = ConfirmationBox.Create("one", "first", "OK", new EventDelegate(() =>
		{
			answered.Add("first");
			notifications.CloseNotification(first);
		}));
		second = ConfirmationBox.Create("two", "second", "OK", new EventDelegate(() => answered.Add("second")));

		notifications.QueueNotification(first);
		notifications.QueueNotification(second);
		Assert.Same(first, notifications.GetTopNotification());
		Assert.True(first.IsOpen);
		Assert.False(second.IsOpen);
		Assert.False(second.gameObject.activeSelf);

		Assert.False(notifications.CloseNotification(second));
		Assert.True(notifications.GetTopNotification().Back());

		Assert.Equal("first", string.Join(",", answered));
		Assert.Same(second, notifications.GetTopNotification());
		Assert.True(second.IsOpen);
		Assert.False(first.IsOpen);
	}

	/// <summary>
	/// The game manager and player the awards read, as gtGameManager's start-up leaves them: the
	/// manager registered (its own start-up not run) with a player attached.
	/// </summary>
	static readonly FieldInfo managerInstance = typeof(pellaNo.Manager.gtGameManager).GetField("managerInstance", BindingFlags.Static | BindingFlags.NonPublic);

	static Player StartGameWithPlayer()
	{
		GameObject go = Inactive("GameManager");
		WELBEREXGameManager manager = go.AddComponent<WELBEREXGameManager>();
		managerInstance.SetValue(null, manager);
		Player player = (Player)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(typeof(Player));
		manager.Player = player;
		pellaNo.gtVariableTable.Create(new pellaNo.VariableTableInfo());
		return player;
	}

	/// <summary>
	/// J14: a level award goes, durables taken out, to a level-up box queued on the notification
	/// stack, which shows it and writes the player's new level for the box text.
	/// </summary>
	[Fact]
	public void LevelAwardReachesLevelUpBoxAndPlayerLevel()
	{
		StartUi();
		StartGameWithPlayer();
		try
		{
			LevelAwardReachesLevelUpBox();
		}
		finally
		{
			UnityEngine.Object.DestroyImmediate(((WELBEREXGameManager)managerInstance.GetValue(null)).gameObject);
			managerInstance.SetValue(null, null);
		}
	}

	void LevelAwardReachesLevelUpBox()
	{
		LevelUpBox prefab = Prefab<LevelUpBox>("Prefabs/UI/Windows/LevelUpBox");
		prefab.gameObject.AddComponent<AnimSequence>();
		Field<UILabel>(prefab, "bodyLabel");
		Field<UIGrid>(prefab, "rewardGrid");
		Field<UIButton>(prefab, "confirmBtn");
		Field<AnimSequence>(prefab, "fireworkAnimSeq");
		Set(prefab, "rewards", new List<GameObject>());

		LevelAward award = new LevelAward { level = 7 };
		award.awards.Add(new ItemAwarded { item = new ItemQuantity { type = AwardableEnum.Cash, quantity = 50 } });
		AwardHandler.Instance.HandleRewards(new List<LevelAward> { award });

		LevelUpBox box = Assert.IsType<LevelUpBox>(gtSingleton<NotificationManager>.Instance.GetTopNotification());
		Assert.True(box.IsOpen);
		Assert.Equal(7, pellaNo.gtVariableTable.GetValue("player_level"));
		Assert.Single(award.awards);
	}
}
