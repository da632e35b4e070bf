using System;
using System.Collections.Generic;

namespace pellaNo.UI
{
	/// <summary>
	/// A named kind of text (title, body ...) with its font in each language.
	/// </summary>
	[Serializable]
	public class LocalizedFontType
	{
		public string FontTypeName;
		public List<LocalizedFont> Fonts = new List<LocalizedFont>();

		/// <summary>
		/// The font for the language, else the first one; null when there is none.
		/// </summary>
		public LocalizedFont GetFont(string langCode)
		{
			LocalizedFont font = Fonts.Find(f => f.LangCode == langCode);
			if (font == null && Fonts.Count > 0)
			{
				font = Fonts[0];
			}
			return font;
		}
	}
}
