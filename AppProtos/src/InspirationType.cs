/*
 * Carries the display data for one InspirationTypeEnum value as a protobuf-net message. Its type
 * field uses the same enum as InspirationTopic.inspirationType, and the other three fields only
 * describe how the type is shown.
 */
namespace AppProtos
{
  /// <summary>
  /// How one inspiration type is shown: its name, icon and colour.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InspirationType")]
  public partial class InspirationType : global::ProtoBuf.IExtensible
  {
    public InspirationType() {}

    private InspirationTypeEnum _type = InspirationTypeEnum.None;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(InspirationTypeEnum.None)]
    public InspirationTypeEnum type
    {
      get { return _type; }
      set { _type = value; }
    }
    private string _name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// Holds an asset name as text; nothing here resolves or checks it, and empty is the default
    /// that is skipped.
    /// </summary>
    private string _iconAsset = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iconAsset", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string iconAsset
    {
      get { return _iconAsset; }
      set { _iconAsset = value; }
    }
    /// <summary>
    /// A packed colour held in a uint and sent as a varint. Values from 0x10000000 up take five
    /// bytes, and 0 is skipped as the default, so an unset colour reads as 0.
    /// </summary>
    private uint _colorARGB = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"colorARGB", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint colorARGB
    {
      get { return _colorARGB; }
      set { _colorARGB = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
