/*
 * Pairs an ItemQuantity with a float amount as a protobuf-net message; LevelAward holds a list of
 * these for each level.
 */
namespace AppProtos
{
  /// <summary>
  /// An item and the amount awarded; floatQuantity carries fractional amounts.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemAwarded")]
  public partial class ItemAwarded : global::ProtoBuf.IExtensible
  {
    public ItemAwarded() {}

    /// <summary>
    /// The default is null and is skipped, so a reader must allow for an award that arrives without
    /// an item.
    /// </summary>
    private ItemQuantity _item = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ItemQuantity item
    {
      get { return _item; }
      set { _item = value; }
    }
    private float _floatQuantity = default(float);
    /// <summary>
    /// FixedSize writes the float as four little-endian bytes; 0.0 is the default and is left off.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"floatQuantity", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float floatQuantity
    {
      get { return _floatQuantity; }
      set { _floatQuantity = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
