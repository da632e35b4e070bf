/*
 * Describes one node of the item-category tree as a protobuf-net message. parentId refers to
 * another category's id, and nothing here builds or checks the tree.
 */
namespace AppProtos
{
  /// <summary>
  /// A category of items, nested under its parent; bodyEquipCategory marks categories worn on the
  /// body.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemCategory")]
  public partial class ItemCategory : global::ProtoBuf.IExtensible
  {
    public ItemCategory() {}

    private uint _id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// 0 is the default and is left off, so a category sent without a parent and one with parentId
    /// 0 read back the same.
    /// </summary>
    private uint _parentId = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"parentId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint parentId
    {
      get { return _parentId; }
      set { _parentId = value; }
    }
    private string _name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// Only true is sent; false is the default and reads back whenever tag 4 is absent.
    /// </summary>
    private bool _bodyEquipCategory = default(bool);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bodyEquipCategory", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool bodyEquipCategory
    {
      get { return _bodyEquipCategory; }
      set { _bodyEquipCategory = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
