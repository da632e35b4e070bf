/*
 * Scalar helpers for easing curves on t in [0,1] and for linear interpolation. EaseInEaseOut is
 * 3t²-2t³, so t = 0.5 gives 0.5.
 */
namespace pellaNo.Utilities {
	using UnityEngine;

	public static class gtMath {

		//------------------------------------------------------------------------------------------
		// Pi Math Constants
		public const float PI = 3.141592f;

		public static float EaseOut( float t ) {
			return 1 - (1-t)*(1-t)*(1-t);
		}

		public static float EaseIn (float t) {
			return t*t*t;
		}

		public static float EaseInEaseOut (float t) {
			float t2 = t*t;
			float t3 = t2*t;
			return -2 * t3 + 3 * t2;
		}

		/// <summary>
		/// Truncates toward zero, so -1.5 gives -1, not -2.
		/// </summary>
		public static int FloatFloor(float n) {
			return (int)n;
		}

		public static float Lerp(float a, float b, float t) {
			return a + t * (b-a);
		}

		/// <summary>
		/// Returns infinity or NaN when a equals b.
		/// </summary>
		public static float InvLerp(float a, float b, float t) {
			return (t-a)/(b-a);
		}
	}
}
