/*
 * Holds a song title as three numeric parts plus a text title, in a protobuf-net message with tags
 * 1 to 4. The parts and the title are separate fields, and nothing in this class keeps them
 * consistent with each other.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace AppProtos
{
  [Serializable, ProtoContract(Name = @"SongTitle")]
  public partial class SongTitle : IExtensible
  {
    /// <summary>
    /// Zero is the default, so a part left at 0 is not written and reads back as 0. A zero part
    /// cannot be told apart from an absent one.
    /// </summary>
    private uint _part1;
    private uint _part2;
    private uint _part3;
    private string _title = "";

    public SongTitle() { }

    [DefaultValue(default(uint))]
    [ProtoMember(1, IsRequired = false, Name = @"part1", DataFormat = DataFormat.TwosComplement)]
    public uint part1
    {
        get { return _part1; }
        set { _part1 = value; }
    }

    [DefaultValue(default(uint))]
    [ProtoMember(2, IsRequired = false, Name = @"part2", DataFormat = DataFormat.TwosComplement)]
    public uint part2
    {
        get { return _part2; }
        set { _part2 = value; }
    }

    [DefaultValue(default(uint))]
    [ProtoMember(3, IsRequired = false, Name = @"part3", DataFormat = DataFormat.TwosComplement)]
    public uint part3
    {
        get { return _part3; }
        set { _part3 = value; }
    }

    [DefaultValue("")]
    [ProtoMember(4, IsRequired = false, Name = @"title", DataFormat = DataFormat.Default)]
    public string title
    {
        get { return _title; }
        set { _title = value; }
    }

    #region IExtensible
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }
}
