/*
 * Sends a quest with a GET or PUT operation through protobuf-net, using field 1 for the operation
 * and field 2 for the quest. A zero-byte payload deserializes to GET with a null quest.
 */
namespace AppProtos
{
  /// <summary>
  /// Admin request that gets or puts a quest.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ManageQuestRequest")]
  public partial class ManageQuestRequest : global::ProtoBuf.IExtensible
  {
    public ManageQuestRequest() {}

    /// <summary>
    /// GET matches the DefaultValue and is omitted when written, so a reader cannot tell an
    /// explicit GET from an unset field. PUT is written as 2.
    /// </summary>
    private ManageQuestRequest.Operation _operation = ManageQuestRequest.Operation.GET;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"operation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ManageQuestRequest.Operation.GET)]
    public ManageQuestRequest.Operation operation
    {
      get { return _operation; }
      set { _operation = value; }
    }
    private Quest _quest = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"quest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Quest quest
    {
      get { return _quest; }
      set { _quest = value; }
    }
    [global::ProtoBuf.ProtoContract(Name=@"Operation")]
    public enum Operation
    {
      [global::ProtoBuf.ProtoEnum(Name=@"GET", Value=1)]
      GET = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"PUT", Value=2)]
      PUT = 2
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
