/*
 * Declares the protobuf-net message contracts the client exchanges with the game server: newsfeed
 * entries and the newsfeed claim request and response, news outlets and their messages, NPCs,
 * store packages, outcomes, ownable properties, and the per-request security block. Each class
 * keeps its values in private backing fields, and most of those fields start at the same value
 * their DefaultValue attribute declares, so a member the sender left out because it held its
 * default reads back as that same value. Scalar and nested-message members are optional. Repeated
 * members are read-only lists that the serializer fills in place. The request and response types
 * put a PayloadSecurity in field 1, ahead of their own data. Every class implements IExtensible,
 * so fields this schema does not know are kept when a message is read and written again.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace AppProtos {

  /// <summary>
  /// Newsfeed entry with six optional varint members. Every field starts at its declared default,
  /// so a freshly constructed instance serializes to zero bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Newsfeed")]
  public class Newsfeed : global::ProtoBuf.IExtensible {
    #region Fields
    /// <summary>
    /// Backing fields use the same initial value as their DefaultValue attribute; if one changes
    /// without the other, an instance that never set the member no longer matches what a reader
    /// assumes for an absent field.
    /// </summary>
    private int id_ = 0;
    /// <summary>
    /// Defaults to professional, unlike NewsOutletMessage, whose projectType defaults to none; a
    /// Newsfeed with projectType professional is left off the wire and still decodes as
    /// professional.
    /// </summary>
    private AppProtos.Project.Type projectType_ = AppProtos.Project.Type.professional;
    private int newsOutletId_ = 0;
    private int messageIdGood_ = 0;
    private int messageIdBad_ = 0;
    private int projectId_ = 0;
    /// <summary>
    /// Holds wire fields this contract does not recognise; stays null until GetExtensionObject is
    /// asked to create it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    #endregion

    #region Properties
    /// <summary>
    /// Field 1 as a plain varint, so key byte 0x08; 300 encodes as 0x08 0xAC 0x02, while any
    /// negative value takes ten bytes because TwosComplement does not zig-zag; 0 equals the default
    /// and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public global::System.Int32 id {
      get { return id_; }
      set { id_ = value; }
    }

    /// <summary>
    /// The enum is sent as the varint of its underlying number; renumbering Project.Type would
    /// silently change how stored or in-flight messages decode.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"projectType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.Project.Type.professional)]
    public AppProtos.Project.Type projectType {
      get { return projectType_; }
      set { projectType_ = value; }
    }

    /// <summary>
    /// Field 3; 0 is the default and is omitted on write.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"newsOutletId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public global::System.Int32 newsOutletId {
      get { return newsOutletId_; }
      set { newsOutletId_ = value; }
    }

    /// <summary>
    /// Fields 4 and 5 are independent ints with no check tying them together; either may be 0, and
    /// 0 is never written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"messageIdGood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public global::System.Int32 messageIdGood {
      get { return messageIdGood_; }
      set { messageIdGood_ = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"messageIdBad", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public global::System.Int32 messageIdBad {
      get { return messageIdBad_; }
      set { messageIdBad_ = value; }
    }

    /// <summary>
    /// Field 6, the last tag used here; a new member needs a tag above 6 so older readers treat it
    /// as unknown instead of misreading it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"projectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public global::System.Int32 projectId {
      get { return projectId_; }
      set { projectId_ = value; }
    }

    #endregion

    /// <summary>
    /// protobuf-net calls this while reading and writing; it lazily creates the extension store in
    /// extensionObject when createIfMissing is true, which lets unknown fields round-trip.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Client request naming one project to claim newsfeed rewards for, sent together with the
  /// caller's security block.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewsfeedClaimRequest")]
  public class NewsfeedClaimRequest : global::ProtoBuf.IExtensible {
    #region Fields
    private int projectId_ = 0;
    private global::ProtoBuf.IExtension extensionObject;
    #endregion

    #region Properties
    /// <summary>
    /// Auto-property with no backing initializer, so it starts null; the null default means an
    /// unset security block is simply left off the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::AppProtos.PayloadSecurity payloadSecurity { get; set; }

    /// <summary>
    /// Field 2; a projectId of 0 is the default and is not sent, so the server receives the same
    /// value as if the field were absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"projectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public global::System.Int32 projectId {
      get { return projectId_; }
      set { projectId_ = value; }
    }

    #endregion

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Server reply to NewsfeedClaimRequest. The status enum says which of the optional members carry
  /// meaningful data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewsfeedClaimResponse")]
  public class NewsfeedClaimResponse : global::ProtoBuf.IExtensible {
    #region Fields
    /// <summary>
    /// Starts at ProtoResponseMappingError, so a reply that carries no status field at all decodes
    /// as that status rather than as a success.
    /// </summary>
    private AppProtos.NewsfeedClaimResponse.Status status_ = AppProtos.NewsfeedClaimResponse.Status.ProtoResponseMappingError;
    /// <summary>
    /// Nested messages default to null and are only written when set; readers must check for null
    /// before use.
    /// </summary>
    private AppProtos.FameLeaderboardPosition leaderboardPosition_ = null;
    /// <summary>
    /// Int64 varint; as with the ints, a negative count would cost ten bytes on the wire.
    /// </summary>
    private global::System.Int64 timeLeftInSeconds_ = 0;
    /// <summary>
    /// Readonly and initialised here, so the list is never null; callers add to it instead of
    /// replacing it.
    /// </summary>
    private readonly scg::List<AppProtos.UserNewsfeedData> newsfeedData_ = new scg::List<AppProtos.UserNewsfeedData> {};
    private AppProtos.LeagueAward leagueAward_ = null;
    private global::ProtoBuf.IExtension extensionObject;
    #endregion

    #region Properties
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::AppProtos.PayloadSecurity payloadSecurity { get; set; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.NewsfeedClaimResponse.Status.ProtoResponseMappingError)]
    public AppProtos.NewsfeedClaimResponse.Status status {
      get { return status_; }
      set { status_ = value; }
    }

    /// <summary>
    /// Field 3, length-delimited (key byte 0x1A) because it is a nested message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"leaderboardPosition", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AppProtos.FameLeaderboardPosition leaderboardPosition {
      get { return leaderboardPosition_; }
      set { leaderboardPosition_ = value; }
    }

    /// <summary>
    /// The 0L default matches the Int64 type, so a zero time-left is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"timeLeftInSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public global::System.Int64 timeLeftInSeconds {
      get { return timeLeftInSeconds_; }
      set { timeLeftInSeconds_ = value; }
    }

    /// <summary>
    /// No setter and no DefaultValue: the serializer appends each element it reads, so
    /// deserializing into an instance that already holds items adds to them. Each element goes out
    /// as its own key byte 0x2A followed by a length-prefixed UserNewsfeedData; an empty list
    /// writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name = @"newsfeedData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<AppProtos.UserNewsfeedData> newsfeedData {
      get { return newsfeedData_; }
    }

    /// <summary>
    /// Field 6, optional nested message; null means no award accompanies this reply.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"leagueAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AppProtos.LeagueAward leagueAward {
      get { return leagueAward_; }
      set { leagueAward_ = value; }
    }
    #endregion

    #region Nested types
    /// <summary>
    /// Values run from 1 to 6 with no zero member; the wire carries these numbers, so they must
    /// stay stable across client and server.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Status")]
    public enum Status {
      
      [global::ProtoBuf.ProtoEnum(Name=@"SuccessClaimFame", Value=1)]
      SuccessClaimFame = 1,
      
      [global::ProtoBuf.ProtoEnum(Name=@"SuccessTimeLeft", Value=2)]
      SuccessTimeLeft = 2,
      
      /// <summary>
      /// This is also the value a default-constructed response carries, so a server reply that left
      /// status unset is indistinguishable from one that set it explicitly to this.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"ProtoResponseMappingError", Value=3)]
      ProtoResponseMappingError = 3,
      
      [global::ProtoBuf.ProtoEnum(Name=@"NothingToClaim", Value=4)]
      NothingToClaim = 4,
      
      [global::ProtoBuf.ProtoEnum(Name=@"InvalidProjectId", Value=5)]
      InvalidProjectId = 5,
      
      [global::ProtoBuf.ProtoEnum(Name=@"AlreadyClaimed", Value=6)]
      AlreadyClaimed = 6
    }
    #endregion

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Describes one news outlet; all ids and the version are unsigned.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewsOutlet")]
  public class NewsOutlet : global::ProtoBuf.IExtensible {
    #region Fields
    /// <summary>
    /// uint fields are plain varints; a value above int.MaxValue still fits in five bytes.
    /// </summary>
    private uint newsOutletId_ = 0;
    private string displayName_ = "";
    private string feedName_ = "";
    private string imageUrl_ = "";
    private uint version_ = 0;
    private global::ProtoBuf.IExtension extensionObject;
    #endregion

    #region Properties
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"newsOutletId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint newsOutletId {
      get { return newsOutletId_; }
      set { newsOutletId_ = value; }
    }

    /// <summary>
    /// Strings default to empty, and an empty string is not written; 2, 3 and 4 are
    /// length-delimited fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"displayName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string displayName {
      get { return displayName_; }
      set { displayName_ = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"feedName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string feedName {
      get { return feedName_; }
      set { feedName_ = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"imageUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string imageUrl {
      get { return imageUrl_; }
      set { imageUrl_ = value; }
    }

    /// <summary>
    /// Field 5, unsigned; zero is the default and is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint version {
      get { return version_; }
      set { version_ = value; }
    }

    #endregion

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single outlet message tagged with what kind of event it reports and, optionally, a project
  /// type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewsOutletMessage")]
  public class NewsOutletMessage : global::ProtoBuf.IExtensible {
    #region Fields
    private string message_ = "";
    /// <summary>
    /// Defaults to None, whose value is 1, so None is the member left off the wire rather than a
    /// zero.
    /// </summary>
    private AppProtos.NewsOutletMessage.Type type_ = AppProtos.NewsOutletMessage.Type.None;
    /// <summary>
    /// Defaults to none here, whereas Newsfeed defaults its own projectType to professional.
    /// </summary>
    private AppProtos.Project.Type projectType_ = AppProtos.Project.Type.none;
    private global::ProtoBuf.IExtension extensionObject;
    #endregion

    #region Properties
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string message {
      get { return message_; }
      set { message_ = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.NewsOutletMessage.Type.None)]
    public AppProtos.NewsOutletMessage.Type type {
      get { return type_; }
      set { type_ = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"projectType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.Project.Type.none)]
    public AppProtos.Project.Type projectType {
      get { return projectType_; }
      set { projectType_ = value; }
    }
    #endregion

    #region Nested types
    /// <summary>
    /// Numbered from 1 to 5; the wire carries these numbers, so reordering or renumbering breaks
    /// compatibility.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Type")]
    public enum Type {
      
      [global::ProtoBuf.ProtoEnum(Name=@"None", Value=1)]
      None = 1,
      
      [global::ProtoBuf.ProtoEnum(Name=@"ProjectFinish", Value=2)]
      ProjectFinish = 2,
      
      [global::ProtoBuf.ProtoEnum(Name=@"ProjectGood", Value=3)]
      ProjectGood = 3,
      
      [global::ProtoBuf.ProtoEnum(Name=@"ProjectBad", Value=4)]
      ProjectBad = 4,
      
      [global::ProtoBuf.ProtoEnum(Name=@"FameDecay", Value=5)]
      FameDecay = 5
    }
    #endregion

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Full NPC description: identity, fame, gender id, two repeated lists, five colour ints, image,
  /// version and personality, spread over fields 1 to 14.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Npc")]
  public class Npc : global::ProtoBuf.IExtensible {
    #region Fields
    private uint npcId_ = 0;
    private string displayName_ = "";
    private uint fame_ = 0;
    private uint genderId_ = 0;
    /// <summary>
    /// Both repeated lists are readonly and never null; the serializer appends to them on read.
    /// </summary>
    private readonly scg::List<AppProtos.UserSkill> skills_ = new scg::List<AppProtos.UserSkill> {};
    private readonly scg::List<AppProtos.BodyItem> bodyItems_ = new scg::List<AppProtos.BodyItem> {};
    /// <summary>
    /// The colour members are signed ints; a negative value encodes as ten bytes because
    /// TwosComplement is used rather than zig-zag.
    /// </summary>
    private int hairColor_ = 0;
    private int skinColor_ = 0;
    private int eyeColor_ = 0;
    private int lipColor_ = 0;
    private int eyeShadowColor_ = 0;
    private string imageUrl_ = "";
    private uint version_ = 0;
    private AppProtos.PersonalityEnum personality_ = AppProtos.PersonalityEnum.none;
    private global::ProtoBuf.IExtension extensionObject;
    #endregion

    #region Properties
    /// <summary>
    /// Declared uint here but int in NpcSkillBalance; for non-negative values both produce the same
    /// varint bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"npcId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint npcId {
      get { return npcId_; }
      set { npcId_ = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"displayName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string displayName {
      get { return displayName_; }
      set { displayName_ = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"fame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint fame {
      get { return fame_; }
      set { fame_ = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"genderId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint genderId {
      get { return genderId_; }
      set { genderId_ = value; }
    }

    /// <summary>
    /// Field 5; each UserSkill is written as its own length-prefixed entry with key byte 0x2A.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name = @"skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<AppProtos.UserSkill> skills {
      get { return skills_; }
    }

    /// <summary>
    /// Field 6; same append-on-read behaviour as skills.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name = @"bodyItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<AppProtos.BodyItem> bodyItems {
      get { return bodyItems_; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"hairColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int hairColor {
      get { return hairColor_; }
      set { hairColor_ = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"skinColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int skinColor {
      get { return skinColor_; }
      set { skinColor_ = value; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"eyeColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int eyeColor {
      get { return eyeColor_; }
      set { eyeColor_ = value; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"lipColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int lipColor {
      get { return lipColor_; }
      set { lipColor_ = value; }
    }

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"eyeShadowColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int eyeShadowColor {
      get { return eyeShadowColor_; }
      set { eyeShadowColor_ = value; }
    }

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"imageUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string imageUrl {
      get { return imageUrl_; }
      set { imageUrl_ = value; }
    }

    /// <summary>
    /// Field 13, unsigned; zero is the default and is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint version {
      get { return version_; }
      set { version_ = value; }
    }

    /// <summary>
    /// Defaults to PersonalityEnum.none, so an NPC with that personality omits field 14.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"personality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.PersonalityEnum.none)]
    public AppProtos.PersonalityEnum personality {
      get { return personality_; }
      set { personality_ = value; }
    }
    #endregion

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pairs an NPC id with a list of skills; carries no other NPC data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NpcSkillBalance")]
  public class NpcSkillBalance : global::ProtoBuf.IExtensible {
    #region Fields
    /// <summary>
    /// Signed, unlike Npc.npcId; a negative id would take ten bytes on the wire.
    /// </summary>
    private int npcId_ = 0;
    private readonly scg::List<AppProtos.UserSkill> skills_ = new scg::List<AppProtos.UserSkill> {};
    private global::ProtoBuf.IExtension extensionObject;
    #endregion

    #region Properties
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"npcId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int npcId {
      get { return npcId_; }
      set { npcId_ = value; }
    }

    /// <summary>
    /// Readonly list that the serializer appends to; an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name = @"skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<AppProtos.UserSkill> skills {
      get { return skills_; }
    }
    #endregion

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A purchasable package: display name key, ordering, two prices, an app store id, a start and
  /// end value, contents and image.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OrderPackage")]
  public class OrderPackage : global::ProtoBuf.IExtensible {
    #region Fields
    private uint id_ = 0;
    private string locIdName_ = "";
    private uint order_ = 0;
    /// <summary>
    /// The only float in these contracts; it keeps single precision, so an amount such as 0.1 is
    /// stored as its nearest float.
    /// </summary>
    private float usdCost_ = 0F;
    private uint hardCurrencyCost_ = 0;
    private string appStoreId_ = "";
    private ulong startDate_ = 0;
    private ulong endDate_ = 0;
    private readonly scg::List<AppProtos.OrderPackageContent> items_ = new scg::List<AppProtos.OrderPackageContent> {};
    private string imageUrl_ = "";
    private global::ProtoBuf.IExtension extensionObject;
    #endregion

    #region Properties
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint id {
      get { return id_; }
      set { id_ = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"locIdName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string locIdName {
      get { return locIdName_; }
      set { locIdName_ = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint order {
      get { return order_; }
      set { order_ = value; }
    }

    /// <summary>
    /// FixedSize makes this wire type 5: key byte 0x25 followed by four little-endian IEEE single
    /// bytes, so it costs five bytes whatever the value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"usdCost", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float usdCost {
      get { return usdCost_; }
      set { usdCost_ = value; }
    }

    /// <summary>
    /// Field 5, unsigned varint; zero is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"hardCurrencyCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint hardCurrencyCost {
      get { return hardCurrencyCost_; }
      set { hardCurrencyCost_ = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"appStoreId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string appStoreId {
      get { return appStoreId_; }
      set { appStoreId_ = value; }
    }

    /// <summary>
    /// Field 7 as an unsigned 64-bit varint. The attribute's default is a float literal while the
    /// field is a ulong initialised to 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"startDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public ulong startDate {
      get { return startDate_; }
      set { startDate_ = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"endDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public ulong endDate {
      get { return endDate_; }
      set { endDate_ = value; }
    }

    /// <summary>
    /// Field 9; each OrderPackageContent is appended on read and written as a separate
    /// length-prefixed entry.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<AppProtos.OrderPackageContent> items {
      get { return items_; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"imageUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string imageUrl {
      get { return imageUrl_; }
      set { imageUrl_ = value; }
    }

    #endregion

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One line of a package's contents: a kind, a quantity and a reference id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OrderPackageContent")]
  public class OrderPackageContent : global::ProtoBuf.IExtensible {
    #region Fields
    /// <summary>
    /// Defaults to SoftCurrency, value 1, so content of that type omits field 1 entirely.
    /// </summary>
    private AppProtos.OrderPackageContent.Type type_ = AppProtos.OrderPackageContent.Type.SoftCurrency;
    private uint quantity_ = 0;
    private uint refId_ = 0;
    private global::ProtoBuf.IExtension extensionObject;
    #endregion

    #region Properties
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.OrderPackageContent.Type.SoftCurrency)]
    public AppProtos.OrderPackageContent.Type type {
      get { return type_; }
      set { type_ = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"quantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint quantity {
      get { return quantity_; }
      set { quantity_ = value; }
    }

    /// <summary>
    /// Field 3; zero is the default and is omitted on write.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"refId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint refId {
      get { return refId_; }
      set { refId_ = value; }
    }
    #endregion

    #region Nested types
    /// <summary>
    /// Numbered 1 to 4 with no zero member; these numbers are what travels on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Type")]
    public enum Type {
      
      [global::ProtoBuf.ProtoEnum(Name=@"SoftCurrency", Value=1)]
      SoftCurrency = 1,
      
      [global::ProtoBuf.ProtoEnum(Name=@"HardCurrency", Value=2)]
      HardCurrency = 2,
      
      [global::ProtoBuf.ProtoEnum(Name=@"Energy", Value=3)]
      Energy = 3,
      
      [global::ProtoBuf.ProtoEnum(Name=@"Freebies", Value=4)]
      Freebies = 4
    }
    #endregion

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Encapsulates rewards and changes for a single possible outcome
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Outcome")]
  public class Outcome : global::ProtoBuf.IExtensible {
    #region Fields
    /// <summary>
    /// Every collection here is readonly, initialised empty and filled by the serializer on read.
    /// </summary>
    private uint outcomeId_ = 0;
    private readonly scg::List<AppProtos.Reward> rewards_ = new scg::List<AppProtos.Reward> {};
    private readonly scg::List<AppProtos.VarChange> varChanges_ = new scg::List<AppProtos.VarChange> {};
    private readonly scg::List<AppProtos.Event> events_ = new scg::List<AppProtos.Event> {};
    private readonly scg::List<AppProtos.StringChange> stringChanges_ = new scg::List<AppProtos.StringChange> {};
    private global::ProtoBuf.IExtension extensionObject;
    #endregion

    #region Properties
    /// <summary>
    /// Field 1, unsigned varint; an outcomeId of 0 is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"outcomeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint outcomeId {
      get { return outcomeId_; }
      set { outcomeId_ = value; }
    }

    /// <summary>
    /// Fields 2 to 5 are four independent repeated nested messages; their order on the wire follows
    /// the field numbers, not the order items were added across lists.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name = @"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<AppProtos.Reward> rewards {
      get { return rewards_; }
    }

    [global::ProtoBuf.ProtoMember(3, Name = @"varChanges", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<AppProtos.VarChange> varChanges {
      get { return varChanges_; }
    }

    [global::ProtoBuf.ProtoMember(4, Name = @"events", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<AppProtos.Event> events {
      get { return events_; }
    }

    [global::ProtoBuf.ProtoMember(5, Name = @"stringChanges", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<AppProtos.StringChange> stringChanges {
      get { return stringChanges_; }
    }

    #endregion

    /// <summary>
    /// Extension hook used by protobuf-net to keep unknown fields of an Outcome across a read and
    /// write.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A property the player can own, with its locations, a variable key name, image, version and
  /// optional cost.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OwnableProperty")]
  public class OwnableProperty : global::ProtoBuf.IExtensible {
    #region Fields
    private uint id_ = 0;
    private readonly scg::List<AppProtos.Location> locations_ = new scg::List<AppProtos.Location> {};
    private string varKeyName_ = "";
    private string imageUrl_ = "";
    private uint version_ = 0;
    /// <summary>
    /// Null by default, so a property with no cost omits field 6.
    /// </summary>
    private AppProtos.Cost cost_ = null;
    private global::ProtoBuf.IExtension extensionObject;
    #endregion

    #region Properties
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint id {
      get { return id_; }
      set { id_ = value; }
    }

    /// <summary>
    /// Field 2; readonly list the serializer appends to.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name = @"locations", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<AppProtos.Location> locations {
      get { return locations_; }
    }

    /// <summary>
    /// Field 3; empty strings are the default and are not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"varKeyName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string varKeyName {
      get { return varKeyName_; }
      set { varKeyName_ = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"imageUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string imageUrl {
      get { return imageUrl_; }
      set { imageUrl_ = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public uint version {
      get { return version_; }
      set { version_ = value; }
    }

    /// <summary>
    /// Nested message as a length-delimited field with key byte 0x32; readers must allow for null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"cost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AppProtos.Cost cost {
      get { return cost_; }
      set { cost_ = value; }
    }

    #endregion

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carried as field 1 of the request and response types: a user id, a session key and a sequence
  /// number.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PayloadSecurity")]
  public class PayloadSecurity : global::ProtoBuf.IExtensible {
    #region Fields
    /// <summary>
    /// Both strings default to empty and are omitted when empty.
    /// </summary>
    private string userId_ = "";
    private string sessionKey_ = "";
    /// <summary>
    /// Unsigned 64-bit counter; its attribute default is the float literal 0F while the field
    /// starts at 0.
    /// </summary>
    private ulong syncSeq_ = 0;
    private global::ProtoBuf.IExtension extensionObject;
    #endregion

    #region Properties
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string userId {
      get { return userId_; }
      set { userId_ = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"sessionKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sessionKey {
      get { return sessionKey_; }
      set { sessionKey_ = value; }
    }

    /// <summary>
    /// Field 3 as an unsigned varint, key byte 0x18; a value of 1 encodes as 0x18 0x01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"syncSeq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public ulong syncSeq {
      get { return syncSeq_; }
      set { syncSeq_ = value; }
    }

    #endregion

    /// <summary>
    /// Same lazy extension store as the other contracts, so unknown fields in the security block
    /// are kept on round-trip.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

} // end namespace AppProtos
#endregion Designer generated code
