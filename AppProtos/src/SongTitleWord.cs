/*
 * Defines two protobuf-net messages. SongTitleWord holds a word with an id and a title position,
 * and SongTitleWordServiceCallResponse wraps one such word together with a success or failure
 * status. The response nests the word as field 2, so decoding a response also builds the
 * SongTitleWord inside it. The status starts as a failure and has to be set to Success explicitly.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace AppProtos
{
  [Serializable, ProtoContract(Name = @"SongTitleWord")]
  public partial class SongTitleWord : IExtensible
  {
    private uint _id;
    private string _word = "";
    /// <summary>
    /// An unsigned position. 0 is the default and is never written, so a word at position 0 encodes
    /// without this field.
    /// </summary>
    private uint _titlePosition;

    public SongTitleWord() {}

    [DefaultValue(default(uint))]
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    [DefaultValue("")]
    [ProtoMember(2, IsRequired = false, Name=@"word", DataFormat = DataFormat.Default)]
    public string word
    {
      get { return _word; }
      set { _word = value; }
    }

    [DefaultValue(default(uint))]
    [ProtoMember(3, IsRequired = false, Name=@"titlePosition", DataFormat = DataFormat.TwosComplement)]
    public uint titlePosition
    {
      get { return _titlePosition; }
      set { _titlePosition = value; }
    }

    #region IExtensible
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }
  
  [Serializable, ProtoContract(Name=@"SongTitleWordServiceCallResponse")]
  public partial class SongTitleWordServiceCallResponse : IExtensible
  {
    /// <summary>
    /// Uses its own nested Status enum, a type distinct from ServiceCallResponse.Status even though
    /// the values match, so converting between them needs an explicit cast.
    /// </summary>
    private Status _status = global::AppProtos.SongTitleWordServiceCallResponse.Status.UnableToCompleteOperation;
    private SongTitleWord _songTitleWord = null;

    public SongTitleWordServiceCallResponse() {}

    [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(global::AppProtos.SongTitleWordServiceCallResponse.Status.UnableToCompleteOperation)]
    public Status status
    {
      get { return _status; }
      set { _status = value; }
    }

    /// <summary>
    /// Null by default and not written while null, so a decoded response without tag 2 has no word
    /// to read.
    /// </summary>
    [DefaultValue(null)]
    [ProtoMember(2, IsRequired = false, Name=@"songTitleWord", DataFormat = DataFormat.Default)]
    public SongTitleWord songTitleWord
    {
      get { return _songTitleWord; }
      set { _songTitleWord = value; }
    }

    #region IExtensible
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion

    [ProtoContract(Name = @"Status")]
    public enum Status
    {
      
      [ProtoEnum(Name=@"Success", Value=0)]
      Success = 0,
            
      [ProtoEnum(Name=@"UnableToCompleteOperation", Value=1)]
      UnableToCompleteOperation = 1
    }
  }

}
