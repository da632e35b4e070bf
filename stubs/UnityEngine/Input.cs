// Stand-in for the Unity engine: Input. There is no touch screen, mouse or keyboard: nothing is pressed but the key
// the host presses (PressKey), as a phone's back key, and the finger the host puts on the screen (PutFinger).
namespace UnityEngine
{
	public enum TouchPhase
	{
		Began = 0,
		Moved = 1,
		Ended = 3
	}

	public struct Touch
	{
		public TouchPhase phase { get; set; }
		public Vector2 position { get; set; }
	}

	public static class Input
	{
		public static Vector3 mousePosition
		{
			get { return Vector3.zero; }
		}

		public static int touchCount
		{
			get { return Time.frameCount == touchFrame ? 1 : 0; }
		}

		public static Touch GetTouch(int index)
		{
			return touch;
		}

		static Touch touch;
		static int touchFrame = -1;

		/// <summary>Host API: one finger on the screen in that phase at that point (pixels), reported during the next frame only.</summary>
		public static void PutFinger(TouchPhase phase, Vector2 position)
		{
			touch = new Touch { phase = phase, position = position };
			touchFrame = Time.frameCount + 1;
		}

		static KeyCode pressedKey;
		static int pressedFrame = -1;

		/// <summary>Host API: presses and lets go of the key, so GetKeyUp reports it during the next frame only.</summary>
		public static void PressKey(KeyCode key)
		{
			pressedKey = key;
			pressedFrame = Time.frameCount + 1;
		}

		public static bool GetKeyUp(KeyCode key) { return key == pressedKey && Time.frameCount == pressedFrame; }
		public static bool GetMouseButton(int button) { return false; }
		public static bool GetMouseButtonDown(int button) { return false; }
		public static bool GetMouseButtonUp(int button) { return false; }
	}
}
