/*
 * Describes one location as a protobuf-net message of ten optional fields. Scalars start at 0,
 * false or empty and are skipped while they hold that value, so a reader sees the same defaults
 * for missing tags. s3Asset is a nested Asset message that stays null when absent. Fields such as
 * levelReq, costId, parentId and normalSceneId hold numbers that refer to other data, and nothing
 * in this class resolves or checks them.
 */
namespace AppProtos
{
  /// <summary>
  /// A place the player can travel to: its scene asset, level and cost locks, parent and the bundle
  /// to download.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Location")]
  public partial class Location : global::ProtoBuf.IExtensible
  {
    public Location() {}

    /// <summary>
    /// The id is an unsigned varint; 0 is skipped, so a location with id 0 carries no tag 1.
    /// </summary>
    private uint _locationId = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"locationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint locationId
    {
      get { return _locationId; }
      set { _locationId = value; }
    }
    private string _asset = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"asset", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string asset
    {
      get { return _asset; }
      set { _asset = value; }
    }
    private string _locationName = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"locationName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string locationName
    {
      get { return _locationName; }
      set { _locationName = value; }
    }
    /// <summary>
    /// An unsigned varint; a levelReq of 0 is skipped and reads back as 0.
    /// </summary>
    private uint _levelReq = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"levelReq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint levelReq
    {
      get { return _levelReq; }
      set { _levelReq = value; }
    }
    /// <summary>
    /// A costId of 0 is the default and is left off, so a missing tag 5 reads as 0.
    /// </summary>
    private uint _costId = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"costId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint costId
    {
      get { return _costId; }
      set { _costId = value; }
    }
    /// <summary>
    /// Only true goes on the wire; a missing tag 6 reads as false.
    /// </summary>
    private bool _useVarLock = default(bool);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"useVarLock", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool useVarLock
    {
      get { return _useVarLock; }
      set { _useVarLock = value; }
    }
    /// <summary>
    /// A parent of 0 and a missing parent read back the same, because 0 is the skipped default.
    /// </summary>
    private uint _parentId = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"parentId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint parentId
    {
      get { return _parentId; }
      set { _parentId = value; }
    }
    /// <summary>
    /// A nested Asset that is null by default. Code using it must test for null, since a location
    /// without tag 8 keeps null.
    /// </summary>
    private Asset _s3Asset = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"s3Asset", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Asset s3Asset
    {
      get { return _s3Asset; }
      set { _s3Asset = value; }
    }
    /// <summary>
    /// FixedSize writes the float as four little-endian bytes; 0.0 is skipped as the default.
    /// </summary>
    private float _baseNotePoints = default(float);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"baseNotePoints", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float baseNotePoints
    {
      get { return _baseNotePoints; }
      set { _baseNotePoints = value; }
    }
    /// <summary>
    /// A signed int sent as a varint; a negative value takes ten bytes, and 0 is skipped.
    /// </summary>
    private int _normalSceneId = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"normalSceneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int normalSceneId
    {
      get { return _normalSceneId; }
      set { _normalSceneId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
