/*
 * Returns the outcome of a goal claim with the same layout as QuestCompleteResponse:
 * payloadSecurity at 1, status at 2, the ItemAwarded list at 3 and the LevelAward list at 4. Its
 * Status numbering differs, and its default is an error rather than Success. Because of this,
 * bytes of one response type cannot be read as the other.
 */
namespace AppProtos {
  using scg = global::System.Collections.Generic;
  [global::ProtoBuf.ProtoContractAttribute(Name=@"QuestGoalClaimResponse")]
  [global::System.SerializableAttribute()]
  public class QuestGoalClaimResponse : global::ProtoBuf.IExtensible {
    public QuestGoalClaimResponse() {}
    
    private PayloadSecurity _payloadSecurity;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PayloadSecurity payloadSecurity {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    
    /// <summary>
    /// ProtoResponseMappingError is both the initializer and the DefaultValue, so a reply with no
    /// field 2 reads as that error. Success (2) must therefore be written explicitly, as 0x10 0x02.
    /// Example: a QuestCompleteResponse carrying Success sends no status at all, and the same bytes
    /// parsed here give ProtoResponseMappingError.
    /// </summary>
    private global::AppProtos.QuestGoalClaimResponse.Status _status = global::AppProtos.QuestGoalClaimResponse.Status.ProtoResponseMappingError;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(global::AppProtos.QuestGoalClaimResponse.Status.ProtoResponseMappingError)]
    public global::AppProtos.QuestGoalClaimResponse.Status status {
      get { return _status; }
      set { _status = value; }
    }

    /// <summary>
    /// Filled by appending through the getter. The list is created once per instance and stays
    /// empty when no field-3 entries arrive.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::AppProtos.ItemAwarded> _awards = new global::System.Collections.Generic.List<global::AppProtos.ItemAwarded>();
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"awards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::AppProtos.ItemAwarded> awards {
      get { return _awards; }
    }
  
    private readonly global::System.Collections.Generic.List<global::AppProtos.LevelAward> _levelAwards = new global::System.Collections.Generic.List<global::AppProtos.LevelAward>();
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"levelAwards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::AppProtos.LevelAward> levelAwards {
      get { return _levelAwards; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #region Nested types
    [global::ProtoBuf.ProtoContractAttribute(Name=@"Status")]
    public enum Status {
            
      /// <summary>
      /// Value 1 is the fallback for an absent status here, not a success code.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"ProtoResponseMappingError", Value=1)]
      ProtoResponseMappingError = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Success", Value=2)]
      Success = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RequirementsNotMet", Value=3)]
      RequirementsNotMet = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"AlreadyClaimed", Value=4)]
      AlreadyClaimed = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UserDoesNotHaveThisQuest", Value=5)]
      UserDoesNotHaveThisQuest = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"QuestExpired", Value=6)]
      QuestExpired = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"QuestNotStartedYet", Value=7)]
      QuestNotStartedYet = 7
    }
  
    #endregion
  }
  
}
