/*
 * Asks to claim one goal inside a quest, naming the quest and the goal by integer at fields 2 and
 * 3, with an optional payloadSecurity. A default-constructed request has null security and zero
 * for both ids, so it serializes to no bytes beyond any kept extension data.
 */
namespace AppProtos {
  using scg = global::System.Collections.Generic;
  [global::ProtoBuf.ProtoContractAttribute(Name=@"QuestGoalClaimRequest")]
  [global::System.SerializableAttribute()]
  public class QuestGoalClaimRequest : global::ProtoBuf.IExtensible {
    public QuestGoalClaimRequest() {}
    
    private PayloadSecurity _payloadSecurity;
    /// <summary>
    /// This field is optional here, unlike in QuestCompleteRequest, so a null value is simply left
    /// out.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PayloadSecurity payloadSecurity {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    
    private int _questId;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int questId {
      get { return _questId; }
      set { _questId = value; }
    }
    
    private int _goalId;
    /// <summary>
    /// A goalId of 0 is skipped when writing and reads back as 0. The receiver therefore cannot
    /// tell a missing field from an explicit zero.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"goalId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int goalId {
      get { return _goalId; }
      set { _goalId = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
