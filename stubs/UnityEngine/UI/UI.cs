// Stand-in for the Unity engine: the engine's UI kit (UnityEngine.UI). Project classes derive from Text, Image and MaskableGraphic.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
	/// <summary>A UI element with a colour and geometry; derived classes fill the vertices.</summary>
	[RequireComponent(typeof(RectTransform))]
	[RequireComponent(typeof(CanvasRenderer))]
	public class MaskableGraphic : MonoBehaviour
	{
		Color graphicColor = Color.white;

		public virtual Color color
		{
			get { return graphicColor; }
			set
			{
				graphicColor = value;
				SetVerticesDirty();
			}
		}

		public virtual Texture mainTexture
		{
			get { return null; }
		}

		public RectTransform rectTransform
		{
			get { return transform as RectTransform ?? (RectTransform)gameObject.AddComponent(typeof(RectTransform)); }
		}

		/// <summary>The geometry changed: it is built again (there is no screen, so at once).</summary>
		public virtual void SetVerticesDirty()
		{
			OnFillVBO(new List<UIVertex>());
		}

		public virtual void SetMaterialDirty() { }

		protected virtual void OnFillVBO(List<UIVertex> vbo) { }

		protected virtual void Start() { }

		protected virtual void OnDestroy() { }
	}

	/// <summary>A text label.</summary>
	public class Text : MaskableGraphic
	{
		string value = string.Empty;

		public virtual string text
		{
			get { return value; }
			set
			{
				this.value = value ?? string.Empty;
				SetVerticesDirty();
			}
		}

		public Font font { get; set; }
		public int fontSize { get; set; } = 14;

		/// <summary>Width of the text with a plain estimate of half the font size a character.</summary>
		public virtual float preferredWidth
		{
			get { return value.Length * fontSize * 0.5f; }
		}

		/// <summary>Height of the text: one font size a line.</summary>
		public virtual float preferredHeight
		{
			get { return value.Split('\n').Length * fontSize; }
		}
	}

	/// <summary>A sprite drawn as a UI element.</summary>
	public class Image : MaskableGraphic
	{
		public Sprite sprite { get; set; }

		/// <summary>How much of a filled image shows, 0..1.</summary>
		public float fillAmount { get; set; } = 1f;

		public override Texture mainTexture
		{
			get { return sprite != null ? sprite.texture : null; }
		}
	}

	/// <summary>A clickable button.</summary>
	public class Button : MonoBehaviour
	{
		public class ButtonClickedEvent : UnityEvent
		{
		}

		public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
	}

	/// <summary>Scales a canvas to the screen.</summary>
	public class CanvasScaler : MonoBehaviour
	{
		public enum ScaleMode
		{
			ConstantPixelSize = 0,
			ScaleWithScreenSize = 1
		}

		public enum ScreenMatchMode
		{
			MatchWidthOrHeight = 0
		}

		public ScaleMode uiScaleMode { get; set; }
		public ScreenMatchMode screenMatchMode { get; set; }
		public float matchWidthOrHeight { get; set; }
		public float referencePixelsPerUnit { get; set; } = 100f;
		public Vector2 referenceResolution { get; set; } = new Vector2(800f, 600f);
	}

	/// <summary>Finds UI elements under the pointer; there is no pointer.</summary>
	public class GraphicRaycaster : MonoBehaviour
	{
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	/// <summary>A list of callbacks.</summary>
	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call)
		{
			listeners.Add(call);
		}

		public void Invoke()
		{
			foreach (UnityAction a in listeners.ToArray())
				a();
		}
	}
}
