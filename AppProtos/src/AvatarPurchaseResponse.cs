/*
 * Reports the outcome of an avatar item purchase: a status, the player's soft and hard currency
 * balances, the inventory grouped into categories and the list of equipped body items. Scalar
 * fields go through setters. The two repeated fields are readonly lists that protobuf-net fills in
 * place, so deserializing into an object that already holds items adds to them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AvatarPurchaseResponse")]
  public class AvatarPurchaseResponse : global::ProtoBuf.IExtensible {
    public AvatarPurchaseResponse() {}
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Status")]
    public enum Status {
      /// <summary>
      /// Success is 0 in this enum, while the field default is ProtoResponseMappingError (1). A
      /// Success status is therefore written as tag 2 with value 0, and a missing tag means
      /// ProtoResponseMappingError, not Success.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"Success", Value=0)]
      Success = 0,
      
      [global::ProtoBuf.ProtoEnum(Name=@"ProtoResponseMappingError", Value=1)]
      ProtoResponseMappingError = 1,
      
      [global::ProtoBuf.ProtoEnum(Name=@"BodyItemNotFound", Value=2)]
      BodyItemNotFound = 2,
      
      [global::ProtoBuf.ProtoEnum(Name=@"InsufficientSoftCurrency", Value=3)]
      InsufficientSoftCurrency = 3,
      
      [global::ProtoBuf.ProtoEnum(Name=@"InsufficientHardCurrency", Value=4)]
      InsufficientHardCurrency = 4,
      
      [global::ProtoBuf.ProtoEnum(Name=@"BodyItemNotReleased", Value=5)]
      BodyItemNotReleased = 5,
      
      [global::ProtoBuf.ProtoEnum(Name=@"BodyItemNotForPurchase", Value=6)]
      BodyItemNotForPurchase = 6
    }
    
    private AppProtos.PayloadSecurity _payloadSecurity = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AppProtos.PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    private AppProtos.AvatarPurchaseResponse.Status _status = AppProtos.AvatarPurchaseResponse.Status.ProtoResponseMappingError;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.AvatarPurchaseResponse.Status.ProtoResponseMappingError)]
    public AppProtos.AvatarPurchaseResponse.Status status
    {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// Balances are 64-bit values encoded as varints; for example, a balance of 300 takes two
    /// bytes, 0xAC 0x02. A zero balance equals the default and is left out, so a reader gets 0 back
    /// from the initializer.
    /// </summary>
    private long _softCurrencyBalance = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"softCurrencyBalance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long softCurrencyBalance
    {
      get { return _softCurrencyBalance; }
      set { _softCurrencyBalance = value; }
    }
    /// <summary>
    /// Follows the same encoding and default rules as softCurrencyBalance, at tag 4.
    /// </summary>
    private long _hardCurrencyBalance = default(long);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hardCurrencyBalance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long hardCurrencyBalance
    {
      get { return _hardCurrencyBalance; }
      set { _hardCurrencyBalance = value; }
    }
    /// <summary>
    /// The field is readonly and the list is created with the object, so it is never null. Each
    /// InventoryCategory read from tag 5 is appended, and an empty list produces no output.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AppProtos.InventoryCategory> _inventory = new global::System.Collections.Generic.List<AppProtos.InventoryCategory>();
    [global::ProtoBuf.ProtoMember(5, Name=@"inventory", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AppProtos.InventoryCategory> inventory
    {
      get { return _inventory; }
    }
  
    /// <summary>
    /// Equipped items follow the same append-on-read rule at tag 6. The order in the list is the
    /// order written to and read from the stream.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AppProtos.EquippedBodyItem> _equippedBodyItems = new global::System.Collections.Generic.List<AppProtos.EquippedBodyItem>();
    [global::ProtoBuf.ProtoMember(6, Name=@"equippedBodyItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AppProtos.EquippedBodyItem> equippedBodyItems
    {
      get { return _equippedBodyItems; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
