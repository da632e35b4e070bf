using System;

using UnityEngine;

namespace pellaNo.Manager
{
	/// <summary>
	/// Settings of one texture atlas, set on the game manager: its name, size and pixel format,
	/// and its data files (blta2x for high-resolution screens).
	/// </summary>
	[Serializable]
	public class TextureAtlasInfo
	{
		public string atlasName;
		public Vector2 size;
		public AtlasManager.blPixelFormat pixelFormat = AtlasManager.blPixelFormat.RGBA_8888;
		public TextAsset blta;
		public TextAsset blta2x;
	}
}
