namespace AppProtos
{
  /// <summary>
  /// A change to one owned item: its category, its item and whether it is now worn.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemStateUpdateData")]
  public partial class ItemStateUpdateData : global::ProtoBuf.IExtensible
  {
    public ItemStateUpdateData() {}

    private int _itemCategoryId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemCategoryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemCategoryId
    {
      get { return _itemCategoryId; }
      set { _itemCategoryId = value; }
    }
    private int _itemRefId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemRefId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemRefId
    {
      get { return _itemRefId; }
      set { _itemRefId = value; }
    }
    private ItemStateUpdateData.State _state = ItemStateUpdateData.State.W;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ItemStateUpdateData.State.W)]
    public ItemStateUpdateData.State state
    {
      get { return _state; }
      set { _state = value; }
    }
    /// <summary>
    /// W is written as 1 and is the default that is left off the wire; E (2) takes the item off.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"State")]
    public enum State
    {
      [global::ProtoBuf.ProtoEnum(Name=@"W", Value=1)]
      W = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"E", Value=2)]
      E = 2
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
