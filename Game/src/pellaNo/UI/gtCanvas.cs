/*
 * Wraps a Unity Canvas: Init caches the Canvas and, when the scene has no EventSystem, creates one
 * with standalone and touch input modules so the UI can receive input. The properties forward
 * render mode, sorting layer and sorting order to the cached Canvas; while none is cached they
 * return overlay, null or 0 and ignore writes. Factories either clone a template or build a
 * GameObject with RectTransform, Canvas, GraphicRaycaster, CanvasScaler and gtCanvas. The scalable
 * variant also sets the scaler to scale against a fixed reference resolution.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

using UE = UnityEngine;
using EventSystems = UnityEngine.EventSystems;

namespace pellaNo.UI
{
    public class gtCanvas : gtUIObject
    {
		private UE.Canvas unityCanvas;

        public UE.Canvas canvas
        {
            get { return unityCanvas; }
        }
		
        public RenderMode RenderMode
        {
            get
            {
                if(unityCanvas)
                {
                    return unityCanvas.renderMode;
                }
                return RenderMode.ScreenSpaceOverlay;
            }
            set
            {
                if(unityCanvas)
                {
                    unityCanvas.renderMode = value;
                }
            }
        }

        public string SortingLayerName
        {
            get
            {
                if (unityCanvas)
                {
                    return unityCanvas.sortingLayerName;
                }
                return null;
            }
            set
            {
                if (unityCanvas)
                {
                    unityCanvas.sortingLayerName = value;
                }
            }
        }
        
        public int SortingOrder
        {
            get
            {
                if (unityCanvas)
                {
                    return unityCanvas.sortingOrder;
                }
                return 0;
            }
            set
            {
                if (unityCanvas)
                {
                    unityCanvas.sortingOrder = value;
                }
            }
        }

        // Public static functions
        public static gtCanvas CreateUICanvas()
        {
            // Plain canvases default to ScreenSpaceCamera, while CreateScalableUICanvas defaults
            // to ScreenSpaceOverlay.
            return gtCanvas.CreateUICanvas("Canvas", UE.RenderMode.ScreenSpaceCamera);
        }

        public static gtCanvas CreateScalableUICanvas()
        {
            return gtCanvas.CreateScalableUICanvas("Canvas", UE.RenderMode.ScreenSpaceOverlay);
        }

        public static gtCanvas CreateUICanvas(UnityEngine.Object obj)
        {
			gtCanvas newObj = (gtCanvas)UnityEngine.Object.Instantiate(obj);
            newObj.Init();
            return newObj;
        }

        public static gtCanvas CreateUICanvas(string name, RenderMode canvasRenderMode = UE.RenderMode.ScreenSpaceCamera)
        {
            UE.GameObject objRoot = new UE.GameObject(name, typeof(RectTransform), typeof(UE.Canvas), typeof(GraphicRaycaster), typeof(CanvasScaler), typeof(gtCanvas));
            gtCanvas UICanvas = objRoot.GetComponent<gtCanvas>();
            UICanvas.Init();

            // Must follow Init, which caches the Canvas behind the canvas property.
            UICanvas.canvas.renderMode = canvasRenderMode;

            UICanvas.AttachToHierarchy();

            return UICanvas;
        }

        /// <summary>
        /// Reference resolution the scalable canvas lays out against, so UI authored at 1024 by 768
        /// keeps its proportions on other screens.
        /// </summary>
        static readonly UE.Vector2 iPadResolution = new UE.Vector2 (1024, 768);

        public static gtCanvas CreateScalableUICanvas(string name, UE.RenderMode canvasRenderMode = UE.RenderMode.ScreenSpaceOverlay)
        {
            UE.GameObject objRoot = new UE.GameObject(name, typeof(RectTransform), typeof(UE.Canvas), typeof(GraphicRaycaster), typeof(CanvasScaler), typeof(gtCanvas));
            gtCanvas UICanvas = objRoot.GetComponent<gtCanvas>();
            UICanvas.Init();

            CanvasScaler canvasScaler = objRoot.GetComponent<CanvasScaler>();
            canvasScaler.uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
            canvasScaler.referenceResolution = iPadResolution;
            canvasScaler.screenMatchMode = CanvasScaler.ScreenMatchMode.MatchWidthOrHeight;
            // With MatchWidthOrHeight at 0.5 the scaler blends the width and height ratios
            // logarithmically: on a 2048 by 768 screen the ratios are 2 and 1, giving a scale of
            // about 1.41.
            canvasScaler.matchWidthOrHeight = 0.5f;
            canvasScaler.referencePixelsPerUnit = 100.0f;


            UICanvas.canvas.renderMode = canvasRenderMode;

            UICanvas.AttachToHierarchy();

            return UICanvas;
        }
		
		// Overrides
		protected override void Init()
		{
			base.Init();

            unityCanvas = GetComponent<UE.Canvas>();
            
            // Each canvas Init repeats this scene search; a new EventSystem object is made only
            // when none is found, and it is not kept in a field.
            EventSystem eventSystem = FindObjectOfType<EventSystem>();
			if(!eventSystem)
			{
				new GameObject
				(
					"Event System",
					typeof(EventSystems.EventSystem),
					typeof(StandaloneInputModule),
					typeof(TouchInputModule)
				);
			}
        }
    }
}
