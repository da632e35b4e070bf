/*
 * Pairs an operation with an optional dialogue for protobuf-net, which maps the operation to field
 * 1 and the dialogue to field 2. An instance made by the parameterless constructor reads as CREATE
 * with no dialogue.
 */
namespace AppProtos
{
  /// <summary>
  /// Admin request that creates or reads a dialogue.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ManageDialogueRequest")]
  public partial class ManageDialogueRequest : global::ProtoBuf.IExtensible
  {
    public ManageDialogueRequest() {}

    private ManageDialogueRequest.Operation _operation = ManageDialogueRequest.Operation.CREATE;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"operation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ManageDialogueRequest.Operation.CREATE)]
    public ManageDialogueRequest.Operation operation
    {
      get { return _operation; }
      set { _operation = value; }
    }
    /// <summary>
    /// A null dialogue is not written, and a request read without field 2 leaves this null, so
    /// handlers must check it under both CREATE and READ.
    /// </summary>
    private Dialogue _dialogue = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dialogue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Dialogue dialogue
    {
      get { return _dialogue; }
      set { _dialogue = value; }
    }
    [global::ProtoBuf.ProtoContract(Name=@"Operation")]
    public enum Operation
    {
      [global::ProtoBuf.ProtoEnum(Name=@"CREATE", Value=1)]
      CREATE = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"READ", Value=2)]
      READ = 2
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
