/*
 * Wraps a UIButton. CreateUIButton clones an object and calls Init, which hooks OnButtonTouchUp to
 * the click. Each click runs the single stored callback, if any, and then plays buttonSound at the
 * button's position.
 */
using UnityEngine;

namespace pellaNo.UI
{	
	public class kpButton : MonoBehaviour 
	{
		public AudioClip buttonSound;
		private UIButton button;
		private EventDelegate _onClickCallback;

		protected void Init()
		{
			button = GetComponent<UIButton>();
			if(button) 
			{
				EventDelegate.Add(button.onClick, OnButtonTouchUp);
			}
		}
		public static kpButton CreateUIButton(Object obj)
		{
			// The cast needs obj to be a kpButton component; cloning anything else throws.
			kpButton newUIButton = (kpButton)Object.Instantiate(obj);
			newUIButton.Init();
			return newUIButton;
		}
		
		public void AddCallback(EventDelegate callback) 
		{
			_onClickCallback = callback;
		}

		public void OnButtonTouchUp()
		{
			if(_onClickCallback != null)
			{
				_onClickCallback.Execute();
			}
            pellaNo.Objects.gtStaticComponent<pellaNo.Manager.AudioManager>.Instance.Play(buttonSound, transform.position, AudioResource.MusicType.UI, false);
		}
	}
}
