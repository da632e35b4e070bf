/*
 * Asks to skip the wait on one quest, identified by questId at field 2, with payloadSecurity at
 * field 1.
 */
namespace AppProtos {
  using scg = global::System.Collections.Generic;
  [global::ProtoBuf.ProtoContractAttribute(Name=@"QuestSkipWaitRequest")]
  [global::System.SerializableAttribute()]
  public class QuestSkipWaitRequest : global::ProtoBuf.IExtensible {
    public QuestSkipWaitRequest() {}
    
    private PayloadSecurity _payloadSecurity;
    /// <summary>
    /// Required with no DefaultValue, so a set value is always written. The field starts as null on
    /// a new request.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PayloadSecurity payloadSecurity {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    
    private int _questId;
    /// <summary>
    /// Only a non-zero questId reaches the wire; an id of 12 encodes as 0x10 0x0C.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int questId {
      get { return _questId; }
      set { _questId = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
