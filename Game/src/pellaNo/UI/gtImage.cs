/*
 * Image UI object: Init caches the Unity Image on the same GameObject, and Alpha and Colour read
 * and write its colour. The raycast filter lets doesImageBlockClicks decide whether the image can
 * be hit by UI raycasts at all.
 */
using UnityEngine;
using UE = UnityEngine;

namespace pellaNo.UI
{
	public class gtImage : gtUIObject, UnityEngine.ICanvasRaycastFilter 
	{
		private UnityEngine.UI.Image unityImage;
		public bool doesImageBlockClicks = true;
		
		public UnityEngine.UI.Image image
		{
			get{ return unityImage; }
		}
		
		public override float Alpha
		{
			get
			{
				if (unityImage)
				{
					return unityImage.color.a;
				}
				return base.Alpha;
			}
			set
			{
				if (unityImage)
				{
					var col = unityImage.color;
					col.a = value;
					unityImage.color = col;
				}
			}
		}
		
		public override Color Colour
		{
			// Unlike Alpha, Colour has no fallback, so Init must have cached the Image first.
			get{ return unityImage.color; }
			set{ unityImage.color = value; }
		}
		
		// Public static functions
		public static gtImage CreateUIImage()
		{ 
			return gtImage.CreateUIImage("Image");
		}


		public static gtImage CreateUIImage(string name)
		{
			UE.GameObject objRoot = new UE.GameObject
            (
                name, 
                typeof(UE.RectTransform),
                typeof(UE.CanvasRenderer),
                typeof(UnityEngine.UI.Image),
				typeof(gtImage)
            );

			gtImage uiImage = objRoot.GetComponent<gtImage>();
			uiImage.Init();

			uiImage.AttachToHierarchy();
			
			return uiImage;
		}
		
		// Overrides
		protected override void Init()
		{
            base.Init();

			unityImage = GetComponent<UnityEngine.UI.Image>();
		}

		public bool IsRaycastLocationValid(UnityEngine.Vector2 screenPoint, Camera eventCamera)
		{
			// The answer ignores the point: false makes the whole image miss raycasts, so clicks
			// reach whatever lies behind it.
			return this.doesImageBlockClicks;
		}
	}
}
