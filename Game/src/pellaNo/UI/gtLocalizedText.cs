/*
 * Unity Text whose content and font follow the language: LocalizedText looks StringTableName up in
 * the string manager, falling back to the text already set. Refresh chooses a font for the current
 * language code from FontType, preferring the manager's shared font type of the same name. Start
 * refreshes once and subscribes Refresh to language changes, and OnDestroy unsubscribes. The
 * factory returns the companion gtUIText, not this component.
 */
using UE = UnityEngine;
using pellaNo.Manager;
using pellaNo.UI;
using System.Collections.Generic;
using pellaNo.Objects;

namespace pellaNo.UI
{
	public class gtLocalizedText : UnityEngine.UI.Text
    {
		public string StringTableName;
		[UnityEngine.HideInInspector]
		public LocalizedFontType FontType;
		public List<LocalizedFont> LocalizedFonts = new List<LocalizedFont>();
		
        public string LocalizedText
        {
            get
            {
                // With an empty table name, no string manager or an empty lookup result, the
                // current text is returned unchanged.
                if (string.IsNullOrEmpty(StringTableName) == false)
                {
                    if (gtScriptableObject<gtStringManager>.Exists())
                    {
                        string newText = gtScriptableObject<gtStringManager>.Instance.GetString(StringTableName);
                        if(string.IsNullOrEmpty(newText) == false)
                        {
                            return newText;
                        }
                    }
                }
                return text;
            }
        }

        public static gtUIText CreateUILocalizedText()
        {
            return gtLocalizedText.CreateUILocalizedText("Text");
        }

        public static gtUIText CreateUILocalizedText(string name)
        {
            UE.GameObject objRoot = new UE.GameObject
            (
                name,
                typeof(UE.RectTransform),
                typeof(UE.CanvasRenderer),
                typeof(gtLocalizedText),
				typeof(gtUIText)
            );

            gtUIText uiText = objRoot.GetComponent<gtUIText>();
            gtLocalizedText locText = objRoot.GetComponent<gtLocalizedText>();

			uiText.Start();

            // With an empty table name, LocalizedText keeps returning "New Text".
            locText.StringTableName = string.Empty;
            locText.text = "New Text";
            uiText.Colour = UnityEngine.Color.black;
			
			uiText.AttachToHierarchy();

			return uiText;
        }

        // Methods
		public void Refresh(gtEvent pEvent = null)
		{
			if(FontType != null && string.IsNullOrEmpty(FontType.FontTypeName) == false)
			{
				string langCode = gtLocalizationManager.GetCurrentLanguageCode();
				var globalFontType = gtLocalizationManager.GetFontType(FontType.FontTypeName);
				if(globalFontType != null)
				{
					// Later refreshes use the shared font type instead of the locally assigned
					// one.
					FontType = globalFontType;
				}
				// The returned font is used without a null check, so FontType must have a font for
				// the current language code.
				var font = FontType.GetFont(langCode);
				base.font = font.LocFont;
				base.fontSize = font.FontSize;
				
			}
			else
			{
				// Without a named font type, the built-in Arial at size 14 is used.
				base.font = (UE.Font)UE.Resources.GetBuiltinResource(typeof(UE.Font), "Arial.ttf");
				base.fontSize = 14;
			}
			text = LocalizedText;
		}

        // Overrides
        protected override void Start()
        {
            base.Start();
			Refresh(null);
			
			gtLocalizationManager.RemoveLanguageChangeListener(Refresh);
            gtLocalizationManager.AddLanguageChangeListener(Refresh);
        }

        protected override void OnDestroy()
        {
            gtLocalizationManager.RemoveLanguageChangeListener(Refresh);
            base.OnDestroy();
        }
    }
}
