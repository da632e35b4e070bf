/*
 * Returns a status and an optional dialogue for a dialogue request, and protobuf-net writes the
 * status as field 1 and the dialogue as nested field 2. With nothing set, the reply means SU with
 * no dialogue, and the sender transmits that as an empty message of zero bytes.
 */
namespace AppProtos
{
  /// <summary>
  /// Reply to ManageDialogueRequest.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ManageDialogueResponse")]
  public partial class ManageDialogueResponse : global::ProtoBuf.IExtensible
  {
    public ManageDialogueResponse() {}

    private ManageDialogueResponse.Status _status = ManageDialogueResponse.Status.SU;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ManageDialogueResponse.Status.SU)]
    public ManageDialogueResponse.Status status
    {
      get { return _status; }
      set { _status = value; }
    }
    private Dialogue _dialogue = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dialogue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Dialogue dialogue
    {
      get { return _dialogue; }
      set { _dialogue = value; }
    }
    /// <summary>
    /// SU (success) is the default that is left off the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Status")]
    public enum Status
    {
      /// <summary>
      /// KO differs from the DefaultValue, so setting it writes field 1 with value 0, two bytes in
      /// all. A reader sees KO only when those bytes are present.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"KO", Value=0)]
      KO = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"SU", Value=1)]
      SU = 1
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
