/*
 * Requests a create or read of a location over protobuf-net, with the operation as varint field 1
 * and the location as nested field 2. Absent fields keep their initial values, CREATE and null,
 * because protobuf-net fills an instance made by the parameterless constructor.
 */
namespace AppProtos
{
  /// <summary>
  /// Admin request that creates or reads a location.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ManageLocationRequest")]
  public partial class ManageLocationRequest : global::ProtoBuf.IExtensible
  {
    public ManageLocationRequest() {}

    private ManageLocationRequest.Operation _operation = ManageLocationRequest.Operation.CREATE;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"operation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ManageLocationRequest.Operation.CREATE)]
    public ManageLocationRequest.Operation operation
    {
      get { return _operation; }
      set { _operation = value; }
    }
    /// <summary>
    /// A null location is not written. A non-null one is encoded as a length-prefixed nested
    /// message under field 2, so even an empty Location still sends two bytes: the tag and a zero
    /// length.
    /// </summary>
    private Location _location = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Location location
    {
      get { return _location; }
      set { _location = value; }
    }
    [global::ProtoBuf.ProtoContract(Name=@"Operation")]
    public enum Operation
    {
      [global::ProtoBuf.ProtoEnum(Name=@"CREATE", Value=1)]
      CREATE = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"READ", Value=2)]
      READ = 2
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
