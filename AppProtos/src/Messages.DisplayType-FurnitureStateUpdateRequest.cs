/*
 * Describes a set of protocol buffer message contracts that protobuf-net reads and writes by
 * attribute, covering display types, equipped items, errors, events, leaderboard rows, filtered
 * words, furniture catalogue entries and furniture purchase and update traffic. Each class only
 * holds data, and each field's identity on the wire comes from its ProtoMember tag number, not
 * from its name or where it is declared. For each optional field, the DefaultValue matches the
 * field initializer. A value equal to that default is left off the wire, and a reader that finds
 * no such field keeps the same initial value. Repeated fields are readonly lists exposed only
 * through getters. Every class implements IExtensible so that fields it does not recognize are
 * kept.
 */
namespace AppProtos {
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DisplayType")]
  public partial class DisplayType : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Both fields are optional. A zero id and an empty name are not written, and they read back as
    /// 0 and "", so after a round trip an unset field looks the same as one set to those values.
    /// </summary>
    private uint _displayTypeId;
    private string _displayTypeName = "";
    /// <summary>
    /// Tag 1 is sent as an unsigned varint: ids up to 127 take one byte and, for example, 300 takes
    /// two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"displayTypeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint displayTypeId {
      get { return _displayTypeId; }
      set { _displayTypeId = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"displayTypeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string displayTypeName {
      get { return _displayTypeName; }
      set { _displayTypeName = value; }
    }
    /// <summary>
    /// Holds fields this contract does not recognize. Extensible.GetExtensionObject creates it
    /// lazily, and only when createIfMissing is true, so a message read from a peer with more
    /// fields can be written out again without losing them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The interface is implemented explicitly, which keeps the extension store off the public
    /// surface; protobuf-net reaches it through IExtensible while reading and writing.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquippedBodyItem")]
  public partial class EquippedBodyItem : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Both fields are signed ints in TwosComplement format, which is not zig-zag, so a negative
    /// value such as -1 is written as a ten-byte varint, while 0 is left out entirely.
    /// </summary>
    private int _bodyEquipCategoryId;
    private int _refId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bodyEquipCategoryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bodyEquipCategoryId {
      get { return _bodyEquipCategoryId; }
      set { _bodyEquipCategoryId = value; }
    }
    /// <summary>
    /// Because refId defaults to 0, an item whose refId was set to 0 and one whose refId was never
    /// set are identical after serialization.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"refId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int refId {
      get { return _refId; }
      set { _refId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Error")]
  public partial class Error : global::ProtoBuf.IExtensible {
    /// <summary>
    /// _message has no initializer, so it starts at the enum's zero member, UnhandledException,
    /// which is also its DefaultValue. An Error whose message was never set, or that arrived
    /// without tag 1, therefore reads as UnhandledException.
    /// </summary>
    private global::AppProtos.Error.ErrorMessage _message;
    private string _cause = "";
    /// <summary>
    /// Members travel as their numeric Value, so renumbering an existing member changes what peers
    /// already in use decode; a new member takes the next free number, here 12.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ErrorMessage")]
    public enum ErrorMessage {
      
      [global::ProtoBuf.ProtoEnum(Name=@"UnhandledException", Value=0)]
      UnhandledException = 0,
      
      [global::ProtoBuf.ProtoEnum(Name=@"UnderMaintenance", Value=1)]
      UnderMaintenance = 1,
      
      [global::ProtoBuf.ProtoEnum(Name=@"BadAuthentication", Value=2)]
      BadAuthentication = 2,
      
      [global::ProtoBuf.ProtoEnum(Name=@"WrongSyncSeq", Value=3)]
      WrongSyncSeq = 3,
      
      [global::ProtoBuf.ProtoEnum(Name=@"UserNotFound", Value=4)]
      UserNotFound = 4,
      
      [global::ProtoBuf.ProtoEnum(Name=@"MalformedPayload", Value=5)]
      MalformedPayload = 5,
      
      [global::ProtoBuf.ProtoEnum(Name=@"UnsupportedGameVersion", Value=6)]
      UnsupportedGameVersion = 6,
      
      [global::ProtoBuf.ProtoEnum(Name=@"UnsupportedLocale", Value=7)]
      UnsupportedLocale = 7,
      
      [global::ProtoBuf.ProtoEnum(Name=@"UnsupportedLocaleVersion", Value=8)]
      UnsupportedLocaleVersion = 8,
      
      [global::ProtoBuf.ProtoEnum(Name=@"OutdatedProtobuf", Value=9)]
      OutdatedProtobuf = 9,
      
      [global::ProtoBuf.ProtoEnum(Name=@"UnsupportedUnityVersion", Value=10)]
      UnsupportedUnityVersion = 10,
      
      [global::ProtoBuf.ProtoEnum(Name=@"InvalidPurchase", Value=11)]
      InvalidPurchase = 11
    }
    
    /// <summary>
    /// The message is written as a varint of its number, for example WrongSyncSeq as 3, and is
    /// omitted altogether when it equals UnhandledException.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(global::AppProtos.Error.ErrorMessage.UnhandledException)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::AppProtos.Error.ErrorMessage message {
      get { return _message; }
      set { _message = value; }
    }
    /// <summary>
    /// Only a non-empty cause is written; an empty cause and a missing one both read as "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cause", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string cause {
      get { return _cause; }
      // A null assigned here is not written, and the reader then leaves the initializer's "" in
      // place, so null does not survive a round trip.
      set { _cause = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Event")]
  public partial class Event : global::ProtoBuf.IExtensible {
    private uint _id;
    private global::AppProtos.Event.Type _type = global::AppProtos.Event.Type.TODO;
    private string _value = "";
    /// <summary>
    /// Values run from 1 to 29 without gaps; casting 0, which is what default(Type) gives, yields a
    /// value that names no member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Type")]
    public enum Type {
      
      [global::ProtoBuf.ProtoEnum(Name=@"TODO", Value=1)]
      TODO = 1,
      
      [global::ProtoBuf.ProtoEnum(Name=@"GOTO", Value=2)]
      GOTO = 2,
      
      [global::ProtoBuf.ProtoEnum(Name=@"load_scene", Value=3)]
      load_scene = 3,
      
      [global::ProtoBuf.ProtoEnum(Name=@"refresh_entrances", Value=4)]
      refresh_entrances = 4,
      
      [global::ProtoBuf.ProtoEnum(Name=@"refresh_chats", Value=5)]
      refresh_chats = 5,
      
      [global::ProtoBuf.ProtoEnum(Name=@"refresh_dialogues", Value=6)]
      refresh_dialogues = 6,
      
      [global::ProtoBuf.ProtoEnum(Name=@"start_project", Value=7)]
      start_project = 7,
      
      [global::ProtoBuf.ProtoEnum(Name=@"start_project_aud", Value=8)]
      start_project_aud = 8,
      
      [global::ProtoBuf.ProtoEnum(Name=@"start_project_working", Value=9)]
      start_project_working = 9,
      
      [global::ProtoBuf.ProtoEnum(Name=@"play_sound", Value=10)]
      play_sound = 10,
      
      [global::ProtoBuf.ProtoEnum(Name=@"set_privomex_vision", Value=11)]
      set_privomex_vision = 11,
      
      [global::ProtoBuf.ProtoEnum(Name=@"buy_property", Value=12)]
      buy_property = 12,
      
      [global::ProtoBuf.ProtoEnum(Name=@"play_anim_happy", Value=13)]
      play_anim_happy = 13,
      
      [global::ProtoBuf.ProtoEnum(Name=@"play_anim_sad", Value=14)]
      play_anim_sad = 14,
      
      [global::ProtoBuf.ProtoEnum(Name=@"play_anim_excited", Value=15)]
      play_anim_excited = 15,
      
      [global::ProtoBuf.ProtoEnum(Name=@"play_anim_surprised", Value=16)]
      play_anim_surprised = 16,
      
      [global::ProtoBuf.ProtoEnum(Name=@"play_anim_derp", Value=17)]
      play_anim_derp = 17,
      
      [global::ProtoBuf.ProtoEnum(Name=@"play_anim_angry", Value=18)]
      play_anim_angry = 18,
      
      [global::ProtoBuf.ProtoEnum(Name=@"play_anim_love", Value=19)]
      play_anim_love = 19,
      
      [global::ProtoBuf.ProtoEnum(Name=@"play_anim_wink", Value=20)]
      play_anim_wink = 20,
      
      [global::ProtoBuf.ProtoEnum(Name=@"continue_project", Value=21)]
      continue_project = 21,
      
      [global::ProtoBuf.ProtoEnum(Name=@"play_anim_sing", Value=22)]
      play_anim_sing = 22,
      
      [global::ProtoBuf.ProtoEnum(Name=@"play_anim_approve", Value=23)]
      play_anim_approve = 23,
      
      [global::ProtoBuf.ProtoEnum(Name=@"play_anim_disapprove", Value=24)]
      play_anim_disapprove = 24,
      
      [global::ProtoBuf.ProtoEnum(Name=@"play_anim_extra", Value=25)]
      play_anim_extra = 25,
      
      [global::ProtoBuf.ProtoEnum(Name=@"add_npc", Value=26)]
      add_npc = 26,
      
      [global::ProtoBuf.ProtoEnum(Name=@"reject_random", Value=27)]
      reject_random = 27,
      
      [global::ProtoBuf.ProtoEnum(Name=@"add_contact", Value=28)]
      add_contact = 28,
      
      [global::ProtoBuf.ProtoEnum(Name=@"add_contact_paid", Value=29)]
      add_contact_paid = 29
    }
    
    /// <summary>
    /// Unsigned tag 1; an id of 0 is not written.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint id {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(global::AppProtos.Event.Type.TODO)]
    public global::AppProtos.Event.Type type {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// The property shares its name with the setter's implicit parameter, so inside the setter
    /// "value" is the incoming argument and the backing field has to be reached as _value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string value {
      get { return _value; }
      set { _value = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Same lazy unknown-field store as the other contracts, kept separately for each Event
    /// instance.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FameLeaderboardPosition")]
  public partial class FameLeaderboardPosition : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Eight optional fields use tags 1 to 8 in declaration order. Each is omitted when it equals
    /// its default: empty string, 0, false, or FameLeague.Unranked for league.
    /// </summary>
    private string _id = "";
    private global::AppProtos.FameLeague _league = global::AppProtos.FameLeague.Unranked;
    private long _rank;
    private string _username = "";
    private int _delta;
    private double _fanCount;
    private bool _highlight;
    private int _fame;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Both the initializer and DefaultValue are Unranked, so a row read without tag 2 reports
    /// Unranked.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"league", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(global::AppProtos.FameLeague.Unranked)]
    public global::AppProtos.FameLeague league {
      get { return _league; }
      set { _league = value; }
    }
    /// <summary>
    /// rank is a 64-bit signed varint; 0 is not written, so a rank of 0 and a missing rank read the
    /// same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long rank {
      get { return _rank; }
      set { _rank = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string username {
      get { return _username; }
      set { _username = value; }
    }
    /// <summary>
    /// delta is signed and uses TwosComplement, so each negative value, even -1, costs ten bytes on
    /// the wire, while a small positive value such as 3 costs one.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"delta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int delta {
      get { return _delta; }
      set { _delta = value; }
    }
    /// <summary>
    /// fanCount is held as a double; 0.0 matches its DefaultValue and is not written.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(double))]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"fanCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double fanCount {
      get { return _fanCount; }
      set { _fanCount = value; }
    }
    /// <summary>
    /// Only true is ever written, because false is the default.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(bool))]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"highlight", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool highlight {
      get { return _highlight; }
      set { _highlight = value; }
    }
    /// <summary>
    /// fame is a plain signed int: omitted at 0, and ten bytes when negative.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"fame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fame {
      get { return _fame; }
      set { _fame = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FilteredWord")]
  public partial class FilteredWord : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The three fields are all optional with tags 1 to 3; a record with an empty pattern,
    /// wholeWord false and type BadWord writes no fields at all.
    /// </summary>
    private string _regexWord = "";
    private bool _wholeWord;
    private global::AppProtos.FilteredWord.Type _type = global::AppProtos.FilteredWord.Type.BadWord;
    /// <summary>
    /// Type starts at 1, so _type is initialized to BadWord rather than left at 0, which would name
    /// no member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Type")]
    public enum Type {
      
      [global::ProtoBuf.ProtoEnum(Name=@"BadWord", Value=1)]
      BadWord = 1,
      
      [global::ProtoBuf.ProtoEnum(Name=@"Reserved", Value=2)]
      Reserved = 2
    }
    
    /// <summary>
    /// The pattern string is only carried here; this class neither compiles nor checks it, and an
    /// empty pattern is not written.
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"regexWord", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string regexWord {
      get { return _regexWord; }
      set { _regexWord = value; }
    }
    /// <summary>
    /// wholeWord is written only when true.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(bool))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"wholeWord", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool wholeWord {
      get { return _wholeWord; }
      set { _wholeWord = value; }
    }
    /// <summary>
    /// A record without tag 3 reads as BadWord, because the initializer and DefaultValue agree.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(global::AppProtos.FilteredWord.Type.BadWord)]
    public global::AppProtos.FilteredWord.Type type {
      get { return _type; }
      set { _type = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The unknown-field store is per instance, so fields kept on one FilteredWord are not shared
    /// with another.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FurnitureItem")]
  public partial class FurnitureItem : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Tags 1 to 17 follow declaration order and cover fourteen unsigned ints, two strings and one
    /// nested TextureBundle. Every scalar defaults to 0 or "" and is omitted at that value, so an
    /// entry with only id 5 and a displayName set writes just those two fields.
    /// </summary>
    private uint _id;
    private string _displayName = "";
    private string _imageNameKey = "";
    private uint _itemCategoryId;
    private uint _tint;
    private uint _unlockTypeId;
    private uint _unlockValue;
    private uint _softCurrencyValue;
    private uint _hardCurrencyValue;
    private uint _recordingBonus;
    private uint _videoBonus;
    private uint _concertBonus;
    private uint _casualBonus;
    private uint _formalBonus;
    private uint _fashionBonus;
    private uint _locationId;
    /// <summary>
    /// textureBundle is explicitly null. As a nested message it is written only when non-null, and
    /// a reader sets it only if tag 17 is present, so code that uses it has to handle null.
    /// </summary>
    private global::AppProtos.TextureBundle _textureBundle = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"displayName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string displayName {
      get { return _displayName; }
      set { _displayName = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"imageNameKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string imageNameKey {
      get { return _imageNameKey; }
      set { _imageNameKey = value; }
    }
    /// <summary>
    /// itemCategoryId, tint, unlockTypeId and unlockValue are carried as opaque unsigned numbers;
    /// this class attaches no meaning to them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"itemCategoryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint itemCategoryId {
      get { return _itemCategoryId; }
      set { _itemCategoryId = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tint {
      get { return _tint; }
      set { _tint = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"unlockTypeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unlockTypeId {
      get { return _unlockTypeId; }
      set { _unlockTypeId = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"unlockValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unlockValue {
      get { return _unlockValue; }
      set { _unlockValue = value; }
    }
    /// <summary>
    /// The prices are unsigned and so cannot be negative, while FurniturePurchaseResponse reports
    /// balances as signed long.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"softCurrencyValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint softCurrencyValue {
      get { return _softCurrencyValue; }
      set { _softCurrencyValue = value; }
    }
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"hardCurrencyValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hardCurrencyValue {
      get { return _hardCurrencyValue; }
      set { _hardCurrencyValue = value; }
    }
    /// <summary>
    /// The six bonus fields, tags 10 to 15, all have the same shape: unsigned, default 0, and
    /// omitted when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"recordingBonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint recordingBonus {
      get { return _recordingBonus; }
      set { _recordingBonus = value; }
    }
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"videoBonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint videoBonus {
      get { return _videoBonus; }
      set { _videoBonus = value; }
    }
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"concertBonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint concertBonus {
      get { return _concertBonus; }
      set { _concertBonus = value; }
    }
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"casualBonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint casualBonus {
      get { return _casualBonus; }
      set { _casualBonus = value; }
    }
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"formalBonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint formalBonus {
      get { return _formalBonus; }
      set { _formalBonus = value; }
    }
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"fashionBonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint fashionBonus {
      get { return _fashionBonus; }
      set { _fashionBonus = value; }
    }
    /// <summary>
    /// locationId is tag 16; 0 is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"locationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint locationId {
      get { return _locationId; }
      set { _locationId = value; }
    }
    /// <summary>
    /// Nested messages use DataFormat.Default, which writes them length-prefixed under their tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"textureBundle", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::AppProtos.TextureBundle textureBundle {
      get { return _textureBundle; }
      set { _textureBundle = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FurniturePurchaseRequest")]
  public partial class FurniturePurchaseRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// No initializer, so payloadSecurity stays null and is not written until it is assigned.
    /// </summary>
    private global::AppProtos.PayloadSecurity _payloadSecurity;
    /// <summary>
    /// Both lists are readonly and created when the object is built, so they are never null.
    /// Callers fill them with Add, and deserializing into an existing instance appends to any items
    /// already present instead of replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::AppProtos.RefItem> _furnitureItems = new global::System.Collections.Generic.List<global::AppProtos.RefItem>();
    private readonly global::System.Collections.Generic.List<string> _furniturePurchaseContext = new global::System.Collections.Generic.List<string>();
    private int _placeableButtonId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::AppProtos.PayloadSecurity payloadSecurity {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// Repeated tag 3 has no DefaultValue. An empty list writes nothing, and each RefItem is
    /// written as its own length-prefixed entry in list order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"furnitureItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::AppProtos.RefItem> furnitureItems {
      get { return _furnitureItems; }
    }
    /// <summary>
    /// Repeated strings under tag 4 keep their order; duplicates are kept as separate entries.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"furniturePurchaseContext", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> furniturePurchaseContext {
      get { return _furniturePurchaseContext; }
    }
    /// <summary>
    /// Tag 2 is declared after tags 3 and 4; the number, not the position, identifies the field, so
    /// moving this property leaves its identity unchanged, whereas renumbering it would not.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"placeableButtonId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int placeableButtonId {
      get { return _placeableButtonId; }
      set { _placeableButtonId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Unknown fields stored here are written back out with the request.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FurniturePurchaseResponse")]
  public partial class FurniturePurchaseResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Same nested-message layout as the request, tag 1 and null by default.
    /// </summary>
    private global::AppProtos.PayloadSecurity _payloadSecurity;
    /// <summary>
    /// _status starts at ProtoResponseMappingError (1), not Success (0), and DefaultValue matches
    /// it. So Success is written explicitly as tag 2 with value 0, while a response that lacks tag
    /// 2 reads as ProtoResponseMappingError.
    /// </summary>
    private global::AppProtos.FurniturePurchaseResponse.Status _status = global::AppProtos.FurniturePurchaseResponse.Status.ProtoResponseMappingError;
    /// <summary>
    /// locationInventory (tag 5) and instruments (tag 6) are separate readonly lists of the same
    /// element type. Neither is ever null, and an empty one writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::AppProtos.SinglePlaceableItemSet> _locationInventory = new global::System.Collections.Generic.List<global::AppProtos.SinglePlaceableItemSet>();
    private readonly global::System.Collections.Generic.List<global::AppProtos.SinglePlaceableItemSet> _instruments = new global::System.Collections.Generic.List<global::AppProtos.SinglePlaceableItemSet>();
    private long _softCurrencyBalance;
    private long _hardCurrencyBalance;
    /// <summary>
    /// Only Success is 0; every failure status is nonzero, so a check against Success separates the
    /// outcomes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Status")]
    public enum Status {
      
      [global::ProtoBuf.ProtoEnum(Name=@"Success", Value=0)]
      Success = 0,
      
      [global::ProtoBuf.ProtoEnum(Name=@"ProtoResponseMappingError", Value=1)]
      ProtoResponseMappingError = 1,
      
      [global::ProtoBuf.ProtoEnum(Name=@"ItemNotFound", Value=2)]
      ItemNotFound = 2,
      
      [global::ProtoBuf.ProtoEnum(Name=@"UnsupportedItemCategory", Value=3)]
      UnsupportedItemCategory = 3,
      
      [global::ProtoBuf.ProtoEnum(Name=@"InsufficientSoftCurrency", Value=4)]
      InsufficientSoftCurrency = 4,
      
      [global::ProtoBuf.ProtoEnum(Name=@"InsufficientHardCurrency", Value=5)]
      InsufficientHardCurrency = 5
    }
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::AppProtos.PayloadSecurity payloadSecurity {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(global::AppProtos.FurniturePurchaseResponse.Status.ProtoResponseMappingError)]
    public global::AppProtos.FurniturePurchaseResponse.Status status {
      get { return _status; }
      set { _status = value; }
    }
    [global::ProtoBuf.ProtoMember(5, Name=@"locationInventory", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::AppProtos.SinglePlaceableItemSet> locationInventory {
      get { return _locationInventory; }
    }
    [global::ProtoBuf.ProtoMember(6, Name=@"instruments", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::AppProtos.SinglePlaceableItemSet> instruments {
      get { return _instruments; }
    }
    /// <summary>
    /// The balances are signed longs under tags 3 and 4; a zero balance is omitted and cannot be
    /// told apart from an absent one.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"softCurrencyBalance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long softCurrencyBalance {
      get { return _softCurrencyBalance; }
      set { _softCurrencyBalance = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hardCurrencyBalance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long hardCurrencyBalance {
      get { return _hardCurrencyBalance; }
      set { _hardCurrencyBalance = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Lets a response carry fields from a peer with more tags and hand them on unchanged.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FurnitureStateUpdateRequest")]
  public partial class FurnitureStateUpdateRequest : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Has the same tag layout as FurniturePurchaseRequest: payloadSecurity 1, placeableButtonId 2,
    /// RefItem list 3 and string list 4. Because only the names differ, the bytes of one message
    /// parse as the other with every field in the same slot.
    /// </summary>
    private global::AppProtos.PayloadSecurity _payloadSecurity;
    /// <summary>
    /// selectedItems and furnitureUpdateContext are created once and only read through getters, so
    /// callers add to them, and deserializing into a reused instance accumulates entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::AppProtos.RefItem> _selectedItems = new global::System.Collections.Generic.List<global::AppProtos.RefItem>();
    private readonly global::System.Collections.Generic.List<string> _furnitureUpdateContext = new global::System.Collections.Generic.List<string>();
    private int _placeableButtonId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::AppProtos.PayloadSecurity payloadSecurity {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// Each selected RefItem is written as its own tag 3 entry; an empty selection writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"selectedItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::AppProtos.RefItem> selectedItems {
      get { return _selectedItems; }
    }
    [global::ProtoBuf.ProtoMember(4, Name=@"furnitureUpdateContext", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> furnitureUpdateContext {
      get { return _furnitureUpdateContext; }
    }
    /// <summary>
    /// placeableButtonId is written only when it is nonzero, negative values included, which cost
    /// ten bytes each.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"placeableButtonId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int placeableButtonId {
      get { return _placeableButtonId; }
      set { _placeableButtonId = value; }
    }
    /// <summary>
    /// As in the other contracts, this store keeps unrecognized fields of the update request for
    /// re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
