/*
 * Asks the server to add the non-player contact with the given npcId, with an optional
 * payloadSecurity block; protobuf-net maps the two properties to tags 1 and 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddNpcContactRequest")]
  public class AddNpcContactRequest : global::ProtoBuf.IExtensible {
    public AddNpcContactRequest() {}
    
    private AppProtos.PayloadSecurity _payloadSecurity = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AppProtos.PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// Zero is the declared default, so an npcId of 0 is not sent and an absent field reads as 0.
    /// The varint encoding makes small ids one byte; for example, 42 becomes 0x2A.
    /// </summary>
    private int _npcId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"npcId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int npcId
    {
      get { return _npcId; }
      set { _npcId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
