/*
 * Returns the outcome of adding a non-player contact: a status from the nested enum and, in
 * npcContact, that contact's public data as a nested message. Status starts at
 * ProtoResponseMappingError, which is also its declared default. It is left off the wire when it
 * holds that value, and a reader sees it when the tag is missing.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace AppProtos {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddNpcContactResponse")]
  public class AddNpcContactResponse : global::ProtoBuf.IExtensible {
    public AddNpcContactResponse() {}
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Status")]
    public enum Status {
      [global::ProtoBuf.ProtoEnum(Name=@"Success", Value=1)]
      Success = 1,
      
      /// <summary>
      /// Here ProtoResponseMappingError is 2, while the other response enums in this namespace give
      /// it other numbers, so status numbers are not shared across messages.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"ProtoResponseMappingError", Value=2)]
      ProtoResponseMappingError = 2,
      
      [global::ProtoBuf.ProtoEnum(Name=@"NpcNotFound", Value=3)]
      NpcNotFound = 3,
      
      [global::ProtoBuf.ProtoEnum(Name=@"NotEnoughFame", Value=4)]
      NotEnoughFame = 4
    }
    
    private AppProtos.PayloadSecurity _payloadSecurity = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AppProtos.PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    private AppProtos.AddNpcContactResponse.Status _status = AppProtos.AddNpcContactResponse.Status.ProtoResponseMappingError;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.AddNpcContactResponse.Status.ProtoResponseMappingError)]
    public AppProtos.AddNpcContactResponse.Status status
    {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// Null is the default, so no tag 3 is written when there is no contact to return, and a
    /// receiver must check for null before reading it.
    /// </summary>
    private AppProtos.UserPublicData _npcContact = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"npcContact", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AppProtos.UserPublicData npcContact
    {
      get { return _npcContact; }
      set { _npcContact = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
