/*
 * Answers a body item request with a status and an optional body item, which protobuf-net reads
 * and writes as fields 1 and 2. A new instance reports SU and holds no item, so a handler
 * reporting failure must set KO, and a reader must check bodyItem for null.
 */
namespace AppProtos
{
  /// <summary>
  /// Reply to ManageBodyItemRequest.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ManageBodyItemResponse")]
  public partial class ManageBodyItemResponse : global::ProtoBuf.IExtensible
  {
    public ManageBodyItemResponse() {}

    private ManageBodyItemResponse.Status _status = ManageBodyItemResponse.Status.SU;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ManageBodyItemResponse.Status.SU)]
    public ManageBodyItemResponse.Status status
    {
      get { return _status; }
      set { _status = value; }
    }
    private BodyItem _bodyItem = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bodyItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BodyItem bodyItem
    {
      get { return _bodyItem; }
      set { _bodyItem = value; }
    }
    /// <summary>
    /// SU (success) is the default that is left off the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Status")]
    public enum Status
    {
      /// <summary>
      /// KO is 0, yet the field starts at SU, so a reply reads as KO only when the sender wrote it.
      /// A zero here is still sent, because it differs from the DefaultValue.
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
