/*
 * Defines protobuf-net message contracts that carry request and reply data for avatar updates,
 * user blocking, body item descriptions, order package purchases and dialogue choices. A caller
 * fills an object through its properties, and protobuf-net writes each property under its
 * ProtoMember field number. When reading, protobuf-net sets only the fields present on the wire,
 * so an absent field keeps its field initializer. Almost every message puts a payloadSecurity
 * sub-message in field 1, and each response puts a status enum in field 2. Each class keeps fields
 * it does not map in a private extension object, so those fields survive a read-then-write round
 * trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace AppProtos {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AvatarUpdateResponse")]
  public partial class AvatarUpdateResponse : global::ProtoBuf.IExtensible {

    /// <summary>
    /// Outcome codes for an avatar update, written on the wire as the numbers given in each
    /// ProtoEnum Value. Renaming a member leaves the wire unchanged, but changing a Value breaks
    /// agreement with readers that already use the old number.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Status")]
    public enum Status {
      /// <summary>
      /// Success has wire value 0, which is not the status field's default. A successful status is
      /// therefore always written explicitly, not inferred from a missing field.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Value=0, Name=@"Success")]
      Success = 0,
      [global::ProtoBuf.ProtoEnum(Value=1, Name=@"ProtoResponseMappingError")]
      ProtoResponseMappingError = 1,
      [global::ProtoBuf.ProtoEnum(Value=2, Name=@"BodyItemNotFoundInInventory")]
      BodyItemNotFoundInInventory = 2,
      [global::ProtoBuf.ProtoEnum(Value=3, Name=@"InvalidBodyItemId")]
      InvalidBodyItemId = 3
    }
  
    /// <summary>
    /// Nested message in field 1. The null initializer matches DefaultValue(null), so a null is not
    /// written and a missing field reads back as null. Readers must null-check it before use.
    /// </summary>
    private AppProtos.PayloadSecurity _payloadSecurity = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AppProtos.PayloadSecurity))]
    public AppProtos.PayloadSecurity payloadSecurity {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }

    /// <summary>
    /// The initializer and the DefaultValue must stay equal. protobuf-net omits a value equal to
    /// DefaultValue and leaves the initializer in place when the field is absent. For example,
    /// Success (0) is written as bytes 0x10 0x00, while ProtoResponseMappingError writes nothing
    /// and still reads back as ProtoResponseMappingError. A reply without a status therefore reads
    /// as a mapping error, not as success.
    /// </summary>
    private AppProtos.AvatarUpdateResponse.Status _status = AppProtos.AvatarUpdateResponse.Status.ProtoResponseMappingError;
    /// <summary>
    /// TwosComplement writes the enum's numeric value as a plain varint under wire type 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.AvatarUpdateResponse.Status.ProtoResponseMappingError)]
    public AppProtos.AvatarUpdateResponse.Status status {
      get { return _status; }
      set { _status = value; }
    }

    /// <summary>
    /// The list is readonly and exposed through a getter only, so protobuf-net fills it by adding
    /// to the existing instance. Deserializing into an object that already holds items appends to
    /// them rather than replacing them. An empty list writes nothing. Otherwise each element is
    /// written as its own length-delimited entry under field 3.
    /// </summary>
    private readonly System.Collections.Generic.List<AppProtos.EquippedBodyItem> _equippedBodyItems = new System.Collections.Generic.List<AppProtos.EquippedBodyItem>();
    [global::ProtoBuf.ProtoMember(3, Name=@"equippedBodyItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<AppProtos.EquippedBodyItem> equippedBodyItems {
      get { return _equippedBodyItems; }
    }
    /// <summary>
    /// Holds wire fields whose numbers this class does not map. It stays null until the library
    /// asks for storage to be created.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Passes the field by ref so the library can create extension storage on first use when
    /// createIfMissing is true. When createIfMissing is false and nothing has been stored yet, it
    /// returns null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BlockUserRequest")]
  public partial class BlockUserRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Field 1 follows the same null-default rule as the other messages: a null value is not
    /// written, and an absent field reads back as null.
    /// </summary>
    private AppProtos.PayloadSecurity _payloadSecurity = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AppProtos.PayloadSecurity))]
    public AppProtos.PayloadSecurity payloadSecurity {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }

    /// <summary>
    /// An empty string equals the default and is not written, so the reader cannot tell an empty
    /// userId from a missing one. This class places no constraint on the identifier's format.
    /// </summary>
    private string _userId = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string userId {
      get { return _userId; }
      set { _userId = value; }
    }
    private ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BlockUserResponse")]
  public partial class BlockUserResponse : global::ProtoBuf.IExtensible {

    /// <summary>
    /// The only defined status is Success (1), and it is also the field default. A defined status
    /// is therefore never put on the wire, and a reader always sees Success whether or not the
    /// field was sent.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Status")]
    public enum Status {
      [global::ProtoBuf.ProtoEnum(Value=1, Name=@"Success")]
      Success = 1
    }
  
    private AppProtos.PayloadSecurity _payloadSecurity = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AppProtos.PayloadSecurity))]
    public AppProtos.PayloadSecurity payloadSecurity {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }

    /// <summary>
    /// The initializer matches the DefaultValue, which keeps the skip-on-default rule consistent on
    /// both sides.
    /// </summary>
    private AppProtos.BlockUserResponse.Status _status = AppProtos.BlockUserResponse.Status.Success;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.BlockUserResponse.Status.Success)]
    public AppProtos.BlockUserResponse.Status status {
      get { return _status; }
      set { _status = value; }
    }
    private ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BodyItem")]
  public partial class BodyItem : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Field 1 is an unsigned varint, and 0 is omitted. For example, id 300 is written as 0x08
    /// (field 1, wire type 0) followed by 0xAC 0x02. Larger ids cost more bytes, up to five for a
    /// uint.
    /// </summary>
    private uint _id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id {
      get { return _id; }
      set { _id = value; }
    }

    private string _displayName = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"displayName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string displayName {
      get { return _displayName; }
      set { _displayName = value; }
    }

    private string _imageNameKey = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"imageNameKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string imageNameKey {
      get { return _imageNameKey; }
      set { _imageNameKey = value; }
    }

    private uint _itemCategoryId = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"itemCategoryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint itemCategoryId {
      get { return _itemCategoryId; }
      set { _itemCategoryId = value; }
    }

    /// <summary>
    /// tint is a signed int encoded with TwosComplement, so a negative value is sign-extended to 64
    /// bits and takes ten bytes after the tag. For example, -1 is written as 0x28 followed by ten
    /// bytes. Switching to ZigZag would shorten this, but it would change the bytes and break
    /// readers that use this contract.
    /// </summary>
    private int _tint = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tint {
      get { return _tint; }
      set { _tint = value; }
    }

    /// <summary>
    /// The uint fields 6 through 17 all use the same rule as id. Zero is not written, and a reader
    /// gets 0 either way, so 0 cannot mean "not set" apart from a real zero.
    /// </summary>
    private uint _genderId = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"genderId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint genderId {
      get { return _genderId; }
      set { _genderId = value; }
    }

    private uint _unlockTypeId = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"unlockTypeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unlockTypeId {
      get { return _unlockTypeId; }
      set { _unlockTypeId = value; }
    }

    private uint _unlockValue = default(uint);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"unlockValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unlockValue {
      get { return _unlockValue; }
      set { _unlockValue = value; }
    }

    private uint _softCurrencyValue = default(uint);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"softCurrencyValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint softCurrencyValue {
      get { return _softCurrencyValue; }
      set { _softCurrencyValue = value; }
    }

    private uint _hardCurrencyValue = default(uint);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"hardCurrencyValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hardCurrencyValue {
      get { return _hardCurrencyValue; }
      set { _hardCurrencyValue = value; }
    }

    private uint _sellValue = default(uint);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"sellValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint sellValue {
      get { return _sellValue; }
      set { _sellValue = value; }
    }

    private uint _recordingBonus = default(uint);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"recordingBonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint recordingBonus {
      get { return _recordingBonus; }
      set { _recordingBonus = value; }
    }

    private uint _videoBonus = default(uint);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"videoBonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint videoBonus {
      get { return _videoBonus; }
      set { _videoBonus = value; }
    }

    private uint _concertBonus = default(uint);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"concertBonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint concertBonus {
      get { return _concertBonus; }
      set { _concertBonus = value; }
    }

    private uint _casualBonus = default(uint);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"casualBonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint casualBonus {
      get { return _casualBonus; }
      set { _casualBonus = value; }
    }

    private uint _formalBonus = default(uint);
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"formalBonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint formalBonus {
      get { return _formalBonus; }
      set { _formalBonus = value; }
    }

    private uint _fashionBonus = default(uint);
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"fashionBonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint fashionBonus {
      get { return _fashionBonus; }
      set { _fashionBonus = value; }
    }

    /// <summary>
    /// Nested message under field 18. A null is omitted, and an absent field leaves it null.
    /// </summary>
    private AppProtos.TextureBundle _textureBundle = null;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"textureBundle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AppProtos.TextureBundle))]
    public AppProtos.TextureBundle textureBundle {
      get { return _textureBundle; }
      set { _textureBundle = value; }
    }

    /// <summary>
    /// False is the default and is not written. True is written as the two-byte tag 0x98 0x01
    /// followed by 0x01, because field 19 needs a two-byte varint tag.
    /// </summary>
    private bool _isDefaultEquipped = default(bool);
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"isDefaultEquipped", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isDefaultEquipped {
      get { return _isDefaultEquipped; }
      set { _isDefaultEquipped = value; }
    }

    /// <summary>
    /// The repeated ints are not marked packed, so each element carries its own tag. For example,
    /// [3, 5] is written as A0 01 03 A0 01 05. Like the other getter-only lists, it is appended to
    /// during deserialization, and an empty list writes nothing.
    /// </summary>
    private readonly System.Collections.Generic.List<int> _otherBodyEquipCategoriesOccupied = new System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(20, Name=@"otherBodyEquipCategoriesOccupied", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public System.Collections.Generic.List<int> otherBodyEquipCategoriesOccupied {
      get { return _otherBodyEquipCategoriesOccupied; }
    }

    /// <summary>
    /// Zero-valued and false fields are left off the wire, so a reader sees false both when the
    /// sender set false and when it sent nothing.
    /// </summary>
    private bool _isPurchasable = default(bool);
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"isPurchasable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isPurchasable {
      get { return _isPurchasable; }
      set { _isPurchasable = value; }
    }

    /// <summary>
    /// startDate and endDate are ulong varints, and 0 is omitted. Nothing in this class checks how
    /// the two values relate to each other.
    /// </summary>
    private ulong _startDate = default(ulong);
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"startDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong startDate {
      get { return _startDate; }
      set { _startDate = value; }
    }

    private ulong _endDate = default(ulong);
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"endDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong endDate {
      get { return _endDate; }
      set { _endDate = value; }
    }
    /// <summary>
    /// Keeps any unmapped fields of a body item so they round-trip unchanged.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyOrderPackageRequest")]
  public partial class BuyOrderPackageRequest : global::ProtoBuf.IExtensible {

    /// <summary>
    /// Identifies which billing channel a purchase came through. The values run from 1 to 9, so no
    /// member has wire value 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Biller")]
    public enum Biller {
      [global::ProtoBuf.ProtoEnum(Value=1, Name=@"iTunes")]
      iTunes = 1,
      [global::ProtoBuf.ProtoEnum(Value=2, Name=@"GooglePlay")]
      GooglePlay = 2,
      [global::ProtoBuf.ProtoEnum(Value=3, Name=@"Facebook")]
      Facebook = 3,
      [global::ProtoBuf.ProtoEnum(Value=4, Name=@"SponsorPayOfferWall")]
      SponsorPayOfferWall = 4,
      [global::ProtoBuf.ProtoEnum(Value=5, Name=@"SponsorPay")]
      SponsorPay = 5,
      [global::ProtoBuf.ProtoEnum(Value=6, Name=@"AdColony")]
      AdColony = 6,
      [global::ProtoBuf.ProtoEnum(Value=7, Name=@"TapJoy")]
      TapJoy = 7,
      [global::ProtoBuf.ProtoEnum(Value=8, Name=@"TrialPayOfferWall")]
      TrialPayOfferWall = 8,
      [global::ProtoBuf.ProtoEnum(Value=9, Name=@"Amazon")]
      Amazon = 9
    }
  
    /// <summary>
    /// The purchase request follows the common pattern: an optional security sub-message in field
    /// 1, omitted when null.
    /// </summary>
    private AppProtos.PayloadSecurity _payloadSecurity = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AppProtos.PayloadSecurity))]
    public AppProtos.PayloadSecurity payloadSecurity {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }

    /// <summary>
    /// Zero is the default and is not written, so a request without a package id reads back as
    /// package 0.
    /// </summary>
    private uint _orderPackageId = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"orderPackageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint orderPackageId {
      get { return _orderPackageId; }
      set { _orderPackageId = value; }
    }

    /// <summary>
    /// The default is the member with value 1, and it matches the DefaultValue. A request for that
    /// biller sends no biller field, and a reader treats a missing biller as that member rather
    /// than as unknown.
    /// </summary>
    private AppProtos.BuyOrderPackageRequest.Biller _biller = AppProtos.BuyOrderPackageRequest.Biller.iTunes;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"biller", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.BuyOrderPackageRequest.Biller.iTunes)]
    public AppProtos.BuyOrderPackageRequest.Biller biller {
      get { return _biller; }
      set { _biller = value; }
    }

    /// <summary>
    /// The biller strings in fields 4 through 6 are omitted when empty. A missing transaction id,
    /// user id or receipt reads back as an empty string, never null.
    /// </summary>
    private string _billerTransactionId = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"billerTransactionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string billerTransactionId {
      get { return _billerTransactionId; }
      set { _billerTransactionId = value; }
    }

    private string _billerUserId = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"billerUserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string billerUserId {
      get { return _billerUserId; }
      set { _billerUserId = value; }
    }

    private string _billerReceipt = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"billerReceipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string billerReceipt {
      get { return _billerReceipt; }
      set { _billerReceipt = value; }
    }

    /// <summary>
    /// The date is a ulong varint, omitted when 0. Its unit is not defined by this class.
    /// </summary>
    private ulong _date = default(ulong);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong date {
      get { return _date; }
      set { _date = value; }
    }

    /// <summary>
    /// FixedSize writes the float as four little-endian bytes under wire type 5. For example, 1.5f
    /// is written as 0x45 followed by 00 00 C0 3F. A price of exactly 0 is omitted.
    /// </summary>
    private float _price = default(float);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float price {
      get { return _price; }
      set { _price = value; }
    }

    private string _localCurrency = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"localCurrency", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string localCurrency {
      get { return _localCurrency; }
      set { _localCurrency = value; }
    }

    /// <summary>
    /// localPrice is carried as text separately from the float price in field 8. This class does
    /// not convert between the two or check that they agree.
    /// </summary>
    private string _localPrice = "";
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"localPrice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string localPrice {
      get { return _localPrice; }
      set { _localPrice = value; }
    }
    private ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyOrderPackageResponse")]
  public partial class BuyOrderPackageResponse : global::ProtoBuf.IExtensible {

    /// <summary>
    /// Purchase outcome codes, running from 1 to 6. The value-1 member doubles as the field
    /// default.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Status")]
    public enum Status {
      [global::ProtoBuf.ProtoEnum(Value=1, Name=@"UnhandledError")]
      UnhandledError = 1,
      [global::ProtoBuf.ProtoEnum(Value=2, Name=@"Success")]
      Success = 2,
      [global::ProtoBuf.ProtoEnum(Value=3, Name=@"TryAgainLater")]
      TryAgainLater = 3,
      [global::ProtoBuf.ProtoEnum(Value=4, Name=@"ValidationError")]
      ValidationError = 4,
      [global::ProtoBuf.ProtoEnum(Value=5, Name=@"PackageNotFound")]
      PackageNotFound = 5,
      [global::ProtoBuf.ProtoEnum(Value=6, Name=@"InsufficientHardCurrency")]
      InsufficientHardCurrency = 6
    }
  
    private AppProtos.PayloadSecurity _payloadSecurity = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AppProtos.PayloadSecurity))]
    public AppProtos.PayloadSecurity payloadSecurity {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }

    /// <summary>
    /// A missing status reads back as UnhandledError. Success has value 2, differs from the
    /// default, and is therefore always written.
    /// </summary>
    private AppProtos.BuyOrderPackageResponse.Status _status = AppProtos.BuyOrderPackageResponse.Status.UnhandledError;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.BuyOrderPackageResponse.Status.UnhandledError)]
    public AppProtos.BuyOrderPackageResponse.Status status {
      get { return _status; }
      set { _status = value; }
    }

    /// <summary>
    /// Both balances are ulong varints that are omitted when zero. A reader sees 0 whether the
    /// balance is truly zero or was not reported.
    /// </summary>
    private ulong _hardCurrencyBalance = default(ulong);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hardCurrencyBalance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong hardCurrencyBalance {
      get { return _hardCurrencyBalance; }
      set { _hardCurrencyBalance = value; }
    }

    private ulong _softCurrencyBalance = default(ulong);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"softCurrencyBalance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong softCurrencyBalance {
      get { return _softCurrencyBalance; }
      set { _softCurrencyBalance = value; }
    }

    /// <summary>
    /// Encoded as four fixed bytes when nonzero, like price in the request.
    /// </summary>
    private float _energyBalance = default(float);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"energyBalance", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float energyBalance {
      get { return _energyBalance; }
      set { _energyBalance = value; }
    }

    /// <summary>
    /// A signed int encoded with TwosComplement, so a negative score costs ten bytes after the tag.
    /// </summary>
    private int _purchaseScore = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"purchaseScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int purchaseScore {
      get { return _purchaseScore; }
      set { _purchaseScore = value; }
    }

    /// <summary>
    /// When the tier equals tier0monetizer, it is not written, and a missing field reads back as
    /// that tier.
    /// </summary>
    private AppProtos.PurchaseScoreTierEnum _purchaseScoreTier = AppProtos.PurchaseScoreTierEnum.tier0monetizer;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"purchaseScoreTier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.PurchaseScoreTierEnum.tier0monetizer)]
    public AppProtos.PurchaseScoreTierEnum purchaseScoreTier {
      get { return _purchaseScoreTier; }
      set { _purchaseScoreTier = value; }
    }
    private ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChooseDialogueNodeUserResponseRequest")]
  public partial class ChooseDialogueNodeUserResponseRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// This is the only field 1 in this code that is marked IsRequired = true with no initializer
    /// and no DefaultValue. The omit-if-default rule that applies to the other payloadSecurity
    /// fields does not apply here.
    /// </summary>
    private AppProtos.PayloadSecurity _payloadSecurity;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public AppProtos.PayloadSecurity payloadSecurity {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }

    /// <summary>
    /// Zero is the default and is not written. A negative node id is encoded as a ten-byte varint.
    /// </summary>
    private int _dialogueNodeId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dialogueNodeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int dialogueNodeId {
      get { return _dialogueNodeId; }
      set { _dialogueNodeId = value; }
    }

    /// <summary>
    /// Index 0 equals the default, so it is not put on the wire, and the reader still gets 0. The
    /// response's status enum includes codes for a bad index and a bad node id.
    /// </summary>
    private int _responseIndex = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"responseIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int responseIndex {
      get { return _responseIndex; }
      set { _responseIndex = value; }
    }

    /// <summary>
    /// An empty songId is omitted and reads back as an empty string.
    /// </summary>
    private string _songId = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"songId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string songId {
      get { return _songId; }
      set { _songId = value; }
    }

    /// <summary>
    /// Only true is written, and a missing field reads as false, so a sender that never sets this
    /// field never cancels.
    /// </summary>
    private bool _cancelDialogue = default(bool);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"cancelDialogue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool cancelDialogue {
      get { return _cancelDialogue; }
      set { _cancelDialogue = value; }
    }
    private ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChooseDialogueNodeUserResponseResponse")]
  public partial class ChooseDialogueNodeUserResponseResponse : global::ProtoBuf.IExtensible {

    /// <summary>
    /// Dialogue choice outcome codes from 1 to 11. Success is 9, and the value-1 member is the
    /// field default.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Status")]
    public enum Status {
      [global::ProtoBuf.ProtoEnum(Value=1, Name=@"ProtoResponseMappingError")]
      ProtoResponseMappingError = 1,
      [global::ProtoBuf.ProtoEnum(Value=2, Name=@"RequirementsNotMet")]
      RequirementsNotMet = 2,
      [global::ProtoBuf.ProtoEnum(Value=3, Name=@"QuestNotAvailable")]
      QuestNotAvailable = 3,
      [global::ProtoBuf.ProtoEnum(Value=4, Name=@"ProjectNotFound")]
      ProjectNotFound = 4,
      [global::ProtoBuf.ProtoEnum(Value=5, Name=@"InsufficientSoftCurrency")]
      InsufficientSoftCurrency = 5,
      [global::ProtoBuf.ProtoEnum(Value=6, Name=@"InsufficientHardCurrency")]
      InsufficientHardCurrency = 6,
      [global::ProtoBuf.ProtoEnum(Value=7, Name=@"InsufficientEnergy")]
      InsufficientEnergy = 7,
      [global::ProtoBuf.ProtoEnum(Value=8, Name=@"ExistingProjectNotComplete")]
      ExistingProjectNotComplete = 8,
      [global::ProtoBuf.ProtoEnum(Value=9, Name=@"Success")]
      Success = 9,
      [global::ProtoBuf.ProtoEnum(Value=10, Name=@"InvalidResponseIndex")]
      InvalidResponseIndex = 10,
      [global::ProtoBuf.ProtoEnum(Value=11, Name=@"InvalidDialogueNodeId")]
      InvalidDialogueNodeId = 11
    }
  
    private AppProtos.PayloadSecurity _payloadSecurity = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AppProtos.PayloadSecurity))]
    public AppProtos.PayloadSecurity payloadSecurity {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }

    /// <summary>
    /// A missing status reads back as ProtoResponseMappingError, so a reply is successful only when
    /// Success (9) is actually on the wire.
    /// </summary>
    private AppProtos.ChooseDialogueNodeUserResponseResponse.Status _status = AppProtos.ChooseDialogueNodeUserResponseResponse.Status.ProtoResponseMappingError;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.ChooseDialogueNodeUserResponseResponse.Status.ProtoResponseMappingError)]
    public AppProtos.ChooseDialogueNodeUserResponseResponse.Status status {
      get { return _status; }
      set { _status = value; }
    }

    /// <summary>
    /// Getter-only repeated message, filled by appending. Reading into an object that already holds
    /// awards adds to them.
    /// </summary>
    private readonly System.Collections.Generic.List<AppProtos.ItemAwarded> _awards = new System.Collections.Generic.List<AppProtos.ItemAwarded>();
    [global::ProtoBuf.ProtoMember(3, Name=@"awards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<AppProtos.ItemAwarded> awards {
      get { return _awards; }
    }

    /// <summary>
    /// Same append rule as awards, written under field 4. An empty list adds no bytes.
    /// </summary>
    private readonly System.Collections.Generic.List<AppProtos.LevelAward> _levelUpRewards = new System.Collections.Generic.List<AppProtos.LevelAward>();
    [global::ProtoBuf.ProtoMember(4, Name=@"levelUpRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<AppProtos.LevelAward> levelUpRewards {
      get { return _levelUpRewards; }
    }

    /// <summary>
    /// Same append rule, written under field 5. Each contact is a separate length-delimited
    /// UserPublicData entry.
    /// </summary>
    private readonly System.Collections.Generic.List<AppProtos.UserPublicData> _npcContacts = new System.Collections.Generic.List<AppProtos.UserPublicData>();
    [global::ProtoBuf.ProtoMember(5, Name=@"npcContacts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<AppProtos.UserPublicData> npcContacts {
      get { return _npcContacts; }
    }

    /// <summary>
    /// Optional nested message. It stays null when absent, so readers must null-check before use.
    /// </summary>
    private AppProtos.FameLeaderboardPosition _leaderboardPosition = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"leaderboardPosition", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AppProtos.FameLeaderboardPosition))]
    public AppProtos.FameLeaderboardPosition leaderboardPosition {
      get { return _leaderboardPosition; }
      set { _leaderboardPosition = value; }
    }

    /// <summary>
    /// Optional nested message under field 7. It is omitted when null and reads back as null when
    /// absent.
    /// </summary>
    private AppProtos.LeagueAward _leagueAward = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"leagueAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AppProtos.LeagueAward))]
    public AppProtos.LeagueAward leagueAward {
      get { return _leagueAward; }
      set { _leagueAward = value; }
    }
    /// <summary>
    /// Keeps unmapped fields of the dialogue response so that re-serializing the object preserves
    /// them.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
