/*
 * Carries task ids as a protobuf-net request, with an optional payloadSecurity message that is
 * written only when it is set.
 */
namespace AppProtos
{
  /// <summary>
  /// The task clicks the client has gathered since its last batch, one id per click.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TaskClickBatchRequest")]
  public partial class TaskClickBatchRequest : global::ProtoBuf.IExtensible
  {
    public TaskClickBatchRequest() {}

    private PayloadSecurity _payloadSecurity = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// Repeated and unpacked, so each click is its own tag-plus-varint entry and order and
    /// duplicates are kept: clicking task 7 three times gives [7, 7, 7], six bytes on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _taskIds = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"taskIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> taskIds
    {
      get { return _taskIds; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
