namespace pellaNo.Manager
{
	/// <summary>
	/// The language has changed to LanguageInfo.
	/// </summary>
	public class gtLocalizationEvent : gtEvent
	{
		public LanguageInfo LanguageInfo;

		public gtLocalizationEvent(LanguageInfo languageInfo, object userData) : base(ELocalizationEvent_Type.LanguageChanged, null, userData)
		{
			this.LanguageInfo = languageInfo;
		}
	}
}
