using UnityEngine;

namespace pellaNo
{
	/// <summary>
	/// A touch on an object, with the touch's screen position.
	/// </summary>
	public class gtTouchEvent : gtEvent
	{
		public Vector3 Position;

		public gtTouchEvent(ETouchEvent_Type type, Vector3 position, GameObject target) : base(type, target, null)
		{
			this.Position = position;
		}
	}
}
