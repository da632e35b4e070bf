/*
 * Groups Texture entries under one bundle id, with the bundle's own url and version, as a
 * protobuf-net message. The textures list is repeated field 4, and each Texture in it carries its
 * own url and version alongside the bundle's.
 */
namespace AppProtos
{
  /// <summary>
  /// A versioned set of textures fetched from one url.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TextureBundle")]
  public partial class TextureBundle : global::ProtoBuf.IExtensible
  {
    public TextureBundle() {}

    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _imageUrl = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"imageUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string imageUrl
    {
      get { return _imageUrl; }
      set { _imageUrl = value; }
    }
    private uint _version = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint version
    {
      get { return _version; }
      set { _version = value; }
    }
    /// <summary>
    /// Never null; textures are written one entry each in list order and read back in that order,
    /// so a texture's position in the list is stable across a round trip.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Texture> _textures = new global::System.Collections.Generic.List<Texture>();
    [global::ProtoBuf.ProtoMember(4, Name=@"textures", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Texture> textures
    {
      get { return _textures; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
