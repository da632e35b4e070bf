/*
 * Carries a GET or PUT operation and an optional npc, which protobuf-net serializes as fields 1
 * and 2. Here the default operation is GET, so a message with no operation field is read as GET.
 */
namespace AppProtos
{
  /// <summary>
  /// Admin request that gets or puts an npc.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ManageNpcRequest")]
  public partial class ManageNpcRequest : global::ProtoBuf.IExtensible
  {
    public ManageNpcRequest() {}

    /// <summary>
    /// GET equals the DefaultValue and is dropped on write. PUT goes out as the tag 8 followed by
    /// the value 2.
    /// </summary>
    private ManageNpcRequest.Operation _operation = ManageNpcRequest.Operation.GET;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"operation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ManageNpcRequest.Operation.GET)]
    public ManageNpcRequest.Operation operation
    {
      get { return _operation; }
      set { _operation = value; }
    }
    private Npc _npc = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"npc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Npc npc
    {
      get { return _npc; }
      set { _npc = value; }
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
