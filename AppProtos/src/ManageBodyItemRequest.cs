/*
 * Carries one operation code and an optional body item, serialized by protobuf-net through the
 * attributed properties: field 1 is the operation and field 2 the nested item. A message built
 * with the parameterless constructor, or read from empty input, holds CREATE and a null item.
 */
namespace AppProtos
{
  /// <summary>
  /// Admin request that creates or reads a body item.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ManageBodyItemRequest")]
  public partial class ManageBodyItemRequest : global::ProtoBuf.IExtensible
  {
    public ManageBodyItemRequest() {}

    /// <summary>
    /// Starts at CREATE to match the DefaultValue, so CREATE is never written and a missing field
    /// reads back as CREATE. Only READ is written, as two bytes: the tag 8 for field 1 and then the
    /// value 2.
    /// </summary>
    private ManageBodyItemRequest.Operation _operation = ManageBodyItemRequest.Operation.CREATE;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"operation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ManageBodyItemRequest.Operation.CREATE)]
    public ManageBodyItemRequest.Operation operation
    {
      get { return _operation; }
      set { _operation = value; }
    }
    private BodyItem _bodyItem = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bodyItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BodyItem bodyItem
    {
      get { return _bodyItem; }
      set { _bodyItem = value; }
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
