/*
 * Answers a player report with an optional payloadSecurity and a two-value Status.
 */
namespace AppProtos {
  using scg = global::System.Collections.Generic;
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReportPlayerResponse")]
  [global::System.SerializableAttribute()]
  public class ReportPlayerResponse : global::ProtoBuf.IExtensible {
    public ReportPlayerResponse() {}
    
    private PayloadSecurity _payloadSecurity;
    /// <summary>
    /// Optional and null by default, so a reply without security writes nothing for field 1.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PayloadSecurity payloadSecurity {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    
    /// <summary>
    /// The default is Success, so a reply missing its status field reads as Success and only
    /// Failure goes on the wire. Keep the initializer and the DefaultValue equal.
    /// </summary>
    private global::AppProtos.ReportPlayerResponse.Status _status = global::AppProtos.ReportPlayerResponse.Status.Success;
    /// <summary>
    /// Because Success is skipped, a successful reply with no security and no extension data
    /// serializes to zero bytes.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(global::AppProtos.ReportPlayerResponse.Status.Success)]
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::AppProtos.ReportPlayerResponse.Status status {
      get { return _status; }
      set { _status = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Holds fields this contract does not declare, so a reply passed through this type keeps them
    /// when it is written again.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #region Nested types
    /// <summary>
    /// Reading these bytes with another reply's Status would map Failure (2) onto that type's value
    /// 2, such as QuestGoalClaimResponse.Success.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"Status")]
    public enum Status {
            
      [global::ProtoBuf.ProtoEnum(Name=@"Success", Value=1)]
      Success = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Failure", Value=2)]
      Failure = 2
    }
  
    #endregion
  }
  
}
