using System.Collections.Generic;

/// <summary>
/// What NewsManager needs from the game: where the news pages live, the language folder, and
/// the handling of links from a news page into the game.
/// </summary>
public interface INewsService
{
	string newsPageRoot { get; }

	string GetLanguageIdentifier();

	void OpenDeepLink(string path, Dictionary<string, string> args);
}
