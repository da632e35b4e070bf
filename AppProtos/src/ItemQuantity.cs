/*
 * Names a quantity of one awardable as a protobuf-net message: type picks the AwardableEnum kind,
 * refId the entry of that kind, and quantity the count.
 */
namespace AppProtos
{
  /// <summary>
  /// An awardable of one type, the item it refers to and how many.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemQuantity")]
  public partial class ItemQuantity : global::ProtoBuf.IExtensible
  {
    public ItemQuantity() {}

    /// <summary>
    /// Defaults to AwardableEnum.Cash, which is skipped on write, so an entry with no tag 1 reads
    /// as Cash.
    /// </summary>
    private AwardableEnum _type = AwardableEnum.Cash;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AwardableEnum.Cash)]
    public AwardableEnum type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _refId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"refId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int refId
    {
      get { return _refId; }
      set { _refId = value; }
    }
    /// <summary>
    /// A whole-number count sent as a varint. A negative count takes ten bytes, and 0 is skipped as
    /// the default.
    /// </summary>
    private int _quantity = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"quantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int quantity
    {
      get { return _quantity; }
      set { _quantity = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
