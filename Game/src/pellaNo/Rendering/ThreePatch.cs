/*
 * Holds fixed-size sprite arrays: nine slots and three slots.
 */
using UnityEngine;

namespace pellaNo.Rendering
{
	public class NinePatch
	{
		public SSpriteInfo[] sprites = new SSpriteInfo[9];
	}

	public class ThreePatch
	{
		public SSpriteInfo[] sprites = new SSpriteInfo[3];
	}
}
