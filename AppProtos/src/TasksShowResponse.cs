/*
 * Answers a show request with a status and three repeated fields that the class never checks
 * against each other. The status is optional with sOk as its DefaultValue, so sOk is left off the
 * wire and a reply lacking field 2 reads back as sOk.
 */
namespace AppProtos
{
  /// <summary>
  /// Rewards of the shown tasks, as parallel lists of types, quantities and contexts.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TasksShowResponse")]
  public partial class TasksShowResponse : global::ProtoBuf.IExtensible
  {
    public TasksShowResponse() {}

    private PayloadSecurity _payloadSecurity = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// Unlike TaskClickBatchResponse.status, this field is optional, so the common sOk reply spends
    /// no bytes on its status. The initializer must stay equal to the DefaultValue, or a skipped
    /// sOk would read back as something else.
    /// </summary>
    private TasksShowResponse.Status _status = TasksShowResponse.Status.sOk;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(TasksShowResponse.Status.sOk)]
    public TasksShowResponse.Status status
    {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// Index i of rewardTypes, rewardQuantities and rewardTypeContexts describes one reward, but
    /// they travel as three separate fields. A reader must check that their lengths match before
    /// pairing them: types [2, 4] with quantities [10] leave the second reward without a quantity.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _rewardTypes = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(3, Name=@"rewardTypes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> rewardTypes
    {
      get { return _rewardTypes; }
    }
    private readonly global::System.Collections.Generic.List<int> _rewardQuantities = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"rewardQuantities", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> rewardQuantities
    {
      get { return _rewardQuantities; }
    }
    private readonly global::System.Collections.Generic.List<string> _rewardTypeContexts = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(5, Name=@"rewardTypeContexts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> rewardTypeContexts
    {
      get { return _rewardTypeContexts; }
    }
    /// <summary>
    /// Values start at 1 with no zero member, which is why the status initializer names sOk rather
    /// than relying on default(Status).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Status")]
    public enum Status
    {
      [global::ProtoBuf.ProtoEnum(Name=@"sOk", Value=1)]
      sOk = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"sNoNext", Value=2)]
      sNoNext = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"sNoPrior", Value=3)]
      sNoPrior = 3
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
