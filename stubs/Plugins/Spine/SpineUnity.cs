// Stand-in for the Spine runtime's engine side (spine-unity): the skeleton data asset, the components that
// hold a skeleton (SkeletonRenderer, SkeletonAnimation, SkeletonAnimator), sprite attachments and the colour
// helpers. The skeleton is built from the data asset on Awake; nothing is drawn. A placeholder prefab names the
// asset's slots ("skeletonDataAsset = \"Face, Hair\"").
using Spine;
using UnityEngine;

/// <summary>The asset holding a skeleton's data.</summary>
public class SkeletonDataAsset : ScriptableObject
{
	/// <summary>Scale from the authored units to the engine's.</summary>
	public float scale = 0.01f;

	/// <summary>The data read from the asset's file, when there is one.</summary>
	public SkeletonData skeletonData;

	public SkeletonDataAsset()
	{
	}

	/// <summary>A placeholder asset (no art): one slot per comma-separated name, each showing a blank attachment of its name.</summary>
	public SkeletonDataAsset(string slotNames)
	{
		skeletonData = new SkeletonData { name = slotNames, hash = slotNames, defaultSkin = new Skin("default") };
		foreach (string slotName in slotNames.Split(','))
		{
			SlotData slot = new SlotData(slotName.Trim()) { attachmentName = slotName.Trim() };
			skeletonData.defaultSkin.AddAttachment(skeletonData.slots.Count, slot.name, new RegionAttachment(slot.name));
			skeletonData.slots.Add(slot);
		}
	}

	/// <summary>The skeleton data, or null when the asset has none.</summary>
	public SkeletonData GetSkeletonData(bool quiet)
	{
		if (skeletonData == null && !quiet)
		{
			Debug.LogError("Skeleton data asset " + name + " has no skeleton data.");
		}
		return skeletonData;
	}
}

/// <summary>Holds the skeleton built from a data asset.</summary>
public class SkeletonRenderer : MonoBehaviour
{
	public SkeletonDataAsset skeletonDataAsset;
	public Skeleton skeleton;

	public virtual void Awake()
	{
		SkeletonData data = skeletonDataAsset != null ? skeletonDataAsset.GetSkeletonData(false) : null;
		if (data != null)
		{
			skeleton = new Skeleton(data);
		}
	}

	public Skeleton Skeleton
	{
		get { return skeleton; }
	}
}

/// <summary>A skeleton played by Spine animation tracks.</summary>
public class SkeletonAnimation : SkeletonRenderer
{
	public Spine.AnimationState state = new Spine.AnimationState();

	/// <summary>Speed of the animations.</summary>
	public float timeScale = 1f;
}

/// <summary>A skeleton played by the engine's Animator.</summary>
public class SkeletonAnimator : SkeletonRenderer
{
}

/// <summary>Makes region attachments from an engine sprite.</summary>
public class SpriteAttachmentLoader
{
	readonly Sprite sprite;

	public SpriteAttachmentLoader(Sprite sprite, Shader shader)
	{
		this.sprite = sprite;
	}

	/// <summary>A region attachment of the sprite, named and with the path given.</summary>
	public RegionAttachment NewRegionAttachment(Skin skin, string name, string path)
	{
		RegionAttachment attachment = new RegionAttachment(name);
		attachment.Path = path;
		return attachment;
	}
}

/// <summary>Colour helpers and sprite attaching for skeletons.</summary>
public static class SkeletonExtensions
{
	public static void SetColor(this Slot slot, Color color)
	{
		slot.R = color.r;
		slot.G = color.g;
		slot.B = color.b;
		slot.A = color.a;
	}

	public static void SetColor(this RegionAttachment attachment, Color color)
	{
		attachment.R = color.r;
		attachment.G = color.g;
		attachment.B = color.b;
		attachment.A = color.a;
	}

	/// <summary>Shows the sprite in the named slot as a region attachment and returns it (null when there is no such slot).</summary>
	public static RegionAttachment AttachUnitySprite(this Skeleton skeleton, string slotName, Sprite sprite, string shaderName)
	{
		int index = skeleton.data.FindSlotIndex(slotName);
		if (index < 0)
		{
			return null;
		}
		RegionAttachment attachment = new SpriteAttachmentLoader(sprite, Shader.Find(shaderName)).NewRegionAttachment(null, sprite.name, sprite.name);
		skeleton.slots[index].Attachment = attachment;
		return attachment;
	}
}
