/*
 * Files a report against another player: the offender's id as a string, the report type and the
 * offending text, plus an optional payloadSecurity. The strings default to empty and are written
 * only when non-empty.
 */
namespace AppProtos {
  using scg = global::System.Collections.Generic;
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReportPlayerRequest")]
  [global::System.SerializableAttribute()]
  public class ReportPlayerRequest : global::ProtoBuf.IExtensible {
    public ReportPlayerRequest() {}
    
    private PayloadSecurity _payloadSecurity;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PayloadSecurity payloadSecurity {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    
    private string _offenderId = "";
    /// <summary>
    /// The offender is identified by a string, unlike the integer quest and item ids in these
    /// messages.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"offenderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string offenderId {
      get { return _offenderId; }
      set { _offenderId = value; }
    }
    
    private global::AppProtos.UserReportTypeEnum _type = global::AppProtos.UserReportTypeEnum.username;
    /// <summary>
    /// username is both the initializer and the DefaultValue, so a username report sends no field 3
    /// and the receiver still sees username. Every other type is written as a varint.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(global::AppProtos.UserReportTypeEnum.username)]
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::AppProtos.UserReportTypeEnum type {
      get { return _type; }
      set { _type = value; }
    }
    
    private string _offendingText = "";
    /// <summary>
    /// Sent as a length-prefixed UTF-8 protobuf string under key 0x22.
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"offendingText", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string offendingText {
      get { return _offendingText; }
      set { _offendingText = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
