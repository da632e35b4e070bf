/*
 * Answers a parameterless secured call with a required payloadSecurity and a required status of
 * Success or ProtoResponseMappingError.
 */
namespace AppProtos {
  using scg = global::System.Collections.Generic;
  [global::ProtoBuf.ProtoContractAttribute(Name=@"SecuredNoParameterResponse")]
  [global::System.SerializableAttribute()]
  public class SecuredNoParameterResponse : global::ProtoBuf.IExtensible {
    public SecuredNoParameterResponse() {}
    
    private PayloadSecurity _payloadSecurity;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PayloadSecurity payloadSecurity {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    
    /// <summary>
    /// There is no initializer, so status starts at 0, which matches neither member. Since
    /// IsRequired writes the field every time, set Success (1) or ProtoResponseMappingError (2)
    /// before serializing.
    /// </summary>
    private global::AppProtos.SecuredNoParameterResponse.Status _status;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::AppProtos.SecuredNoParameterResponse.Status status {
      get { return _status; }
      set { _status = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #region Nested types
    [global::ProtoBuf.ProtoContractAttribute(Name=@"Status")]
    public enum Status {
            
      [global::ProtoBuf.ProtoEnum(Name=@"Success", Value=1)]
      Success = 1,
            
      /// <summary>
      /// In QuestGoalClaimResponse, 1 is ProtoResponseMappingError and 2 is Success; the two codes
      /// here run the other way.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"ProtoResponseMappingError", Value=2)]
      ProtoResponseMappingError = 2
    }
  
    #endregion
  }
  
}
