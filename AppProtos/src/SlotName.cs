/*
 * Names a slot and ties it to an item category id through a protobuf-net message with fields 1 to
 * 3. Zero ids and an empty name are left out when encoding and come back as the same defaults when
 * decoding.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace AppProtos
{
  [Serializable, ProtoContract(Name = @"SlotName")]
  public partial class SlotName : IExtensible
  {
    private uint _slotNameId;
    /// <summary>
    /// Tag 2, not the property name, identifies this field on the wire, so renaming the property
    /// keeps existing encoded data readable.
    /// </summary>
    private string _slotName = "";
    private uint _itemCategoryId;

    public SlotName() { }

    [DefaultValue(default(uint))]
    [ProtoMember(1, IsRequired = false, Name = @"slotNameId", DataFormat = DataFormat.TwosComplement)]
    public uint slotNameId
    {
        get { return _slotNameId; }
        set { _slotNameId = value; }
    }

    [DefaultValue("")]
    [ProtoMember(2, IsRequired = false, Name = @"slotName", DataFormat = DataFormat.Default)]
    public string slotName
    {
        get { return _slotName; }
        set { _slotName = value; }
    }

    [DefaultValue(default(uint))]
    [ProtoMember(3, IsRequired = false, Name = @"itemCategoryId", DataFormat = DataFormat.TwosComplement)]
    public uint itemCategoryId
    {
        get { return _itemCategoryId; }
        set { _itemCategoryId = value; }
    }

    #region IExtensible

    private IExtension extensionObject;
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    #endregion
  }
}
