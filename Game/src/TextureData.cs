using UnityEngine;

/// <summary>
/// A downloaded item texture ready for a spine slot: the slot name, its sprite and the offset
/// from the slot's origin (from AppProtos.Texture).
/// </summary>
public class TextureData
{
	public string slot;
	public Sprite Sprite;
	public float offsetX;
	public float offsetY;
}
