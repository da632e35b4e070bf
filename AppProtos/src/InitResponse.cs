/*
 * Holds the server's boot reply as a protobuf-net contract. Each property pairs a private field
 * with a numbered ProtoMember tag, and the field starts at the value its DefaultValue attribute
 * names. A writer with IsRequired false leaves out any field still at that default, and a reader
 * that finds a tag missing keeps the initial value. The nested Status enum and the Asset message
 * fit the same scheme, and the extension object keeps any fields that have no tag here. Nothing in
 * the class checks or combines values; callers read the properties after deserialising.
 */
namespace AppProtos
{
  /// <summary>
  /// Server reply to the first call of a boot: where the data, assets and news live, the versions to
  /// fetch and the device settings.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InitResponse")]
  public partial class InitResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The field initialisers set the defaults, not this constructor; protobuf-net calls it before
    /// applying the tags it reads.
    /// </summary>
    public InitResponse() {}

    /// <summary>
    /// The initialiser and the DefaultValue attribute must name the same member. The writer skips a
    /// value equal to the attribute, and the reader falls back to the initialiser, so a mismatch
    /// would change a skipped status on the round trip.
    /// </summary>
    private InitResponse.Status _status = InitResponse.Status.OK;
    /// <summary>
    /// TwosComplement writes the enum's number as a plain varint, so OK goes out as 1 and
    /// UNDER_MAINTENANCE as 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(InitResponse.Status.OK)]
    public InitResponse.Status status
    {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// The empty default is skipped on write and restored on read, so an override sent empty and
    /// one not sent at all read back alike.
    /// </summary>
    private string _apiUrlOverride = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"apiUrlOverride", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string apiUrlOverride
    {
      get { return _apiUrlOverride; }
      set { _apiUrlOverride = value; }
    }
    private string _updateClientUrl = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"updateClientUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string updateClientUrl
    {
      get { return _updateClientUrl; }
      set { _updateClientUrl = value; }
    }
    private string _staticDataUrl = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"staticDataUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string staticDataUrl
    {
      get { return _staticDataUrl; }
      set { _staticDataUrl = value; }
    }
    private string _assetBaseUrl = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"assetBaseUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string assetBaseUrl
    {
      get { return _assetBaseUrl; }
      set { _assetBaseUrl = value; }
    }
    private string _staticVersion = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"staticVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string staticVersion
    {
      get { return _staticVersion; }
      set { _staticVersion = value; }
    }
    /// <summary>
    /// A bool goes out as a varint 0 or 1. False is the default and is left off, so only true
    /// appears under tag 7; the same holds for lowCpu and enablePacketZoom.
    /// </summary>
    private bool _lowMemory = default(bool);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"lowMemory", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool lowMemory
    {
      get { return _lowMemory; }
      set { _lowMemory = value; }
    }
    private bool _lowCpu = default(bool);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"lowCpu", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool lowCpu
    {
      get { return _lowCpu; }
      set { _lowCpu = value; }
    }
    /// <summary>
    /// A negative int is sign-extended and takes ten bytes as a varint; 0 is the default and is
    /// skipped.
    /// </summary>
    private int _extraMbSpaceRequiredForApp = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"extraMbSpaceRequiredForApp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int extraMbSpaceRequiredForApp
    {
      get { return _extraMbSpaceRequiredForApp; }
      set { _extraMbSpaceRequiredForApp = value; }
    }
    /// <summary>
    /// This is a signed long sent as a varint; 0 is the default and is left off, so a reply without
    /// tag 10 reads as 0.
    /// </summary>
    private long _serverTime = default(long);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"serverTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long serverTime
    {
      get { return _serverTime; }
      set { _serverTime = value; }
    }
    private string _localeFile = "";
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"localeFile", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string localeFile
    {
      get { return _localeFile; }
      set { _localeFile = value; }
    }
    private int _localeFileVersion = default(int);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"localeFileVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int localeFileVersion
    {
      get { return _localeFileVersion; }
      set { _localeFileVersion = value; }
    }
    /// <summary>
    /// This is a nested message whose default is null, so no tag 13 is written while it is unset
    /// and a reader gets null back; callers must test it before use.
    /// </summary>
    private Asset _assetLoadingScreen = null;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"assetLoadingScreen", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Asset assetLoadingScreen
    {
      get { return _assetLoadingScreen; }
      set { _assetLoadingScreen = value; }
    }
    private bool _enablePacketZoom = default(bool);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"enablePacketZoom", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool enablePacketZoom
    {
      get { return _enablePacketZoom; }
      set { _enablePacketZoom = value; }
    }
    private string _newsBaseUrl = "";
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"newsBaseUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string newsBaseUrl
    {
      get { return _newsBaseUrl; }
      set { _newsBaseUrl = value; }
    }
    private string _locationAssetS3Path = "";
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"locationAssetS3Path", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string locationAssetS3Path
    {
      get { return _locationAssetS3Path; }
      set { _locationAssetS3Path = value; }
    }
    /// <summary>
    /// OK (1) is the default and is never written, so a reply without a status reads as OK.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Status")]
    public enum Status
    {
      /// <summary>
      /// Value sets the number on the wire; keep it equal to the C# constant so casts and the wire
      /// agree.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"OK", Value=1)]
      OK = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"REQUIRE_APP_UPDATE", Value=2)]
      REQUIRE_APP_UPDATE = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"UNDER_MAINTENANCE", Value=3)]
      UNDER_MAINTENANCE = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"UNRECOGNIZED", Value=4)]
      UNRECOGNIZED = 4
    }
    /// <summary>
    /// Holds fields read under tags this class does not declare, so they survive a read and
    /// rewrite. It is created only when GetExtensionObject is called with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
