using System;
using System.Collections.Generic;

/// <summary>
/// Editor copy of a body item's texture bundle (AppProtos.TextureBundle) on BodyItemData.
/// </summary>
[Serializable]
public class TextureBundleData
{
	public string imageUrl;
	public int version;
	public List<TextureData> textures = new List<TextureData>();
}
