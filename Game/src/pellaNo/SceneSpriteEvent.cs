using UnityEngine;

namespace pellaNo
{
	/// <summary>
	/// A touch on one sprite of a scene object: the sprite's name hash and the touch position.
	/// </summary>
	public class SceneSpriteEvent : gtEvent
	{
		public int spriteTarget;
		public Vector3 Position;

		public SceneSpriteEvent(ESpriteEvent_Type type, GameObject target, int spriteName, Vector3 position) : base(type, target, null)
		{
			this.spriteTarget = spriteName;
			this.Position = position;
		}
	}
}
