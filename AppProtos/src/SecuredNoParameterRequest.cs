/*
 * Carries only a payloadSecurity, for calls that take no other arguments. With security null and
 * no extension data, it serializes to an empty message.
 */
namespace AppProtos {
  using scg = global::System.Collections.Generic;
  [global::ProtoBuf.ProtoContractAttribute(Name=@"SecuredNoParameterRequest")]
  [global::System.SerializableAttribute()]
  public class SecuredNoParameterRequest : global::ProtoBuf.IExtensible {
    public SecuredNoParameterRequest() {}
    
    private PayloadSecurity _payloadSecurity;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PayloadSecurity payloadSecurity {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is the only place extra fields can live: undeclared ones read from the wire are stored
    /// here and written back.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
