using UnityEngine;

namespace pellaNo
{
	/// <summary>
	/// Progress or end of a tween, with how far it has got (0 to 1).
	/// </summary>
	public class gtTweenEvent : gtEvent
	{
		public float Progress;

		public gtTweenEvent(ETweenEvent_Type type, GameObject target, float progress) : base(type, target, null)
		{
			this.Progress = progress;
		}
	}
}
