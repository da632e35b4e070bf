using System;
using System.Reflection;
using pellaNo.Objects;
using UnityEngine;
using Xunit;

/// <summary>
/// The NGUI stand-in as the game wires it: a click on a button runs the handler that the game put on the
/// button's onClick list through EventDelegate.
/// </summary>
public class PluginTests : IDisposable
{
	const string rootPath = "Prefabs/UI/UiRoot";
	const string phonePath = "Prefabs/UI/Menus/PhoneMenu";

	/// <summary>The prefabs and the UI root made here are taken back, as MenuTests does.</summary>
	public void Dispose()
	{
		EnginePlayer.Prefabs.Remove(rootPath);
		EnginePlayer.Prefabs.Remove(phonePath);
		if (gtSingleton<UiManager>.Exists() && gtSingleton<UiManager>.Instance.UiRoot2d != null)
		{
			UnityEngine.Object.DestroyImmediate(gtSingleton<UiManager>.Instance.UiRoot2d.gameObject);
		}
		// The UI singletons made here go too, so the next game makes its own UI.
		foreach (Type singleton in new[] { typeof(gtSingleton<UiManager>), typeof(gtSingleton<HudManager>), typeof(gtSingleton<MenuManager>), typeof(gtSingleton<NotificationManager>) })
		{
			singleton.GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
		}
	}

	/// <summary>
	/// PhoneMenu's Awake puts its close handler on the back button's onClick list; NGUI's click message on
	/// the button closes the open phone through MenuManager.
	/// </summary>
	[Fact]
	public void PhoneBackButtonClickClosesThePhone()
	{
		TestEngine.Prepare();
		if (gtSingleton<UiManager>.Exists() && gtSingleton<UiManager>.Instance.UiRoot2d != null)
		{
			UnityEngine.Object.DestroyImmediate(gtSingleton<UiManager>.Instance.UiRoot2d.gameObject);
		}
		GameObject root = Inactive("UiRoot");
		root.AddComponent<UIRoot>();
		GameObject menuRoot = new GameObject("Menus");
		menuRoot.transform.parent = root.transform;
		menuRoot.AddComponent<UIPanel>();
		EnginePlayer.Prefabs[rootPath] = root;
		Renew<UiManager>();
		Renew<MenuManager>();
		Renew<NotificationManager>();

		PhoneMenu prefab = Inactive("PhoneMenu").AddComponent<PhoneMenu>();
		GameObject back = new GameObject("backBtn");
		back.transform.parent = prefab.transform;
		typeof(Menu).GetField("backBtn", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(prefab, back.AddComponent<UIButton>());
		EnginePlayer.Prefabs[phonePath] = prefab;
		MenuManager menus = gtSingleton<MenuManager>.Instance;
		PhoneMenu phone = PhoneMenu.Create();
		Assert.True(menus.OpenMenu(phone));

		phone.transform.FindChild("backBtn").gameObject.SendMessage("OnClick");

		Assert.Null(menus.GetTopMenu());
		Assert.False(phone.IsOpen);
		Assert.False(phone.gameObject.activeSelf);
	}

	static void Renew<T>() where T : gtSingleton<T>, new()
	{
		typeof(gtSingleton<T>).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
		gtSingleton<T>.Create();
	}

	static GameObject Inactive(string name)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		return go;
	}
}
