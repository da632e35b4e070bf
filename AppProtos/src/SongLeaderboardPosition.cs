/*
 * Describes one entry on a song leaderboard as a protobuf-net message of eleven optional fields.
 * These are ids and names as strings, rank and delta as signed 64-bit varints, sales as a double,
 * two flags, a nested SongTitle and an InspirationTypeEnum value. Each field is skipped when
 * encoding if it equals its [DefaultValue], and the field initializers give the same values. A
 * decoded message that lacks a field therefore matches a freshly constructed one.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace AppProtos
{
  [Serializable, ProtoContract(Name = @"SongLeaderboardPosition")]
  public partial class SongLeaderboardPosition : IExtensible
  {
    /// <summary>
    /// The id here is a string, unlike the uint ids of Skill, SkillLevel and SongTitleWord.
    /// </summary>
    private string _id = "";
    private long _rank;
    private string _songName = "";
    private string _author = "";
    private string _authorId = "";
    private double _sales;
    /// <summary>
    /// Written only when true, since false is the default.
    /// </summary>
    private bool _highlight;
    /// <summary>
    /// Signed 64-bit. With TwosComplement, a negative value such as -3 is written as a ten-byte
    /// varint, while 3 takes one byte.
    /// </summary>
    private long _delta;
    /// <summary>
    /// A nested message that stays null unless it is set or present on the wire, so code reading
    /// this entry must allow for null.
    /// </summary>
    private SongTitle _songTitle;
    private bool _hasVideo;
    private InspirationTypeEnum _inspiration = InspirationTypeEnum.None;

    public SongLeaderboardPosition() { }

    [DefaultValue("")]
    [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.Default)]
    public string id
    {
        get { return _id; }
        set { _id = value; }
    }

    [DefaultValue(default(long))]
    [ProtoMember(2, IsRequired = false, Name = @"rank", DataFormat = DataFormat.TwosComplement)]
    public long rank
    {
        get { return _rank; }
        set { _rank = value; }
    }

    [DefaultValue("")]
    [ProtoMember(3, IsRequired = false, Name = @"songName", DataFormat = DataFormat.Default)]
    public string songName
    {
        get { return _songName; }
        set { _songName = value; }
    }

    [DefaultValue("")]
    [ProtoMember(4, IsRequired = false, Name = @"author", DataFormat = DataFormat.Default)]
    public string author
    {
        get { return _author; }
        set { _author = value; }
    }

    [DefaultValue("")]
    [ProtoMember(5, IsRequired = false, Name = @"authorId", DataFormat = DataFormat.Default)]
    public string authorId
    {
        get { return _authorId; }
        set { _authorId = value; }
    }

    [DefaultValue(default(double))]
    [ProtoMember(6, IsRequired = false, Name = @"sales", DataFormat = DataFormat.TwosComplement)]
    public double sales
    {
        get { return _sales; }
        set { _sales = value; }
    }

    [DefaultValue(false)]
    [ProtoMember(7, IsRequired = false, Name = @"highlight", DataFormat = DataFormat.Default)]
    public bool highlight
    {
        get { return _highlight; }
        set { _highlight = value; }
    }

    [DefaultValue(default(long))]
    [ProtoMember(8, IsRequired = false, Name = @"delta", DataFormat = DataFormat.TwosComplement)]
    public long delta
    {
        get { return _delta; }
        set { _delta = value; }
    }

    [DefaultValue(null)]
    [ProtoMember(9, IsRequired = false, Name = @"songTitle", DataFormat = DataFormat.Default)]
    public SongTitle songTitle
    {
        get { return _songTitle; }
        set { _songTitle = value; }
    }

    [DefaultValue(false)]
    [ProtoMember(10, IsRequired = false, Name = @"hasVideo", DataFormat = DataFormat.Default)]
    public bool hasVideo
    {
        get { return _hasVideo; }
        set { _hasVideo = value; }
    }

    [DefaultValue(InspirationTypeEnum.None)]
    [ProtoMember(11, IsRequired = false, Name = @"inspiration", DataFormat = DataFormat.TwosComplement)]
    public InspirationTypeEnum inspiration
    {
        get { return _inspiration; }
        set { _inspiration = value; }
    }

    #region IExtensible

    private IExtension extensionObject;
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    #endregion

  }
}
