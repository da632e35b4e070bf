/*
 * Declares two protobuf-net replies that put an optional PayloadSecurity message in field 1, a
 * status enum in field 2 and a repeated record list in field 3. A request carrying a single
 * unsigned category id in field 1 sits alongside them. Both reply statuses start at
 * ProtoResponseMappingError, the DefaultValue, so an unset status is omitted on write and restored
 * on read. All three classes keep unrecognized fields through IExtensible.
 */
namespace AppProtos {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using ProtoBuf;
  
  [System.Serializable, ProtoContract(Name=@"GetFameLeaderboardResponse")]
  public class GetFameLeaderboardResponse : IExtensible {
    /// <summary>
    /// Null unless set; protobuf-net writes nothing for a null nested message, so a reply without
    /// it has no field 1 and reads back with this still null.
    /// </summary>
    private PayloadSecurity _payloadSecurity;

    [ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = DataFormat.Default)]
    [DefaultValue((string) null)]
    public AppProtos.PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity;}
      set { _payloadSecurity = value;}
    }

    /// <summary>
    /// Because this starts at ProtoResponseMappingError, a reply whose status was never assigned
    /// reports that error rather than Success (3) or UserNotOnLaaderboards (2).
    /// </summary>
    private GetFameLeaderboardResponse.Status _status = GetFameLeaderboardResponse.Status.ProtoResponseMappingError;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(GetFameLeaderboardResponse.Status.ProtoResponseMappingError)]
    public GetFameLeaderboardResponse.Status status {
      get { return _status;}
      set { _status = value;}
    }
    /// <summary>
    /// Field 3 entries are FameLeaderboardPosition messages, kept in the order they arrive.
    /// </summary>
    private readonly List<FameLeaderboardPosition> _ranks = new List<FameLeaderboardPosition>();

    [global::ProtoBuf.ProtoMember(3, Name=@"ranks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<FameLeaderboardPosition> ranks { get { return _ranks; } }
    private IExtension extensionObject;

    [ProtoContract(Name=@"Status")]
    public enum Status
    {
            
      [ProtoEnum(Name=@"ProtoResponseMappingError", Value=1)]
      ProtoResponseMappingError = 1,
            
      /// <summary>
      /// Sits between the error and Success values; with a default of 1, both 2 and 3 are written
      /// under key byte 0x10 (field 2, varint), for example 0x10 0x03 for Success.
      /// </summary>
      [ProtoEnum(Name=@"UserNotOnLaaderboards", Value=2)]
      UserNotOnLaaderboards = 2,
            
      [ProtoEnum(Name=@"Success", Value=3)]
      Success = 3
    }
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  [System.Serializable, ProtoContract(Name=@"GetOfferWallPaymentsResponse")]
  public class GetOfferWallPaymentsResponse : IExtensible {
    private PayloadSecurity _payloadSecurity;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public AppProtos.PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity;}
      set { _payloadSecurity = value;}
    }

    /// <summary>
    /// Same rule as above, but here Success is 2, so a written Success status is 0x10 0x02.
    /// </summary>
    private GetOfferWallPaymentsResponse.Status _status = GetOfferWallPaymentsResponse.Status.ProtoResponseMappingError;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(GetOfferWallPaymentsResponse.Status.ProtoResponseMappingError)]
    public GetOfferWallPaymentsResponse.Status status {
      get { return _status;}
      set { _status = value;}
    }
    /// <summary>
    /// Each ItemAwarded is a separate field 3 entry; reading into an existing reply appends to the
    /// list.
    /// </summary>
    private readonly List<ItemAwarded> _offerWallPayments = new List<ItemAwarded>();

    [global::ProtoBuf.ProtoMember(3, Name=@"offerWallPayments", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ItemAwarded> offerWallPayments { get { return _offerWallPayments; } }
    private IExtension extensionObject;

    [ProtoContract(Name=@"Status")]
    public enum Status
    {
            
      [ProtoEnum(Name=@"ProtoResponseMappingError", Value=1)]
      ProtoResponseMappingError = 1,
            
      [ProtoEnum(Name=@"Success", Value=2)]
      Success = 2
    }
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [System.Serializable, ProtoContract(Name=@"GetItemsInCategoryRequest")]
  public class GetItemsInCategoryRequest : IExtensible
  {
    /// <summary>
    /// An absent field 1 leaves the backing field at the uint default of 0, so a request that
    /// carries no categoryId reads the same as one asking for category 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"categoryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(0L)]
    public uint categoryId
    {
      get { return _categoryId;}
      set { _categoryId = value;}
    }
    private uint _categoryId;
    
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
