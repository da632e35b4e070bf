using System;

using UnityEngine;

namespace pellaNo.UI
{
	/// <summary>
	/// The font and size a text uses in one language.
	/// </summary>
	[Serializable]
	public class LocalizedFont
	{
		public string LangCode;
		public Font LocFont;
		public int FontSize = 14;
	}
}
