using System.Collections.Generic;

/// <summary>
/// The news service before the game provides one: no news root and no language folder; links
/// are ignored.
/// </summary>
public class NullNewsService : INewsService
{
	public string newsPageRoot { get { return string.Empty; } }

	public string GetLanguageIdentifier()
	{
		return null;
	}

	public void OpenDeepLink(string path, Dictionary<string, string> args)
	{
	}
}
