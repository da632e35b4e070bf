/*
 * Declares three protobuf-net reply messages returning song title blacklist entries, title
 * inspirations and title words, each with a status enum in field 1 and a repeated record list in
 * field 2. In all three the enum numbers Success as 0 and UnableToCompleteOperation as 1, yet the
 * status field starts at 1. A new reply therefore reads as a failure, and a Success reply is
 * always written to the wire. Unrecognized fields are held in a lazily created extension store.
 */
namespace AppProtos {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using ProtoBuf;
  
  [System.Serializable, ProtoContract(Name=@"GetAllSongTitleBlacklistsReply")]
  public class GetAllSongTitleBlacklistsReply : IExtensible {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(GetAllSongTitleBlacklistsReply.Status.UnableToCompleteOperation)]
    public GetAllSongTitleBlacklistsReply.Status status {
      get { return _status;}
      set { _status = value;}
    }
    /// <summary>
    /// Matches the DefaultValue attribute; protobuf-net leaves field 1 out only while it holds
    /// UnableToCompleteOperation, and a reader without field 1 keeps this value.
    /// </summary>
    private GetAllSongTitleBlacklistsReply.Status _status = GetAllSongTitleBlacklistsReply.Status.UnableToCompleteOperation;

    /// <summary>
    /// Each SongTitle is a separate field 2 entry; deserializing into an existing reply adds to
    /// whatever entries the list already holds.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"blacklist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<SongTitle> blacklist { get { return _blacklist; } }
    private readonly List<SongTitle> _blacklist = new List<SongTitle>();
    private IExtension extensionObject;

    [ProtoContract(Name=@"Status")]
    public enum Status
    {
            
      /// <summary>
      /// Zero here, so Success encodes as 0x08 0x00; code that compares against default(Status)
      /// sees Success, not the field's initial value.
      /// </summary>
      [ProtoEnum(Name=@"Success", Value=0)]
      Success = 0,
            
      [ProtoEnum(Name=@"UnableToCompleteOperation", Value=1)]
      UnableToCompleteOperation = 1
    }
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  [System.Serializable, ProtoContract(Name=@"GetAllSongTitleInspirationsReply")]
  public class GetAllSongTitleInspirationsReply : IExtensible {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(GetAllSongTitleInspirationsReply.Status.UnableToCompleteOperation)]
    public GetAllSongTitleInspirationsReply.Status status {
      get { return _status;}
      set { _status = value;}
    }
    private GetAllSongTitleInspirationsReply.Status _status = GetAllSongTitleInspirationsReply.Status.UnableToCompleteOperation;

    [global::ProtoBuf.ProtoMember(2, Name=@"songTitleInspirations", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<SongTitleInspiration> songTitleInspirations { get { return _songTitleInspirations; } }
    /// <summary>
    /// Created with the reply and never replaced; an empty list is sent as no field 2 and read back
    /// as an empty list, not null.
    /// </summary>
    private readonly List<SongTitleInspiration> _songTitleInspirations = new List<SongTitleInspiration>();
    private IExtension extensionObject;

    [ProtoContract(Name=@"Status")]
    public enum Status
    {
            
      [ProtoEnum(Name=@"Success", Value=0)]
      Success = 0,
            
      [ProtoEnum(Name=@"UnableToCompleteOperation", Value=1)]
      UnableToCompleteOperation = 1
    }
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  [System.Serializable, ProtoContract(Name=@"GetAllSongTitleWordsReply")]
  public class GetAllSongTitleWordsReply : IExtensible {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(GetAllSongTitleWordsReply.Status.UnableToCompleteOperation)]
    public GetAllSongTitleWordsReply.Status status {
      get { return _status;}
      set { _status = value;}
    }
    private GetAllSongTitleWordsReply.Status _status = GetAllSongTitleWordsReply.Status.UnableToCompleteOperation;

    [global::ProtoBuf.ProtoMember(2, Name=@"songTitleWords", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<SongTitleWord> songTitleWords { get { return _songTitleWords; } }
    /// <summary>
    /// The readonly reference cannot be reassigned, so each reply owns its own list instance from
    /// construction onward.
    /// </summary>
    private readonly List<SongTitleWord> _songTitleWords = new List<SongTitleWord>();
    private IExtension extensionObject;

    [ProtoContract(Name=@"Status")]
    public enum Status
    {
            
      [ProtoEnum(Name=@"Success", Value=0)]
      Success = 0,
            
      [ProtoEnum(Name=@"UnableToCompleteOperation", Value=1)]
      UnableToCompleteOperation = 1
    }
  
    /// <summary>
    /// With createIfMissing false this returns the current store, which stays null for replies that
    /// carried only fields 1 and 2.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
