/*
 * Carries a quest-completion request as a protobuf-net message: a payloadSecurity sub-message at
 * field 1, the quest number at field 2 and a context string at field 3. Fields read from the wire
 * that this contract does not declare are kept in extensionObject, so they are written out again
 * on re-serialization.
 */
namespace AppProtos {
  using scg = global::System.Collections.Generic;
  [global::ProtoBuf.ProtoContractAttribute(Name=@"QuestCompleteRequest")]
  [global::System.SerializableAttribute()]
  public class QuestCompleteRequest : global::ProtoBuf.IExtensible {
    public QuestCompleteRequest() {}
    
    private PayloadSecurity _payloadSecurity;
    /// <summary>
    /// IsRequired with no DefaultValue means a set value is always written. This differs from
    /// QuestGoalClaimRequest, where the same field is optional.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PayloadSecurity payloadSecurity {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    
    private int _questId;
    /// <summary>
    /// Zero matches the DefaultValue and is left off the wire. A questId of 5 encodes as 0x10 0x05,
    /// and a negative id costs ten bytes under TwosComplement.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int questId {
      get { return _questId; }
      set { _questId = value; }
    }
    
    private string _questContext = "";
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"questContext", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string questContext {
      get { return _questContext; }
      set { _questContext = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
