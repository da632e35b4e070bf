// Stand-in for the Spine runtime (spine-csharp, namespace Spine): skeleton data, skeletons, slots, skins and
// region attachments as plain data. Skins really hold attachments by slot and name, and setting a skin or
// the setup pose really puts attachments into the slots. Nothing is drawn or animated.
using System.Collections.Generic;

namespace Spine
{
	/// <summary>Something shown in a slot.</summary>
	public abstract class Attachment
	{
		public Attachment(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }
	}

	/// <summary>A textured quad in a slot, placed by position, rotation and scale.</summary>
	public class RegionAttachment : Attachment
	{
		public float X, Y, Rotation, ScaleX = 1f, ScaleY = 1f;
		public float R = 1f, G = 1f, B = 1f, A = 1f;
		public string Path;

		public RegionAttachment(string name) : base(name)
		{
		}

		/// <summary>Works the quad's corners out from position, rotation and scale (nothing is drawn here).</summary>
		public void UpdateOffset()
		{
		}
	}

	/// <summary>The setup values of a slot.</summary>
	public class SlotData
	{
		public string name;

		/// <summary>The attachment the slot shows in the setup pose.</summary>
		public string attachmentName;

		public SlotData(string name)
		{
			this.name = name;
		}

		public string Name
		{
			get { return name; }
		}

		public string AttachmentName
		{
			get { return attachmentName; }
			set { attachmentName = value; }
		}
	}

	/// <summary>A set of attachments by slot index and name.</summary>
	public class Skin
	{
		public string name;
		readonly Dictionary<KeyValuePair<int, string>, Attachment> attachments = new Dictionary<KeyValuePair<int, string>, Attachment>();

		public Skin(string name)
		{
			this.name = name;
		}

		public string Name
		{
			get { return name; }
		}

		public void AddAttachment(int slotIndex, string name, Attachment attachment)
		{
			attachments[new KeyValuePair<int, string>(slotIndex, name)] = attachment;
		}

		public void RemoveAttachment(int slotIndex, string name)
		{
			attachments.Remove(new KeyValuePair<int, string>(slotIndex, name));
		}

		/// <summary>The attachment, or null.</summary>
		public Attachment GetAttachment(int slotIndex, string name)
		{
			Attachment attachment;
			attachments.TryGetValue(new KeyValuePair<int, string>(slotIndex, name), out attachment);
			return attachment;
		}

		/// <summary>Adds every attachment of the slot to the list.</summary>
		public void FindAttachmentsForSlot(int slotIndex, List<Attachment> list)
		{
			foreach (KeyValuePair<KeyValuePair<int, string>, Attachment> pair in attachments)
			{
				if (pair.Key.Key == slotIndex)
				{
					list.Add(pair.Value);
				}
			}
		}

		/// <summary>Shows this skin's attachments in the skeleton's slots that show the old skin's attachment of the same name.</summary>
		public void AttachAll(Skeleton skeleton, Skin oldSkin)
		{
			foreach (KeyValuePair<KeyValuePair<int, string>, Attachment> pair in oldSkin.attachments)
			{
				Slot slot = skeleton.slots[pair.Key.Key];
				if (slot.Attachment == pair.Value)
				{
					Attachment attachment = GetAttachment(pair.Key.Key, pair.Key.Value);
					if (attachment != null)
					{
						slot.Attachment = attachment;
					}
				}
			}
		}
	}

	/// <summary>The setup data of a skeleton: slots and skins.</summary>
	public class SkeletonData
	{
		public string name;
		public string hash = string.Empty;
		public List<SlotData> slots = new List<SlotData>();
		public Skin defaultSkin;

		public string Hash
		{
			get { return hash; }
		}

		public List<SlotData> Slots
		{
			get { return slots; }
		}

		public Skin DefaultSkin
		{
			get { return defaultSkin; }
		}

		/// <summary>The slot's index, or -1.</summary>
		public int FindSlotIndex(string slotName)
		{
			return slots.FindIndex(s => s.name == slotName);
		}

		/// <summary>The slot's data, or null.</summary>
		public SlotData FindSlot(string slotName)
		{
			return slots.Find(s => s.name == slotName);
		}
	}

	/// <summary>A slot of a skeleton instance: its colour and the attachment it shows.</summary>
	public class Slot
	{
		public float R = 1f, G = 1f, B = 1f, A = 1f;

		public Slot(SlotData data)
		{
			Data = data;
		}

		public SlotData Data { get; private set; }

		public Attachment Attachment { get; set; }
	}

	/// <summary>An instance of skeleton data with its own slots and skin.</summary>
	public class Skeleton
	{
		public SkeletonData data;
		public List<Slot> slots = new List<Slot>();
		public Skin skin;
		public bool flipX;

		public Skeleton(SkeletonData data)
		{
			this.data = data;
			foreach (SlotData slotData in data.slots)
			{
				slots.Add(new Slot(slotData));
			}
			SetSlotsToSetupPose();
		}

		public SkeletonData Data
		{
			get { return data; }
		}

		/// <summary>The attachment from the skin, or else the default skin; null when neither has it.</summary>
		public Attachment GetAttachment(int slotIndex, string attachmentName)
		{
			Attachment attachment = skin != null ? skin.GetAttachment(slotIndex, attachmentName) : null;
			if (attachment == null && data.defaultSkin != null)
			{
				attachment = data.defaultSkin.GetAttachment(slotIndex, attachmentName);
			}
			return attachment;
		}

		/// <summary>Changes the skin; slots showing the old skin's attachments show the new ones of the same name.</summary>
		public void SetSkin(Skin newSkin)
		{
			if (newSkin != null && skin != null)
			{
				newSkin.AttachAll(this, skin);
			}
			skin = newSkin;
		}

		/// <summary>Shows the named attachment in the named slot (null clears it).</summary>
		public void SetAttachment(string slotName, string attachmentName)
		{
			int index = data.FindSlotIndex(slotName);
			if (index >= 0)
			{
				slots[index].Attachment = attachmentName != null ? GetAttachment(index, attachmentName) : null;
			}
		}

		/// <summary>Puts every slot back to its setup colour and attachment.</summary>
		public void SetSlotsToSetupPose()
		{
			for (int i = 0; i < slots.Count; i++)
			{
				Slot slot = slots[i];
				slot.R = slot.G = slot.B = slot.A = 1f;
				slot.Attachment = slot.Data.attachmentName != null ? GetAttachment(i, slot.Data.attachmentName) : null;
			}
		}

		/// <summary>Puts the bones back to the setup pose (no bones are kept here).</summary>
		public void SetBonesToSetupPose()
		{
		}
	}

	/// <summary>The animation tracks of a skeleton (nothing is animated here).</summary>
	public class AnimationState
	{
		/// <summary>Plays the animation on the track at once.</summary>
		public void SetAnimation(int trackIndex, string animationName, bool loop)
		{
		}

		/// <summary>Queues the animation on the track after the current one.</summary>
		public void AddAnimation(int trackIndex, string animationName, bool loop, float delay)
		{
		}
	}
}
