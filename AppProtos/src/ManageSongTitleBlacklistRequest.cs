/*
 * Wraps a blacklisted song title and a GET or PUT operation for protobuf-net, as fields 1 and 2.
 * Reading from empty input gives GET and a null songTitle, the same state the parameterless
 * constructor leaves.
 */
namespace AppProtos
{
  /// <summary>
  /// Admin request that gets or puts a blacklisted song title.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ManageSongTitleBlacklistRequest")]
  public partial class ManageSongTitleBlacklistRequest : global::ProtoBuf.IExtensible
  {
    public ManageSongTitleBlacklistRequest() {}

    /// <summary>
    /// PUT writes the value 2, while GET is skipped.
    /// </summary>
    private ManageSongTitleBlacklistRequest.Operation _operation = ManageSongTitleBlacklistRequest.Operation.GET;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"operation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ManageSongTitleBlacklistRequest.Operation.GET)]
    public ManageSongTitleBlacklistRequest.Operation operation
    {
      get { return _operation; }
      set { _operation = value; }
    }
    /// <summary>
    /// Left unwritten when null. On read, a songTitle field that appears more than once is merged
    /// into one object, as protobuf-net does for nested messages.
    /// </summary>
    private SongTitle _songTitle = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"songTitle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SongTitle songTitle
    {
      get { return _songTitle; }
      set { _songTitle = value; }
    }
    [global::ProtoBuf.ProtoContract(Name=@"Operation")]
    public enum Operation
    {
      [global::ProtoBuf.ProtoEnum(Name=@"GET", Value=1)]
      GET = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"PUT", Value=2)]
      PUT = 2
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
