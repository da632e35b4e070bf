/*
 * Reports the outcome of an npc request as a status plus an optional npc, which protobuf-net maps
 * to fields 1 and 2. A new instance starts as UNSUCCESSFUL, so a handler has to set SUCCESSFUL
 * before sending for the client to see success.
 */
namespace AppProtos
{
  /// <summary>
  /// Reply to ManageNpcRequest.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ManageNpcResponse")]
  public partial class ManageNpcResponse : global::ProtoBuf.IExtensible
  {
    public ManageNpcResponse() {}

    private ManageNpcResponse.Status _status = ManageNpcResponse.Status.UNSUCCESSFUL;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ManageNpcResponse.Status.UNSUCCESSFUL)]
    public ManageNpcResponse.Status status
    {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// Stays null unless the sender set it. Reading a message that lacks field 2 does not create an
    /// empty Npc.
    /// </summary>
    private Npc _npc = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"npc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Npc npc
    {
      get { return _npc; }
      set { _npc = value; }
    }
    /// <summary>
    /// SUCCESSFUL is 0 on the wire; UNSUCCESSFUL (1) is the default that is left off.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Status")]
    public enum Status
    {
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESSFUL", Value=0)]
      SUCCESSFUL = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"UNSUCCESSFUL", Value=1)]
      UNSUCCESSFUL = 1
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
