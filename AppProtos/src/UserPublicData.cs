/*
 * Defines a user data message that protobuf-net serializes, made of two strings, unsigned
 * counters, two repeated sub-message lists and five integer color values. Scalars are optional and
 * are skipped on write when equal to their defaults. The two lists are readonly, created with the
 * object and filled by appending. Unknown incoming fields are kept through GetExtensionObject.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace AppProtos {
  #region Messages

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserPublicData")]
  public class UserPublicData : global::ProtoBuf.IExtensible {
    #region Member Variables
    private string _userId = "";
    private string _username = "";
    /// <summary>
    /// Unsigned 64-bit number written as a plain varint under tag 3; when it is absent on the wire
    /// it stays 0.
    /// </summary>
    private ulong _dateLastLogin = 0UL;
    /// <summary>
    /// uint fields in TwosComplement format are plain varints, so level 300 takes two bytes: 300 is
    /// 0x12C, sent as 0xAC then 0x02.
    /// </summary>
    private uint _level = 0;
    private uint _fame = 0;
    private uint _genderId = 0;
    /// <summary>
    /// Readonly, so the skills property has no setter; protobuf-net adds one UserSkill for each tag
    /// 8 entry it reads.
    /// </summary>
    private readonly scg::List<UserSkill> _skills = new scg::List<UserSkill>();
    private bool _friend = false;
    private long _fanCount = 0L;
    private readonly scg::List<EquippedBodyItem> _equippedBodyItems = new scg::List<EquippedBodyItem>();
    /// <summary>
    /// The five color ints (tags 11 to 15) are plain varints. 0 is both initializer and
    /// DefaultValue, so a color of 0 is not written and a missing tag reads as 0.
    /// </summary>
    private int _eyeColor = 0;
    private int _eyeShadowColor = 0;
    private int _hairColor = 0;
    private int _lipColor = 0;
    private int _skinColor = 0;
    /// <summary>
    /// Not a message member; null until protobuf-net needs somewhere to put unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    #endregion
    public UserPublicData() {}
    #region Public Properties

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string userId {
      get { return _userId; }
      set { _userId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string username {
      get { return _username; }
      set { _username = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="dateLastLogin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0f)]
    public ulong dateLastLogin {
      get { return _dateLastLogin; }
      set { _dateLastLogin = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint level {
      get { return _level; }
      set { _level = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="fame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint fame {
      get { return _fame; }
      set { _fame = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="genderId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint genderId {
      get { return _genderId; }
      set { _genderId = value; }
    }

    /// <summary>
    /// friend carries tag 7 and skills tag 8, whatever order the fields and properties are declared
    /// in; the tag number alone identifies each field on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="friend", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool friend {
      get { return _friend; }
      set { _friend = value; }
    }

    [global::ProtoBuf.ProtoMember(8, Name="skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<UserSkill> skills {
      get { return _skills; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="fanCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long fanCount {
      get { return _fanCount; }
      set { _fanCount = value; }
    }

    /// <summary>
    /// Each EquippedBodyItem is written as its own length-prefixed tag 10 entry. An empty list
    /// writes nothing, and reading appends to whatever the list already holds.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, Name="equippedBodyItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<EquippedBodyItem> equippedBodyItems {
      get { return _equippedBodyItems; }
    }

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="eyeColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int eyeColor {
      get { return _eyeColor; }
      set { _eyeColor = value; }
    }

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="eyeShadowColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int eyeShadowColor {
      get { return _eyeShadowColor; }
      set { _eyeShadowColor = value; }
    }

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name="hairColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int hairColor {
      get { return _hairColor; }
      set { _hairColor = value; }
    }

    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name="lipColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int lipColor {
      get { return _lipColor; }
      set { _lipColor = value; }
    }

    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name="skinColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int skinColor {
      get { return _skinColor; }
      set { _skinColor = value; }
    }
    #endregion
    #region Methods
    /// <summary>
    /// The ref argument lets the library assign extensionObject on the first request that asks for
    /// creation.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return  global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    #endregion

  }

  #endregion


}

#endregion Designer generated code
