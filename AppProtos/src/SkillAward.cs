/*
 * Pairs a skill id with a LevelAward as a protobuf-net message. The award is a nested message in
 * field 2 and stays null until set or decoded.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace AppProtos
{
  [Serializable, ProtoContract(Name = @"SkillAward")]
  public partial class SkillAward : IExtensible
  {
    /// <summary>
    /// Signed here, while Skill.id is uint. With TwosComplement, a negative value such as -1 is
    /// written as a ten-byte varint.
    /// </summary>
    private int _skillId;
    private LevelAward _levelAward;

    public SkillAward() { }

    [DefaultValue(default(int))]
    [ProtoMember(1, IsRequired = false, Name = @"skillId", DataFormat = DataFormat.TwosComplement)]
    public int skillId
    {
        get { return _skillId; }
        set { _skillId = value; }
    }

    [DefaultValue(null)]
    [ProtoMember(2, IsRequired = false, Name = @"levelAward", DataFormat = DataFormat.Default)]
    public LevelAward levelAward
    {
        get { return _levelAward; }
        set { _levelAward = value; }
    }

    #region IExtensible

    private IExtension extensionObject;
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    #endregion
  }
}
