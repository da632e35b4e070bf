/*
 * Maps a slot color id to a color stored as a signed 32-bit integer, encoded by protobuf-net as
 * two optional varint fields.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace AppProtos
{
  [Serializable, ProtoContract(Name = @"SlotColor")]
  public partial class SlotColor : IExtensible
  {
    private uint _slotColorId;
    /// <summary>
    /// Encoded as TwosComplement, so any negative value, such as -1, takes ten bytes on the wire.
    /// Small positive values take one or two bytes.
    /// </summary>
    private int _colorInt;

    public SlotColor() { }

    [DefaultValue(default(uint))]
    [ProtoMember(1, IsRequired = false, Name = @"slotColorId", DataFormat = DataFormat.TwosComplement)]
    public uint slotColorId
    {
        get { return _slotColorId; }
        set { _slotColorId = value; }
    }

    [DefaultValue(default(int))]
    [ProtoMember(2, IsRequired = false, Name = @"colorInt", DataFormat = DataFormat.TwosComplement)]
    public int colorInt
    {
        get { return _colorInt; }
        set { _colorInt = value; }
    }

    #region IExtensible

    private IExtension extensionObject;
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    #endregion
  }
}
