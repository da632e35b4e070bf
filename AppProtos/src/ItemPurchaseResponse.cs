/*
 * Carries the result of a purchase as a protobuf-net message: a status, the two currency balances,
 * and the inventory and worn items as lists filled in place on read. Defaults are skipped on write
 * and restored on read. This matters most for status, whose default is a failure rather than
 * SUCCEED. The PayloadSecurity message travels in tag 1, and the extension object keeps any tags
 * this class lacks.
 */
namespace AppProtos
{
  /// <summary>
  /// Reply to an item purchase: the status, the new balances, inventory and worn items.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemPurchaseResponse")]
  public partial class ItemPurchaseResponse : global::ProtoBuf.IExtensible
  {
    public ItemPurchaseResponse() {}

    /// <summary>
    /// The default is null and is skipped, so a reply may arrive without it; test for null before
    /// use.
    /// </summary>
    private PayloadSecurity _payloadSecurity = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// The default is CANT_BUY_NOT_ENOUGH_SOFT, not SUCCEED. A reply with no tag 2 therefore reads
    /// as that failure, and a reply set to it is written without a status. SUCCEED (0) is not the
    /// default, so it goes out as tag 2 with value 0.
    /// </summary>
    private ItemPurchaseResponse.Status _status = ItemPurchaseResponse.Status.CANT_BUY_NOT_ENOUGH_SOFT;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ItemPurchaseResponse.Status.CANT_BUY_NOT_ENOUGH_SOFT)]
    public ItemPurchaseResponse.Status status
    {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// Balances are signed longs sent as varints. A zero balance is left off and reads back as 0,
    /// and a negative one takes ten bytes.
    /// </summary>
    private long _softCurrencyBalance = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"softCurrencyBalance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long softCurrencyBalance
    {
      get { return _softCurrencyBalance; }
      set { _softCurrencyBalance = value; }
    }
    private long _hardCurrencyBalance = default(long);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hardCurrencyBalance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long hardCurrencyBalance
    {
      get { return _hardCurrencyBalance; }
      set { _hardCurrencyBalance = value; }
    }
    /// <summary>
    /// A readonly list filled in place on read. Each InventoryCategory goes out as its own
    /// length-prefixed tag 5 entry, in list order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<InventoryCategory> _inventory = new global::System.Collections.Generic.List<InventoryCategory>();
    [global::ProtoBuf.ProtoMember(5, Name=@"inventory", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<InventoryCategory> inventory
    {
      get { return _inventory; }
    }
    /// <summary>
    /// Follows the same in-place rule as inventory: an empty list writes nothing and reads back
    /// empty, not null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<EquippedBodyItem> _equippedBodyItems = new global::System.Collections.Generic.List<EquippedBodyItem>();
    [global::ProtoBuf.ProtoMember(6, Name=@"equippedBodyItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EquippedBodyItem> equippedBodyItems
    {
      get { return _equippedBodyItems; }
    }
    /// <summary>
    /// SUCCEED is 0 on the wire; CANT_BUY_NOT_ENOUGH_SOFT (1) is the default that is left off.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Status")]
    public enum Status
    {
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCEED", Value=0)]
      SUCCEED = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"CANT_BUY_NOT_ENOUGH_SOFT", Value=1)]
      CANT_BUY_NOT_ENOUGH_SOFT = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"CANT_BUY_NOT_ENOUGH_HARD", Value=2)]
      CANT_BUY_NOT_ENOUGH_HARD = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"TRANSACTION_DATA_EXPIRED", Value=3)]
      TRANSACTION_DATA_EXPIRED = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"TRANSACTION_SIGNATURE_INVALID", Value=4)]
      TRANSACTION_SIGNATURE_INVALID = 4
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
