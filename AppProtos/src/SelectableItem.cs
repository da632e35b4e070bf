/*
 * Names an item by category and reference id, with the field order reversed from RefItem:
 * itemCategoryId is 1 and referenceId is 2 here. Converting between the two types must go field by
 * field, not through bytes.
 */
namespace AppProtos {
  using scg = global::System.Collections.Generic;
  [global::ProtoBuf.ProtoContractAttribute(Name=@"SelectableItem")]
  [global::System.SerializableAttribute()]
  public class SelectableItem : global::ProtoBuf.IExtensible {
    public SelectableItem() {}
    
    private int _itemCategoryId = default(int);
    /// <summary>
    /// Zero is omitted. A category of 3 encodes as 0x08 0x03, which RefItem would read as
    /// referenceId 3.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"itemCategoryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int itemCategoryId {
      get { return _itemCategoryId; }
      set { _itemCategoryId = value; }
    }
    
    private int _referenceId = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"referenceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int referenceId {
      get { return _referenceId; }
      set { _referenceId = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
