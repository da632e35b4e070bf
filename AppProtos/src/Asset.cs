/*
 * Names an asset by its location string together with a crc value, as a two-field protobuf message
 * handled by protobuf-net.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Asset")]
  public class Asset : global::ProtoBuf.IExtensible {
    public Asset() {}
    
    private string _location = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string location
    {
      get { return _location; }
      set { _location = value; }
    }
    /// <summary>
    /// The crc is a uint written as an unsigned varint, so values of 2^28 and above take five
    /// bytes; 0 is the default and is not written.
    /// </summary>
    private uint _crc = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"crc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint crc
    {
      get { return _crc; }
      set { _crc = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
