/*
 * Answers a quest request with a status and an optional quest, which protobuf-net serializes as
 * fields 1 and 2. The status starts at UNSUCCESSFUL, so success must be assigned explicitly, and
 * it is then written as field 1 with value 0.
 */
namespace AppProtos
{
  /// <summary>
  /// Reply to ManageQuestRequest.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ManageQuestResponse")]
  public partial class ManageQuestResponse : global::ProtoBuf.IExtensible
  {
    public ManageQuestResponse() {}

    private ManageQuestResponse.Status _status = ManageQuestResponse.Status.UNSUCCESSFUL;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ManageQuestResponse.Status.UNSUCCESSFUL)]
    public ManageQuestResponse.Status status
    {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// A non-null quest is written as a nested message under field 2 whatever the status is. A
    /// reader gets null when the field is absent.
    /// </summary>
    private Quest _quest = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"quest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Quest quest
    {
      get { return _quest; }
      set { _quest = value; }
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
