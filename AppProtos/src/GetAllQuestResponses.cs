/*
 * Holds two protobuf-net reply messages, one carrying quest roles and one carrying quests, each
 * pairing a status code in field 1 with a repeated record list in field 2. In both, the status
 * starts at UnableToCompleteOperation and the list is created once and filled in place by the
 * serializer. A freshly built or empty reply therefore reads as a failure with no items until a
 * sender sets Success. Fields the classes do not declare are kept in a lazily created extension
 * store reached through IExtensible.
 */
namespace AppProtos {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using ProtoBuf;

  [System.Serializable, ProtoContract(Name=@"GetAllQuestRolesResponse")]
  public class GetAllQuestRolesResponse : IExtensible {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(GetAllQuestRolesResponse.Status.UnableToCompleteOperation)]
    public GetAllQuestRolesResponse.Status status {
      get { return _status;}
      set { _status = value;}
    }
    /// <summary>
    /// Matches the DefaultValue attribute, so protobuf-net omits field 1 while it holds this value,
    /// and a reader that finds no field 1 keeps it; a reply only says Success if 2 was actually
    /// sent.
    /// </summary>
    private GetAllQuestRolesResponse.Status _status = GetAllQuestRolesResponse.Status.UnableToCompleteOperation;

    [global::ProtoBuf.ProtoMember(2, Name=@"questRoles", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<QuestRole> questRoles { get { return _questRoles; } }
    private readonly List<QuestRole> _questRoles = new List<QuestRole>();
    private IExtension extensionObject;

    [ProtoContract(Name=@"Status")]
    public enum Status
    {
            
      [ProtoEnum(Name=@"UnableToCompleteOperation", Value=1)]
      UnableToCompleteOperation = 1,
            
      [ProtoEnum(Name=@"Success", Value=2)]
      Success = 2
    }
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  [System.Serializable, ProtoContract(Name=@"GetAllQuestsResponse")]
  public class GetAllQuestsResponse : IExtensible {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(GetAllQuestsResponse.Status.UnableToCompleteOperation)]
    public GetAllQuestsResponse.Status status {
      get { return _status;}
      set { _status = value;}
    }
    private GetAllQuestsResponse.Status _status = GetAllQuestsResponse.Status.UnableToCompleteOperation;

    [global::ProtoBuf.ProtoMember(2, Name=@"quests", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Quest> quests { get { return _quests; } }
    private readonly List<Quest> _quests = new List<Quest>();
    private IExtension extensionObject;

    [ProtoContract(Name=@"Status")]
    public enum Status
    {
            
      [ProtoEnum(Name=@"UnableToCompleteOperation", Value=1)]
      UnableToCompleteOperation = 1,
            
      [ProtoEnum(Name=@"Success", Value=2)]
      Success = 2
    }
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
