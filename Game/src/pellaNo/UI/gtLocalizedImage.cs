/*
 * Unity Image that switches sprite and tint with the current language: LocalizationImages pairs
 * language codes with a sprite and colour, and the first entry whose code matches the language is
 * applied. Start applies the match at once and subscribes OnLanguageChange to the localization
 * manager, which reapplies it from the event's language info. OnDestroy unsubscribes. When no
 * entry matches, the sprite and colour stay as they are.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using pellaNo.Manager;
using pellaNo.UI;

namespace pellaNo.UI
{
    public class gtLocalizedImage : UnityEngine.UI.Image
    {
        [System.Serializable]
        public class LocalizeSprites
        {
            public string LangCode;
            public UnityEngine.Sprite LocSprite;
            /// <summary>
            /// White leaves the sprite's own colours unchanged.
            /// </summary>
            public UnityEngine.Color LocSpriteColour = UnityEngine.Color.white;
        }

        [UnityEngine.HideInInspector]
        public List<LocalizeSprites> LocalizationImages = new List<LocalizeSprites>();

        public static gtLocalizedImage CreateUIImage()
        {
            return gtLocalizedImage.CreateUIImage("LocImage");
        }

        public static gtLocalizedImage CreateUIImage(string name)
        {
            UnityEngine.GameObject objRoot = new UnityEngine.GameObject
            (
                name,
                typeof(UnityEngine.RectTransform),
                typeof(UnityEngine.CanvasRenderer),
                typeof(gtLocalizedImage),
                typeof(gtImage)
            );

            // gtImage.Init is not called here; its cached Image is set only once its Start runs
            // Init, and it then finds this localized image.
            gtImage uiImage = objRoot.GetComponent<gtImage>();
            gtLocalizedImage locImage = objRoot.GetComponent<gtLocalizedImage>();

            uiImage.AttachToHierarchy();

            return locImage;
        }

        public void SetLocationSprites()
        {
            // Without a current language nothing changes and no listener is added here; Start adds
            // the listener regardless.
            if (gtLocalizationManager.CurrentLanguage != null)
            {
                // Removing before adding keeps a single registration however often this runs.
                gtLocalizationManager.RemoveLanguageChangeListener(OnLanguageChange);
                gtLocalizationManager.AddLanguageChangeListener(OnLanguageChange);

                for (int i=0; i<LocalizationImages.Count; i++)
                {
                    // CompareTo is culture-sensitive, and a null LangCode compares greater, so
                    // such an entry never matches.
                    if (gtLocalizationManager.CurrentLanguage.LanguageCode.CompareTo(LocalizationImages[i].LangCode) == 0)
                    {
                        sprite = LocalizationImages[i].LocSprite;
                        color = LocalizationImages[i].LocSpriteColour;
                        break;
                    }
                }
            }
        }

        // Overrides
        protected override void Start()
        {
            base.Start();

            //Set the sprites first right away!!
            SetLocationSprites();

            gtLocalizationManager.RemoveLanguageChangeListener(OnLanguageChange);
            gtLocalizationManager.AddLanguageChangeListener(OnLanguageChange);
        }

        protected override void OnDestroy()
        {
            gtLocalizationManager.RemoveLanguageChangeListener(OnLanguageChange);
            base.OnDestroy();
        }

        protected virtual void OnLanguageChange(gtEvent locEvent)
        {
            // The cast throws InvalidCastException if any other event type reaches this handler.
            gtLocalizationEvent locationEvt = (gtLocalizationEvent)locEvent;

            var li = locationEvt.LanguageInfo;
            if (li == null)
            {
                gtLogger.LogError("managers", BlErrorCode.kBadOperation, "No LanguageInfo");
                return;
            }

            //Set Sprite here
            for (int i=0; i<LocalizationImages.Count; i++)
            {
                if(li.LanguageCode.CompareTo(LocalizationImages[i].LangCode) == 0)
				{
					sprite = LocalizationImages[i].LocSprite;
					color = LocalizationImages[i].LocSpriteColour;
					break;
				}
            }
        }
    }
}
