/*
 * References an item by referenceId and itemCategoryId, both optional ints. SelectableItem holds
 * the same two fields with their numbers swapped. For example, RefItem bytes with referenceId 40
 * and itemCategoryId 3, parsed as SelectableItem, give itemCategoryId 40 and referenceId 3.
 */
namespace AppProtos {
  using scg = global::System.Collections.Generic;
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RefItem")]
  [global::System.SerializableAttribute()]
  public class RefItem : global::ProtoBuf.IExtensible {
    public RefItem() {}
    
    private int _referenceId = default(int);
    /// <summary>
    /// Zero is omitted when writing, so an unset id and an explicit 0 cannot be told apart after a
    /// round trip.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"referenceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int referenceId {
      get { return _referenceId; }
      set { _referenceId = value; }
    }
    
    private int _itemCategoryId = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"itemCategoryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int itemCategoryId {
      get { return _itemCategoryId; }
      set { _itemCategoryId = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
