/*
 * Holds a furniture item and the operation to apply to it, which protobuf-net serializes as fields
 * 1 and 2. Both fields are optional: the operation falls back to CREATE and the item to null when
 * they are absent from the input.
 */
namespace AppProtos
{
  /// <summary>
  /// Admin request that creates or reads a furniture item.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ManageFurnitureItemRequest")]
  public partial class ManageFurnitureItemRequest : global::ProtoBuf.IExtensible
  {
    public ManageFurnitureItemRequest() {}

    /// <summary>
    /// Sending READ writes the value 2, while CREATE is skipped because it equals the DefaultValue.
    /// </summary>
    private ManageFurnitureItemRequest.Operation _operation = ManageFurnitureItemRequest.Operation.CREATE;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"operation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ManageFurnitureItemRequest.Operation.CREATE)]
    public ManageFurnitureItemRequest.Operation operation
    {
      get { return _operation; }
      set { _operation = value; }
    }
    private FurnitureItem _furnitureItem = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"furnitureItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FurnitureItem furnitureItem
    {
      get { return _furnitureItem; }
      set { _furnitureItem = value; }
    }
    [global::ProtoBuf.ProtoContract(Name=@"Operation")]
    public enum Operation
    {
      [global::ProtoBuf.ProtoEnum(Name=@"CREATE", Value=1)]
      CREATE = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"READ", Value=2)]
      READ = 2
    }
    /// <summary>
    /// Extensible.GetExtensionObject creates this on demand when createIfMissing is true. While it
    /// is null, no unrecognised fields are held and nothing extra is written.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
