/*
 * Describes a skill as a protobuf-net message holding a numeric id, a display name and two
 * category ids. Each field is optional on the wire and is left out when it equals its
 * [DefaultValue], so zero ids and an empty name cost no bytes.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace AppProtos
{
  [Serializable, ProtoContract(Name = @"Skill")]
  public partial class Skill : IExtensible
  {
    private uint _id;
    /// <summary>
    /// Set to the empty string so that a message without field 2 decodes to "" rather than null.
    /// </summary>
    private string _displayName = "";
    private uint _bodyCategoryId;
    private uint _furnitureCategoryId;

    public Skill() { }

    [DefaultValue(default(uint))]
    [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
    public uint id
    {
        get { return _id; }
        set { _id = value; }
    }

    [DefaultValue("")]
    [ProtoMember(2, IsRequired = false, Name = @"displayName", DataFormat = DataFormat.Default)]
    public string displayName
    {
        get { return _displayName; }
        set { _displayName = value; }
    }

    [DefaultValue(default(uint))]
    [ProtoMember(3, IsRequired = false, Name = @"bodyCategoryId", DataFormat = DataFormat.TwosComplement)]
    public uint bodyCategoryId
    {
        get { return _bodyCategoryId; }
        set { _bodyCategoryId = value; }
    }

    [DefaultValue(default(uint))]
    [ProtoMember(4, IsRequired = false, Name = @"furnitureCategoryId", DataFormat = DataFormat.TwosComplement)]
    public uint furnitureCategoryId
    {
        get { return _furnitureCategoryId; }
        set { _furnitureCategoryId = value; }
    }

    #region IExtensible

    private IExtension extensionObject;
    
    /// <summary>
    /// Gives protobuf-net the store for fields whose tags this class does not declare, creating it
    /// only when createIfMissing is true. Such fields survive a decode and re-encode.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    #endregion
  }
}
