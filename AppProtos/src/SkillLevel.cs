/*
 * Holds one level of a skill as a protobuf-net message: its own id, the owning skill's id, the
 * level number, a points value, level-up text and a bonus percentage. Every field is an optional
 * varint or string in tags 1 to 6. Any field equal to its default of 0 or "" is omitted when
 * encoding, and decoding restores the same zero or empty value.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace AppProtos
{
  [Serializable, ProtoContract(Name = @"SkillLevel")]
  public partial class SkillLevel : IExtensible
  {
    private uint _id;
    /// <summary>
    /// Links this level to a Skill by id value only; nothing here checks that such a skill exists.
    /// </summary>
    private uint _skillId;
    private uint _level;
    private uint _points;
    private string _levelupText = "";
    private uint _bonusPercent;

    public SkillLevel() { }

    [DefaultValue(default(uint))]
    [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
    public uint id
    {
        get { return _id; }
        set { _id = value; }
    }

    [DefaultValue(default(uint))]
    [ProtoMember(2, IsRequired = false, Name = @"skillId", DataFormat = DataFormat.TwosComplement)]
    public uint skillId
    {
        get { return _skillId; }
        set { _skillId = value; }
    }

    [DefaultValue(default(uint))]
    [ProtoMember(3, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
    public uint level
    {
        get { return _level; }
        set { _level = value; }
    }

    [DefaultValue(default(uint))]
    [ProtoMember(4, IsRequired = false, Name = @"points", DataFormat = DataFormat.TwosComplement)]
    public uint points
    {
        get { return _points; }
        set { _points = value; }
    }


    [DefaultValue("")]
    [ProtoMember(5, IsRequired = false, Name = @"levelupText", DataFormat = DataFormat.Default)]
    public string levelupText
    {
        get { return _levelupText; }
        set { _levelupText = value; }
    }


    /// <summary>
    /// Stored as a whole number, so a value such as 15 stays 15 in this class; applying it is left
    /// to callers.
    /// </summary>
    [DefaultValue(default(uint))]
    [ProtoMember(6, IsRequired = false, Name = @"bonusPercent", DataFormat = DataFormat.TwosComplement)]
    public uint bonusPercent
    {
        get { return _bonusPercent; }
        set { _bonusPercent = value; }
    }

    #region IExtensible

    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    #endregion

  }
}
