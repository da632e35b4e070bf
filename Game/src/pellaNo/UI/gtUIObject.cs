/*
 * Base UI behaviour that caches its RectTransform, reports its size as the sizeDelta, and can
 * persist across scene loads. Start runs Init only while no RectTransform is cached, so subclasses
 * override Init to cache their own components, and factories can call Init early without it
 * running twice.
 */
using UnityEngine;
using UE = UnityEngine;
using pellaNo.Objects;

namespace pellaNo.UI
{
    public class gtUIObject : gtBehaviour
    {
		protected UE.RectTransform unityRectTransform;
		
		// Inspector
		[UnityEngine.HideInInspector]
		public bool keepOnSceneChange = false;

		public UE.RectTransform rectTransform
		{
			get{ return unityRectTransform; }
			set{ unityRectTransform = value; }
		}
		
		public override UnityEngine.Vector2 Dimensions
		{
			get
			{ 
				if (unityRectTransform)
				{ 
					return unityRectTransform.sizeDelta;
				}
				return UE.Vector2.zero;
			}
			// Unlike the getter, this throws if no RectTransform is cached.
			set { unityRectTransform.sizeDelta = value; }
		}
		
		// Overrides
		public virtual void Start()
		{
			if (!unityRectTransform)
			{
				Init();
			}

            if(keepOnSceneChange)
            {
                UE.Object.DontDestroyOnLoad(gameObject);
            }
		}
		
		public void AttachToHierarchy()
		{
		}
		
		protected virtual void Init()
		{
            unityRectTransform = GetComponent<UE.RectTransform>();
		}
    }
}
