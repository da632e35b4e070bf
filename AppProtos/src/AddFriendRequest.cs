/*
 * Carries a request to add a friend by identifier as a protocol buffers message that protobuf-net
 * reads and writes through the tagged properties. Fields on the wire that this class does not
 * declare are kept in the extension object, so they survive a round trip.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace AppProtos {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddFriendRequest")]
  public class AddFriendRequest : global::ProtoBuf.IExtensible {
    public AddFriendRequest() {}
    
    private AppProtos.PayloadSecurity _payloadSecurity = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AppProtos.PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// Empty string is both the initial value and the declared default. An unset friendId is
    /// therefore left off the wire and reads back as empty rather than null.
    /// </summary>
    private string _friendId = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"friendId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string friendId
    {
      get { return _friendId; }
      set { _friendId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
