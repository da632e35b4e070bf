/*
 * Holds the server's answer to a quest completion: an optional payloadSecurity, a status that
 * defaults to Success, and two repeated reward lists. The lists have only getters, so protobuf-net
 * fills them by appending to the instances created here, which means they are never null.
 */
namespace AppProtos {
  using scg = global::System.Collections.Generic;
  /// <summary>
  /// Reply to QuestCompleteRequest. Status numbers differ between response types: 1 is
  /// Success here and in QuestSkipWaitResponse, but not in every reply. Compare against this
  /// nested enum, never against raw integers.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name=@"QuestCompleteResponse")]
  [global::System.SerializableAttribute()]
  public class QuestCompleteResponse : global::ProtoBuf.IExtensible {
    public QuestCompleteResponse() {}
    
    private PayloadSecurity _payloadSecurity;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PayloadSecurity payloadSecurity {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    
    /// <summary>
    /// The initializer and the DefaultValue are both Success, so Success is not written and a reply
    /// without field 2 reads as Success. Only FailedBadTime or FailedNotVerified reach the wire, as
    /// 0x10 0x02 or 0x10 0x03.
    /// </summary>
    private global::AppProtos.QuestCompleteResponse.Status _status = global::AppProtos.QuestCompleteResponse.Status.Success;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(global::AppProtos.QuestCompleteResponse.Status.Success)]
    public global::AppProtos.QuestCompleteResponse.Status status {
      get { return _status; }
      set { _status = value; }
    }

    /// <summary>
    /// Each ItemAwarded is written as its own field-3 entry, and an empty list writes nothing.
    /// Deserializing into an instance that already holds items appends to them rather than
    /// replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::AppProtos.ItemAwarded> _awards = new global::System.Collections.Generic.List<global::AppProtos.ItemAwarded>();
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"awards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::AppProtos.ItemAwarded> awards {
      get { return _awards; }
    }
  
    /// <summary>
    /// Follows the same pattern as awards, under field 4, with LevelAward entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::AppProtos.LevelAward> _levelAwards = new global::System.Collections.Generic.List<global::AppProtos.LevelAward>();
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"levelAwards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::AppProtos.LevelAward> levelAwards {
      get { return _levelAwards; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// With createIfMissing true, the store for undeclared fields is built on first use. With
    /// false, the call returns null when nothing was kept.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #region Nested types
    [global::ProtoBuf.ProtoContractAttribute(Name=@"Status")]
    public enum Status {
            
      [global::ProtoBuf.ProtoEnum(Name=@"Success", Value=1)]
      Success = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FailedBadTime", Value=2)]
      FailedBadTime = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FailedNotVerified", Value=3)]
      FailedNotVerified = 3
    }
  
    #endregion
  }
  
}
