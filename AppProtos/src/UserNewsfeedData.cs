/*
 * Defines one newsfeed entry as a protobuf-net message; instances arrive inside
 * UserLoginResponse.newsfeedsToShow, one per tag 15 element. Every property is optional, with a
 * default equal to its field initializer, so an entry left entirely at defaults encodes no fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace AppProtos {
  #region Messages

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserNewsfeedData")]
  public class UserNewsfeedData : global::ProtoBuf.IExtensible {
    #region Member Variables
    private int _newsOutletId = 0;
    private int _projectId = 0;
    private string _message = "";
    /// <summary>
    /// Unsigned 64-bit value written as a plain varint under tag 4; a message without tag 4 leaves
    /// it at 0.
    /// </summary>
    private ulong _dateClaimable = 0UL;
    /// <summary>
    /// default(bool) is false, so only true is written for tag 5, and a missing tag reads as false.
    /// </summary>
    private bool _isClaimed = default(bool);
    private int _fame = 0;
    /// <summary>
    /// Not a message member itself; it holds unknown incoming fields through GetExtensionObject.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The initializer and the DefaultValue both name NewsOutletMessage.Type.None, so None is not
    /// written under tag 7 and is what a reader gets when tag 7 is absent.
    /// </summary>
    private NewsOutletMessage.Type _type = NewsOutletMessage.Type.None;
    private string _songTitleString = "";
    #endregion
    public UserNewsfeedData() {}
    #region Public Properties

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="newsOutletId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int newsOutletId {
      get { return _newsOutletId; }
      set { _newsOutletId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="projectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int projectId {
      get { return _projectId; }
      set { _projectId = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string message {
      get { return _message; }
      set { _message = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="dateClaimable", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0f)]
    public ulong dateClaimable {
      get { return _dateClaimable; }
      set { _dateClaimable = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="isClaimed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isClaimed {
      get { return _isClaimed; }
      set { _isClaimed = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="fame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int fame {
      get { return _fame; }
      set { _fame = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(NewsOutletMessage.Type.None)]
    public NewsOutletMessage.Type type {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// The empty string is the default and is skipped; a non-empty value is written as
    /// length-prefixed UTF-8 under tag 8.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="songTitleString", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string songTitleString {
      get { return _songTitleString; }
      set { _songTitleString = value; }
    }
    #endregion
    #region Methods
    /// <summary>
    /// Returns the lazily created extension store; with createIfMissing false and nothing stored,
    /// it returns null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return  global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    #endregion

  }

  #endregion


}

#endregion Designer generated code
