/*
 * Links a SlotName to a SlotColor by their ids, with its own id in field 1, as a protobuf-net
 * message of three optional uint varints. The class holds the ids only; it does not load or check
 * the records they point to.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace AppProtos
{
	[Serializable, ProtoContract(Name = @"SlotNameToColor")]
	public partial class SlotNameToColor : IExtensible
	{
		private uint _slotNameToColorId;
		private uint _slotColorId;
		private uint _slotNameId;

		public SlotNameToColor() { }

		[DefaultValue(default(uint))]
		[ProtoMember(1, IsRequired = false, Name = @"slotNameToColorId", DataFormat = DataFormat.TwosComplement)]
		public uint slotNameToColorId
		{
			get { return _slotNameToColorId; }
			set { _slotNameToColorId = value; }
		}

		/// <summary>
		/// Tag 2 carries the color id and tag 3 the name id, the reverse of their order in the
		/// class name. Swapping the tags would misread stored data.
		/// </summary>
		[DefaultValue(default(uint))]
		[ProtoMember(2, IsRequired = false, Name = @"slotColorId", DataFormat = DataFormat.TwosComplement)]
		public uint slotColorId
		{
			get { return _slotColorId; }
			set { _slotColorId = value; }
		}

		[DefaultValue(default(uint))]
		[ProtoMember(3, IsRequired = false, Name = @"slotNameId", DataFormat = DataFormat.TwosComplement)]
		public uint slotNameId
		{
			get { return _slotNameId; }
			set { _slotNameId = value; }
		}

		#region IExtensible

		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
		#endregion

	}
}
