/*
 * Defines a two-field refresh request for protobuf-net: an optional PayloadSecurity under tag 1
 * and a gameVersion string under tag 2.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace AppProtos {
  #region Messages

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserRefreshRequest")]
  public class UserRefreshRequest : global::ProtoBuf.IExtensible {
    #region Member Variables
    /// <summary>
    /// Null leaves tag 1 off the wire, so a request with neither field set encodes no fields.
    /// </summary>
    private PayloadSecurity _payloadSecurity = null;
    private global::ProtoBuf.IExtension extensionObject;
    private string _gameVersion = "";
    #endregion
    public UserRefreshRequest() {}
    #region Public Properties

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PayloadSecurity payloadSecurity {
      get { return _payloadSecurity ?? null; }
      set { _payloadSecurity = value; }
    }

    /// <summary>
    /// gameVersion is tag 2 here but tag 4 in UserLoginRequest, because field numbers are scoped to
    /// each message. Bytes of one message decoded as the other would therefore land in the wrong
    /// properties.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="gameVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string gameVersion {
      get { return _gameVersion; }
      set { _gameVersion = value; }
    }
    #endregion
    #region Methods
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return  global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    #endregion

  }

  #endregion


}

#endregion Designer generated code
