/*
 * Describes one topic as a protobuf-net message of three optional fields. Each field is left off
 * the wire while at its default and restored to that default when absent.
 */
namespace AppProtos
{
  /// <summary>
  /// A song-title inspiration topic of one inspiration type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InspirationTopic")]
  public partial class InspirationTopic : global::ProtoBuf.IExtensible
  {
    public InspirationTopic() {}

    /// <summary>
    /// The uint is written as a varint. An id of 0 is the default, so a topic with id 0 sends no
    /// tag 1 and reads the same as one with no id.
    /// </summary>
    private uint _id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Starts at InspirationTypeEnum.None, which is also the skipped default, so an unset type
    /// reads back as None.
    /// </summary>
    private InspirationTypeEnum _inspirationType = InspirationTypeEnum.None;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"inspirationType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(InspirationTypeEnum.None)]
    public InspirationTypeEnum inspirationType
    {
      get { return _inspirationType; }
      set { _inspirationType = value; }
    }
    private string _displayName = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"displayName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string displayName
    {
      get { return _displayName; }
      set { _displayName = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
