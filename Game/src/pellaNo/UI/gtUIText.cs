using UnityEngine;

namespace pellaNo.UI
{
	/// <summary>
	/// A UI object showing the text of the UnityEngine.UI.Text on its game object (a
	/// gtLocalizedText when the text comes from the string table).
	/// </summary>
	public class gtUIText : gtUIObject
	{
		private UnityEngine.UI.Text unityText;

		public UnityEngine.UI.Text text
		{
			get
			{
				if (unityText == null)
				{
					Init();
				}
				return unityText;
			}
		}

		public override Color Colour
		{
			get { return text.color; }
			set { text.color = value; }
		}

		public void SetText(string newText)
		{
			text.text = newText;
		}

		/// <summary>
		/// Shows the localized text again; forceRefresh also reloads the font for the current
		/// language.
		/// </summary>
		public void ResetText(bool forceRefresh)
		{
			gtLocalizedText localizedText = text as gtLocalizedText;
			if (localizedText == null)
			{
				return;
			}
			if (forceRefresh)
			{
				localizedText.Refresh();
			}
			else
			{
				localizedText.text = localizedText.LocalizedText;
			}
		}

		protected override void Init()
		{
			base.Init();

			unityText = GetComponent<UnityEngine.UI.Text>();
		}
	}
}
