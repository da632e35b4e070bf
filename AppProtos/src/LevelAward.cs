/*
 * Ties a level number to a list of ItemAwarded entries as a protobuf-net message.
 */
namespace AppProtos
{
  /// <summary>
  /// Items handed out on reaching a level.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LevelAward")]
  public partial class LevelAward : global::ProtoBuf.IExtensible
  {
    public LevelAward() {}

    /// <summary>
    /// Level 0 is the default and is skipped, so it reads back as 0 when tag 1 is absent.
    /// </summary>
    private int _level = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// A readonly list filled in place. An award list sent empty and one not sent both read back as
    /// an empty list, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemAwarded> _awards = new global::System.Collections.Generic.List<ItemAwarded>();
    [global::ProtoBuf.ProtoMember(2, Name=@"awards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemAwarded> awards
    {
      get { return _awards; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
