// Stand-in for the Unity engine: Canvas, CanvasRenderer and the immediate-mode GUI (nothing is drawn).
namespace UnityEngine
{
	public enum RenderMode
	{
		ScreenSpaceOverlay = 0,
		ScreenSpaceCamera = 1,
		WorldSpace = 2
	}

	public enum TextAnchor
	{
		MiddleCenter = 4
	}

	/// <summary>Root of UI drawing.</summary>
	public sealed class Canvas : Behaviour
	{
		public RenderMode renderMode { get; set; }
		public string sortingLayerName { get; set; } = "Default";
		public int sortingOrder { get; set; }
	}

	/// <summary>Draws a UI element.</summary>
	public sealed class CanvasRenderer : Component
	{
	}

	/// <summary>Lets a UI element say whether a point hits it.</summary>
	public interface ICanvasRaycastFilter
	{
		bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
	}

	public sealed class GUIStyleState
	{
		public Texture2D background { get; set; }
	}

	public sealed class GUIStyle
	{
		public GUIStyleState normal { get; set; } = new GUIStyleState();
	}

	public sealed class GUISkin : ScriptableObject
	{
		public GUIStyle box { get; set; } = new GUIStyle();
	}

	/// <summary>Immediate-mode GUI: draws nothing, no button is ever pressed.</summary>
	public static class GUI
	{
		public static Color backgroundColor { get; set; }
		public static bool Button(Rect position, string text) { return false; }
		public static void Box(Rect position, string text, GUIStyle style) { }
		public static void Label(Rect position, string text) { }
	}

	/// <summary>Immediate-mode GUI layout: draws nothing, no button is ever pressed.</summary>
	public static class GUILayout
	{
		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }
		public static bool Button(string text) { return false; }
		public static void Label(string text) { }
	}
}
