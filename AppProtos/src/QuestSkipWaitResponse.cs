/*
 * Reports the result of a quest wait skip: a required payloadSecurity, a required status and the
 * resulting hard-currency balance. The status codes after Success are specific to this reply.
 */
namespace AppProtos {
  using scg = global::System.Collections.Generic;
  [global::ProtoBuf.ProtoContractAttribute(Name=@"QuestSkipWaitResponse")]
  [global::System.SerializableAttribute()]
  public class QuestSkipWaitResponse : global::ProtoBuf.IExtensible {
    public QuestSkipWaitResponse() {}
    
    private PayloadSecurity _payloadSecurity;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PayloadSecurity payloadSecurity {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    
    /// <summary>
    /// There is no initializer, so a new instance holds 0, which is none of the Status members.
    /// Because IsRequired writes the field on every message, assign one of the members before
    /// serializing.
    /// </summary>
    private global::AppProtos.QuestSkipWaitResponse.Status _status;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::AppProtos.QuestSkipWaitResponse.Status status {
      get { return _status; }
      set { _status = value; }
    }
    
    /// <summary>
    /// Signed and TwosComplement: a balance of 250 encodes as 0x18 0xFA 0x01. A zero balance is
    /// omitted and reads back as 0, and a negative balance takes ten bytes.
    /// </summary>
    private int _balanceHardCurrency = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"balanceHardCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int balanceHardCurrency {
      get { return _balanceHardCurrency; }
      set { _balanceHardCurrency = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #region Nested types
    [global::ProtoBuf.ProtoContractAttribute(Name=@"Status")]
    public enum Status {
            
      [global::ProtoBuf.ProtoEnum(Name=@"Success", Value=1)]
      Success = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ProtoResponseMappingError", Value=2)]
      ProtoResponseMappingError = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"InsufficientFunds", Value=3)]
      InsufficientFunds = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"InvalidQuestId", Value=4)]
      InvalidQuestId = 4
    }
  
    #endregion
  }
  
}
