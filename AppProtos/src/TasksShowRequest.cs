/*
 * Sends a list of task ids and a list of context strings as a protobuf-net request, with an
 * optional payloadSecurity message that is written only when set.
 */
namespace AppProtos
{
  /// <summary>
  /// Asks the server for the rewards of the tasks the client is about to show.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TasksShowRequest")]
  public partial class TasksShowRequest : global::ProtoBuf.IExtensible
  {
    public TasksShowRequest() {}

    private PayloadSecurity _payloadSecurity = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// A repeated, unpacked int field: each id is written as its own entry in list order, and
    /// duplicates are kept.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _taskIds = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"taskIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> taskIds
    {
      get { return _taskIds; }
    }
    /// <summary>
    /// Field 3 is a separate repeated string field. The class keeps no link between taskContexts
    /// and taskIds, so any pairing by index, and equal lengths, must be kept by the code that fills
    /// them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _taskContexts = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(3, Name=@"taskContexts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> taskContexts
    {
      get { return _taskContexts; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
