/*
 * Pairs a category number with its name as a small protobuf-net message, carried as an element of
 * Task.categories. Both members are optional and are left off the wire while they hold their
 * initial values, so an untouched category serializes to zero bytes inside its length-delimited
 * entry.
 */
namespace AppProtos
{
  /// <summary>
  /// A named category a task belongs to.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TaskCategory")]
  public partial class TaskCategory : global::ProtoBuf.IExtensible
  {
    public TaskCategory() {}

    private uint _id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _categoryName = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"categoryName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string categoryName
    {
      get { return _categoryName; }
      set { _categoryName = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
