/*
 * Holds the server's answer to an add-friend request: an optional payloadSecurity block and a
 * status code from the nested enum, mapped by protobuf-net to tags 1 and 2. If the received bytes
 * have no status, the field stays at ProtoResponseMappingError, so callers can tell an unset reply
 * from Success.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddFriendResponse")]
  public class AddFriendResponse : global::ProtoBuf.IExtensible {
    public AddFriendResponse() {}
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Status")]
    public enum Status {
      [global::ProtoBuf.ProtoEnum(Name=@"Success", Value=1)]
      Success = 1,
      
      [global::ProtoBuf.ProtoEnum(Name=@"InvalidFriendId", Value=2)]
      InvalidFriendId = 2,
      
      [global::ProtoBuf.ProtoEnum(Name=@"AlreadyAFriend", Value=3)]
      AlreadyAFriend = 3,
      
      [global::ProtoBuf.ProtoEnum(Name=@"YourFriendLimitReached", Value=4)]
      YourFriendLimitReached = 4,
      
      [global::ProtoBuf.ProtoEnum(Name=@"OtherFriendLimitReached", Value=5)]
      OtherFriendLimitReached = 5,
      
      [global::ProtoBuf.ProtoEnum(Name=@"PersonHasBlockedYou", Value=6)]
      PersonHasBlockedYou = 6,
      
      [global::ProtoBuf.ProtoEnum(Name=@"PendingRequestAlreadyExists", Value=7)]
      PendingRequestAlreadyExists = 7,
      
      [global::ProtoBuf.ProtoEnum(Name=@"ProtoResponseMappingError", Value=8)]
      ProtoResponseMappingError = 8
    }
    
    private AppProtos.PayloadSecurity _payloadSecurity = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AppProtos.PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// The initial value matches the DefaultValue attribute, and protobuf-net leaves out a field
    /// that equals its declared default. A ProtoResponseMappingError status is therefore never
    /// written, and a reader gets it back only through this initializer.
    /// </summary>
    private AppProtos.AddFriendResponse.Status _status = AppProtos.AddFriendResponse.Status.ProtoResponseMappingError;
    /// <summary>
    /// TwosComplement sends the enum number as a plain varint; for example, AlreadyAFriend becomes
    /// the single byte 3.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.AddFriendResponse.Status.ProtoResponseMappingError)]
    public AppProtos.AddFriendResponse.Status status
    {
      get { return _status; }
      set { _status = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
