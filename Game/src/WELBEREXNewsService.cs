using System.Collections.Generic;
using UnityEngine;
using pellaNo.Objects;

/// <summary>
/// The game's news service: news pages under the static data's news root, in the player's
/// language folder. Links from a page open the matching game menu; opened articles are counted
/// and the counts kept in PlayerPrefs.
/// </summary>
public class WELBEREXNewsService : MonoBehaviour, INewsService
{
	private const string PLAYER_PREFS_ARTICLE_STATS = "NewsArticleStats";

	private Dictionary<string, int> articleViews = new Dictionary<string, int>();

	public string newsPageRoot { get; set; }

	/// <summary>
	/// Registers this service with NewsManager and loads the saved article counts.
	/// </summary>
	public void Start()
	{
		NewsManager.ProvideService(this);
		articleViews.Clear();
		string saved = PlayerPrefs.GetString(PLAYER_PREFS_ARTICLE_STATS, string.Empty);
		foreach (string entry in saved.Split(';'))
		{
			int sep = entry.LastIndexOf('=');
			int count;
			if (sep > 0 && int.TryParse(entry.Substring(sep + 1), out count))
			{
				articleViews[entry.Substring(0, sep)] = count;
			}
		}
	}

	public string GetLanguageIdentifier()
	{
		return Localization.language;
	}

	/// <summary>
	/// "store" opens the store, "quests" the phone's quest list; "article" with an "id" counts a
	/// view of that article.
	/// </summary>
	public void OpenDeepLink(string path, Dictionary<string, string> args)
	{
		string id;
		switch (path)
		{
			case "store":
				Menu store = StoreMenu.Create();
				if (store != null)
				{
					gtSingleton<MenuManager>.Instance.OpenMenu(store);
				}
				break;
			case "quests":
				PhoneMenu phone = PhoneMenu.Create();
				if (phone != null)
				{
					gtSingleton<MenuManager>.Instance.OpenMenu(phone);
					phone.OpenApp(BtnOpenMenu.eMenuType.Quests);
				}
				break;
			case "article":
				if (args != null && args.TryGetValue("id", out id))
				{
					int count;
					articleViews.TryGetValue(id, out count);
					articleViews[id] = count + 1;
				}
				break;
			default:
				gtLogger.LogWarning("Unknown news link: " + path);
				break;
		}
	}

	/// <summary>
	/// Writes the article view counts to PlayerPrefs.
	/// </summary>
	public void SyncArticleStats()
	{
		List<string> entries = new List<string>();
		foreach (KeyValuePair<string, int> kvp in articleViews)
		{
			entries.Add(kvp.Key + "=" + kvp.Value);
		}
		PlayerPrefs.SetString(PLAYER_PREFS_ARTICLE_STATS, string.Join(";", entries.ToArray()));
		PlayerPrefs.Save();
	}
}
