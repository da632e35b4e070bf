/*
 * Attaches an inspiration type to a song title word id as a two-field protobuf-net message.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace AppProtos
{
  [Serializable, ProtoContract(Name = @"SongTitleInspiration")]
  public partial class SongTitleInspiration : IExtensible
  {
    /// <summary>
    /// A word id of 0 is the default and is not encoded, so it decodes the same as a missing id.
    /// </summary>
    private uint _songTitleWordId;
    /// <summary>
    /// Starts at InspirationTypeEnum.None, matching the [DefaultValue]. A value of None is omitted
    /// on the wire and restored by the initializer on decode.
    /// </summary>
    private InspirationTypeEnum _inspirationType = InspirationTypeEnum.None;

    public SongTitleInspiration() { }

    [DefaultValue(default(uint))]
    [ProtoMember(1, IsRequired = false, Name = @"songTitleWordId", DataFormat = DataFormat.TwosComplement)]
    public uint songTitleWordId
    {
        get { return _songTitleWordId; }
        set { _songTitleWordId = value; }
    }

    [DefaultValue(InspirationTypeEnum.None)]
    [ProtoMember(2, IsRequired = false, Name = @"inspirationType", DataFormat = DataFormat.TwosComplement)]
    public InspirationTypeEnum inspirationType
    {
        get { return _inspirationType; }
        set { _inspirationType = value; }
    }

    #region IExtensible

    private IExtension extensionObject;
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    #endregion
  }
}
