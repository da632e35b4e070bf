/*
 * Groups owned item ids under one category id as a protobuf-net message; ItemPurchaseResponse
 * carries a list of these as its inventory.
 */
namespace AppProtos
{
  /// <summary>
  /// The items the player owns in one category.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InventoryCategory")]
  public partial class InventoryCategory : global::ProtoBuf.IExtensible
  {
    public InventoryCategory() {}

    private int _categoryId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"categoryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int categoryId
    {
      get { return _categoryId; }
      set { _categoryId = value; }
    }
    /// <summary>
    /// The list is readonly and has only a getter, so protobuf-net fills it in place on read and
    /// callers change it with Add or Clear rather than by assignment. Tag 2 is not packed, so each
    /// element is written as its own tagged varint, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _itemRefIds = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"itemRefIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> itemRefIds
    {
      get { return _itemRefIds; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
