namespace pellaNo.Manager
{
	/// <summary>
	/// The language the game shows, by its code ("en", "fr" ...).
	/// </summary>
	public class LanguageInfo
	{
		public string LanguageCode;

		public LanguageInfo(string languageCode)
		{
			this.LanguageCode = languageCode;
		}
	}
}
