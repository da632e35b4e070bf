/*
 * Button built on gtImage: the factories either clone a template or assemble a GameObject with a
 * RectTransform, CanvasRenderer, image component, Unity Button and gtButton, then run Init. Init
 * caches the Unity Button and wires its onClick to OnButtonTouchUp. That method raises an Up touch
 * event to callbacks added through AddTouchUpListener and plays buttonSound through the audio
 * manager when one is set.
 */
using System;
using pellaNo.Objects;

using UE = UnityEngine;

namespace pellaNo.UI
{
	public class gtButton : gtImage
	{
		private UnityEngine.UI.Button unityButton;
		public UnityEngine.AudioClip buttonSound;

		public UnityEngine.UI.Button button
		{
			get { return unityButton; }
		}
		
		// Static functions
		public static gtButton CreateUIButton()
		{
			return gtButton.CreateUIButton("Button");
		}

        public static gtButton CreateLocalizeUIButton()
        {
            return gtButton.CreateLocalizeUIButton("Button");
        }

		public static gtButton CreateUIButton(UnityEngine.Object obj)
		{
			var newObj = (gtButton)UnityEngine.Object.Instantiate(obj);
			// Init is called directly here; if Start runs later it finds the rect transform cached
			// and skips Init, so onClick gets only one listener.
			newObj.Init();
			return newObj;
		}

		public static gtButton CreateUIButton(string name)
		{
			UE.GameObject objRoot = new UE.GameObject
            (
                name, 
                typeof(UE.RectTransform),
                typeof(UE.CanvasRenderer),
                typeof(UnityEngine.UI.Image),
                typeof(UnityEngine.UI.Button),
				typeof(gtButton)
            );

			gtButton uiButton = objRoot.GetComponent<gtButton>();
			uiButton.Init();

			uiButton.rectTransform.sizeDelta = new UE.Vector2(100, 50);

			uiButton.AttachToHierarchy();
			
			return uiButton;
		}

        /// <summary>
        /// Same as CreateUIButton except the image is a gtLocalizedImage; since that derives from
        /// Image, gtImage.Init still finds it as the button's image.
        /// </summary>
        public static gtButton CreateLocalizeUIButton(string name)
        {
            UE.GameObject objRoot = new UE.GameObject
            (
                name,
                typeof(UE.RectTransform),
                typeof(UE.CanvasRenderer),
                typeof(gtLocalizedImage),
                typeof(UnityEngine.UI.Button),
                typeof(gtButton)
            );

            gtButton uiButton = objRoot.GetComponent<gtButton>();
            uiButton.Init();

            uiButton.rectTransform.sizeDelta = new UE.Vector2(100, 50);

            uiButton.AttachToHierarchy();

            return uiButton;
        }

		// Public functions
		public void AddTouchUpListener(gtEventHandler.CallbackFunction callback, object userData = null)
		{
			AddCallback(ETouchEvent_Type.Up, callback, userData);
		}

		// Events (Callbacks/Triggeres)
		public void OnButtonTouchUp()
		{
            // The event carries a zero position and this GameObject as its source.
            var touchEvent = new gtTouchEvent(ETouchEvent_Type.Up, UnityEngine.Vector3.zero, gameObject);
            Raise(touchEvent);

			if(buttonSound)
			{
				gtStaticComponent<Manager.AudioManager>.Instance.Play(buttonSound, transform.position,AudioResource.MusicType.UI,false);
			}
		}
		
		// Overrides
		protected override void Init()
		{
            base.Init();

			unityButton = GetComponent<UnityEngine.UI.Button>();
			if(unityButton)
			{
				// Without a Unity Button component, clicks never reach OnButtonTouchUp.
				unityButton.onClick.AddListener(OnButtonTouchUp);
			}
		}
	}
}
