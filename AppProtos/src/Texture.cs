/*
 * Describes one texture inside a bundle as a protobuf-net message: a numeric id, an x/y offset, a
 * slot name, a url to fetch and a version number. Every member is optional and omitted while it
 * equals its initializer, so an untouched Texture serializes to nothing.
 */
namespace AppProtos
{
  /// <summary>
  /// One texture of a bundle: the slot it fills, its offset and where to fetch it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Texture")]
  public partial class Texture : global::ProtoBuf.IExtensible
  {
    public Texture() {}

    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// FixedSize gives the float the 32-bit wire type, so a non-zero offset such as 0.5 costs four
    /// bytes plus a one-byte tag, while 0 is not written.
    /// </summary>
    private float _offsetX = default(float);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"offsetX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float offsetX
    {
      get { return _offsetX; }
      set { _offsetX = value; }
    }
    private float _offsetY = default(float);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"offsetY", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float offsetY
    {
      get { return _offsetY; }
      set { _offsetY = value; }
    }
    private string _slot = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string slot
    {
      get { return _slot; }
      set { _slot = value; }
    }
    private string _imageUrl = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"imageUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string imageUrl
    {
      get { return _imageUrl; }
      set { _imageUrl = value; }
    }
    /// <summary>
    /// Unsigned varint; 0 is the default and is never written, so a version of 0 and a missing
    /// version read back the same.
    /// </summary>
    private uint _version = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint version
    {
      get { return _version; }
      set { _version = value; }
    }
    /// <summary>
    /// Keeps fields this class doesn't declare, so re-serializing a Texture read from data with
    /// extra fields doesn't drop them. It is created only when GetExtensionObject is called with
    /// createIfMissing.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
