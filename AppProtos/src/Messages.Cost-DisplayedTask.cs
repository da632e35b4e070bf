/*
 * Each class in this namespace is a protobuf-net message contract. Tagged properties map to
 * protobuf fields, the serializer fills them through setters and list getters, and any fields it
 * doesn't recognise are kept in a per-instance extension store.
 */
namespace AppProtos {
  /// <summary>
  /// Tag numbers 1 to 3 are what identify id, quantity and type on the wire. type (3) is declared
  /// before quantity (2), and that changes nothing in the encoding.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Cost")]
  public class Cost : global::ProtoBuf.IExtensible {
    
    private uint _id;
    private int _quantity;
    /// <summary>
    /// The initializer must equal the DefaultValue on type. protobuf-net skips writing a field that
    /// equals its DefaultValue, and an absent field keeps whatever the constructor set. With both
    /// at Energy, an Energy cost encodes as no bytes and decodes as Energy again; if the two
    /// differed, that value would change across a round trip.
    /// </summary>
    private AppProtos.Cost.Type _type = AppProtos.Cost.Type.Energy;
    /// <summary>
    /// Holds wire fields that match no ProtoMember so they can be written back out unchanged. It
    /// stays null until protobuf-net asks for it with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// TwosComplement writes the uint as a plain varint. An id of 300 takes two bytes after the
    /// tag, and 0 is not written at all because it equals the default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.Cost.Type.Energy)]
    public AppProtos.Cost.Type type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Members start at 1, so default(Type) is 0, which names no member. The field initializer is
    /// what gives new and decoded costs a defined value.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Type")]
    public enum Type
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"Energy", Value=1)]
      Energy = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SoftCurrency", Value=2)]
      SoftCurrency = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HardCurrency", Value=3)]
      HardCurrency = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"None", Value=4)]
      None = 4
    }
  
    /// <summary>
    /// quantity is a signed int encoded as a plain varint rather than zigzag. A quantity of 1 costs
    /// one byte, but -1 costs ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"quantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int quantity
    {
      get { return _quantity; }
      set { _quantity = value; }
    }
    /// <summary>
    /// The explicit interface implementation keeps the extension accessor off the public surface.
    /// Extensible.GetExtensionObject creates the store in the ref field on first demand, and
    /// returns the current null while none exists and createIfMissing is false.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// All three Costar fields are IsRequired, so protobuf-net writes them even when they hold 0 or
  /// false. A Costar with taskId 0 still emits field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Costar")]
  public class Costar : global::ProtoBuf.IExtensible {
    
    private int _taskId;
    /// <summary>
    /// contactId has no initializer, unlike the optional string fields elsewhere. A new Costar
    /// therefore holds null here until a setter or the serializer assigns it.
    /// </summary>
    private string _contactId;
    private bool _isNpc;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"taskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int taskId
    {
      get { return _taskId; }
      set { _taskId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"contactId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string contactId
    {
      get { return _contactId; }
      set { _contactId = value; }
    }

    /// <summary>
    /// Because isNpc is required, it is written every time as a one-byte varint, 0 or 1, after its
    /// tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"isNpc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isNpc
    {
      get { return _isNpc; }
      set { _isNpc = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Mixes scalar fields with three repeated fields. Tags run 1 to 16 with no gaps, so a new field
  /// must take 17 or higher.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CurrentProject")]
  public class CurrentProject : global::ProtoBuf.IExtensible {
    /// <summary>
    /// All three lists are readonly and exposed only through getters. protobuf-net adds decoded
    /// elements to the existing list rather than replacing it, so deserializing into an instance
    /// that already has entries appends to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AppProtos.Costar> _placedCostars = new global::System.Collections.Generic.List<AppProtos.Costar>();
    private readonly global::System.Collections.Generic.List<AppProtos.DisplayedTask> _displayedTasks = new global::System.Collections.Generic.List<AppProtos.DisplayedTask>();
    private readonly global::System.Collections.Generic.List<int> _completedTasks = new global::System.Collections.Generic.List<int>();
    private int _projectId;
    /// <summary>
    /// This string and the other strings initialized to "" match their DefaultValue(""). An empty
    /// string is never written, and an absent field reads back as "" rather than null.
    /// </summary>
    private string _projectContext = "";
    private int _locationBegun;
    /// <summary>
    /// notes, pointsEarned and combinedTaskBonuses are floats sent as fixed four-byte values. A
    /// value of 0 equals the default and is omitted.
    /// </summary>
    private float _notes;
    private ulong _endDate;
    private float _pointsEarned;
    private float _combinedTaskBonuses;
    private string _songIdIfMusicVideoProject = "";
    /// <summary>
    /// This nested message has no initializer. While it is null, field 12 is not written, and a
    /// decoded project without that field keeps null here, so readers must check before use.
    /// </summary>
    private AppProtos.SongTitle _songTitleIfSongRecordProject;
    private global::ProtoBuf.IExtension extensionObject;
    private int _themeId;
    private string _songTitleOfMusicVideo = "";
    /// <summary>
    /// Initialized to InspirationTypeEnum.None to match the DefaultValue on inspiration. The two
    /// must change together, or a None value would be skipped on write and read back as something
    /// else.
    /// </summary>
    private AppProtos.InspirationTypeEnum _inspiration = AppProtos.InspirationTypeEnum.None;
    private string _songTitleString = "";

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"projectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int projectId
    {
      get { return _projectId; }
      set { _projectId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"projectContext", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string projectContext
    {
      get { return _projectContext; }
      set { _projectContext = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"locationBegun", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int locationBegun
    {
      get { return _locationBegun; }
      set { _locationBegun = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"notes", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float notes
    {
      get { return _notes; }
      set { _notes = value; }
    }

    /// <summary>
    /// endDate is an unsigned 64-bit varint. Small values take one byte, and the largest ulong
    /// takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"endDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong endDate
    {
      get { return _endDate; }
      set { _endDate = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"songIdIfMusicVideoProject", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string songIdIfMusicVideoProject
    {
      get { return _songIdIfMusicVideoProject; }
      set { _songIdIfMusicVideoProject = value; }
    }

    /// <summary>
    /// Each Costar is written as its own length-prefixed field-7 entry, in list order, and read
    /// back in that same order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, Name=@"placedCostars", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AppProtos.Costar> placedCostars
    {
      get { return _placedCostars; }
    }

    [global::ProtoBuf.ProtoMember(8, Name=@"displayedTasks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AppProtos.DisplayedTask> displayedTasks
    {
      get { return _displayedTasks; }
    }

    /// <summary>
    /// The field isn't marked packed, so each int is written with its own field-9 tag. A list
    /// holding 5 and 7 encodes as four bytes: tag and value for each.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, Name=@"completedTasks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> completedTasks
    {
      get { return _completedTasks; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"pointsEarned", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float pointsEarned
    {
      get { return _pointsEarned; }
      set { _pointsEarned = value; }
    }

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"combinedTaskBonuses", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float combinedTaskBonuses
    {
      get { return _combinedTaskBonuses; }
      set { _combinedTaskBonuses = value; }
    }

    /// <summary>
    /// Because of DefaultValue(null), field 12 is written only when a SongTitle has been assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"songTitleIfSongRecordProject", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AppProtos.SongTitle songTitleIfSongRecordProject
    {
      get { return _songTitleIfSongRecordProject; }
      set { _songTitleIfSongRecordProject = value; }
    }

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"themeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int themeId
    {
      get { return _themeId; }
      set { _themeId = value; }
    }

    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"songTitleOfMusicVideo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string songTitleOfMusicVideo
    {
      get { return _songTitleOfMusicVideo; }
      set { _songTitleOfMusicVideo = value; }
    }

    /// <summary>
    /// The enum value is written as its number, with the default None omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"inspiration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.InspirationTypeEnum.None)]
    public AppProtos.InspirationTypeEnum inspiration
    {
      get { return _inspiration; }
      set { _inspiration = value; }
    }

    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"songTitleString", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string songTitleString
    {
      get { return _songTitleString; }
      set { _songTitleString = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Every field is optional. Zeros, "" and a null newSong are all omitted, so a freshly
  /// constructed award serializes to zero bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DelayedFameAward")]
  public class DelayedFameAward : global::ProtoBuf.IExtensible {
    
    private ulong _date;
    private uint _fameAward;
    private uint _notesEarned;
    /// <summary>
    /// The capital S appears in both the field and the wire name. What is encoded is tag 4, so
    /// renaming the property alone doesn't affect stored data.
    /// </summary>
    private string _SongIdForVideo = "";
    /// <summary>
    /// newSong is an embedded UserSong written as a length-prefixed sub-message when non-null. An
    /// award decoded without field 5 leaves it null.
    /// </summary>
    private AppProtos.UserSong _newSong;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong date
    {
      get { return _date; }
      set { _date = value; }
    }

    /// <summary>
    /// fameAward and notesEarned are unsigned varints. A value of 0 equals the default and is not
    /// written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fameAward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint fameAward
    {
      get { return _fameAward; }
      set { _fameAward = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"notesEarned", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint notesEarned
    {
      get { return _notesEarned; }
      set { _notesEarned = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"SongIdForVideo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string SongIdForVideo
    {
      get { return _SongIdForVideo; }
      set { _SongIdForVideo = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"newSong", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AppProtos.UserSong newSong
    {
      get { return _newSong; }
      set { _newSong = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Holds one string and two flags, all optional with defaults of "" and false. A default
  /// DeviceInfo encodes to nothing.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DeviceInfo")]
  public class DeviceInfo : global::ProtoBuf.IExtensible {
    
    private string _model = "";

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"model", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string model
    {
      get { return _model; }
      set { _model = value; }
    }
    /// <summary>
    /// These fields are declared after the model property. Declaration order has no effect; the
    /// encoding follows tags 1 to 3.
    /// </summary>
    private bool _lowMem;
    private bool _lowCpu;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lowMem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool lowMem
    {
      get { return _lowMem; }
      set { _lowMem = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lowCpu", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool lowCpu
    {
      get { return _lowCpu; }
      set { _lowCpu = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Tags 1 to 6 cover the scalar fields, 12 and 13 the two lists, and 7 to 11 and 14 to 17 the
  /// rest. The next unused tag is 18.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Dialogue")]
  public class Dialogue : global::ProtoBuf.IExtensible {
    
    private uint _id;
    private string _name = "";
    private string _location = "";
    private string _entity = "";
    private int _priority;
    private string _anchor = "";
    /// <summary>
    /// Both lists are getter-only and appended to during decoding, in wire order. varReqs uses tag
    /// 12 and rootDialogueNodes uses tag 13.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AppProtos.VarRequirements> _varReqs = new global::System.Collections.Generic.List<AppProtos.VarRequirements>();
    private readonly global::System.Collections.Generic.List<AppProtos.DialogueNode> _rootDialogueNodes = new global::System.Collections.Generic.List<AppProtos.DialogueNode>();
    /// <summary>
    /// Every enum field here is initialized to the same member named in its DefaultValue. That
    /// member is omitted on write and restored by the initializer on read.
    /// </summary>
    private AppProtos.Dialogue.StyleEnum _style = AppProtos.Dialogue.StyleEnum.none;
    private bool _autoOpen;
    private bool _feed;
    private bool _call;
    private string _filename = "";
    private AppProtos.Dialogue.Type _type = AppProtos.Dialogue.Type.Standard;
    private uint _npcId;
    private AppProtos.PersonalityEnum _personality = AppProtos.PersonalityEnum.none;
    private AppProtos.Dialogue.RandomTypeEnum _randomType = AppProtos.Dialogue.RandomTypeEnum.na;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string location
    {
      get { return _location; }
      set { _location = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"entity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string entity
    {
      get { return _entity; }
      set { _entity = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"priority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int priority
    {
      get { return _priority; }
      set { _priority = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"anchor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string anchor
    {
      get { return _anchor; }
      set { _anchor = value; }
    }

    /// <summary>
    /// varReqs is declared sixth but uses tag 12. Only the tag identifies the field, so reordering
    /// properties is harmless, but changing a number breaks existing data.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, Name=@"varReqs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AppProtos.VarRequirements> varReqs
    {
      get { return _varReqs; }
    }

    /// <summary>
    /// Each root node is a full nested DialogueNode, which may itself contain responses with
    /// further nested nodes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, Name=@"rootDialogueNodes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AppProtos.DialogueNode> rootDialogueNodes
    {
      get { return _rootDialogueNodes; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"style", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.Dialogue.StyleEnum.none)]
    public AppProtos.Dialogue.StyleEnum style
    {
      get { return _style; }
      set { _style = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"autoOpen", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool autoOpen
    {
      get { return _autoOpen; }
      set { _autoOpen = value; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"feed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool feed
    {
      get { return _feed; }
      set { _feed = value; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"call", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool call
    {
      get { return _call; }
      set { _call = value; }
    }

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"filename", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string filename
    {
      get { return _filename; }
      set { _filename = value; }
    }

    /// <summary>
    /// type defaults to Standard (1). Only RandomNpc (2) and RandomQuestGiver (3) produce bytes for
    /// field 14.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.Dialogue.Type.Standard)]
    public AppProtos.Dialogue.Type type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// npcId is an unsigned varint, with 0 omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"npcId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint npcId
    {
      get { return _npcId; }
      set { _npcId = value; }
    }

    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"personality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.PersonalityEnum.none)]
    public AppProtos.PersonalityEnum personality
    {
      get { return _personality; }
      set { _personality = value; }
    }

    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"randomType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.Dialogue.RandomTypeEnum.na)]
    public AppProtos.Dialogue.RandomTypeEnum randomType
    {
      get { return _randomType; }
      set { _randomType = value; }
    }
    /// <summary>
    /// StyleEnum starts at 1 like the other enums. The default member none is never written.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"StyleEnum")]
    public enum StyleEnum
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"none", Value=1)]
      none = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"exclamation", Value=2)]
      exclamation = 2
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"Type")]
    public enum Type
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"Standard", Value=1)]
      Standard = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RandomNpc", Value=2)]
      RandomNpc = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RandomQuestGiver", Value=3)]
      RandomQuestGiver = 3
    }
  
    /// <summary>
    /// na (1) is the default and is omitted. The remaining eight members, 2 to 9, each encode as a
    /// one-byte varint after the tag.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RandomTypeEnum")]
    public enum RandomTypeEnum
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"na", Value=1)]
      na = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"contact", Value=2)]
      contact = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"accept", Value=3)]
      accept = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"reject", Value=4)]
      reject = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"reject_bronze", Value=5)]
      reject_bronze = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"reject_silver", Value=6)]
      reject_silver = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"reject_gold", Value=7)]
      reject_gold = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"reject_platinum", Value=8)]
      reject_platinum = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"reject_diamond", Value=9)]
      reject_diamond = 9
    }
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// A node carries an ordered list of text pages and an ordered list of user responses.
  /// gotoReference and startSound are optional scalars.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DialogueNode")]
  public class DialogueNode : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Pages and responses are appended in wire order during decoding, so their order in the data
    /// is their order in the lists.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AppProtos.DialogueNodeTextPage> _pages = new global::System.Collections.Generic.List<AppProtos.DialogueNodeTextPage>();
    private readonly global::System.Collections.Generic.List<AppProtos.DialogueNodeUserResponse> _responses = new global::System.Collections.Generic.List<AppProtos.DialogueNodeUserResponse>();
    private uint _id;
    private uint _gotoReference;
    private string _startSound = "";
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// gotoReference is an unsigned varint. A value of 0 equals the default and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gotoReference", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint gotoReference
    {
      get { return _gotoReference; }
      set { _gotoReference = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"startSound", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string startSound
    {
      get { return _startSound; }
      set { _startSound = value; }
    }

    [global::ProtoBuf.ProtoMember(4, Name=@"pages", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AppProtos.DialogueNodeTextPage> pages
    {
      get { return _pages; }
    }

    [global::ProtoBuf.ProtoMember(5, Name=@"responses", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AppProtos.DialogueNodeUserResponse> responses
    {
      get { return _responses; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Wraps a single optional string. A page with empty text encodes as zero bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DialogueNodeTextPage")]
  public class DialogueNodeTextPage : global::ProtoBuf.IExtensible {
    
    private string _text = "";
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string text
    {
      get { return _text; }
      set { _text = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Each response holds display text, a list of Cost entries, and optionally an embedded next node
  /// and an outcome.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DialogueNodeUserResponse")]
  public class DialogueNodeUserResponse : global::ProtoBuf.IExtensible {
    /// <summary>
    /// costs is a repeated Cost field (tag 2). Each Cost is its own length-prefixed entry, appended
    /// in order on read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AppProtos.Cost> _costs = new global::System.Collections.Generic.List<AppProtos.Cost>();
    private string _text = "";
    /// <summary>
    /// quality starts at good to match its DefaultValue. A good response therefore writes nothing
    /// for field 5.
    /// </summary>
    private AppProtos.DialogueNodeUserResponse.QualityEnum _quality = AppProtos.DialogueNodeUserResponse.QualityEnum.good;
    /// <summary>
    /// nextNode embeds a full DialogueNode, so nodes and responses nest recursively, each level as
    /// a length-prefixed sub-message. Nothing marks a node as a reference, so a node object reached
    /// from two responses is written twice, and the nesting must come to an end.
    /// </summary>
    private AppProtos.DialogueNode _nextNode;
    /// <summary>
    /// outcome is null by default and then omitted from the output.
    /// </summary>
    private AppProtos.Outcome _outcome;
    /// <summary>
    /// dialogueNodeId and order are plain unsigned varints. A value of 0 is omitted.
    /// </summary>
    private uint _dialogueNodeId;
    private uint _order;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string text
    {
      get { return _text; }
      set { _text = value; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"costs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AppProtos.Cost> costs
    {
      get { return _costs; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nextNode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AppProtos.DialogueNode nextNode
    {
      get { return _nextNode; }
      set { _nextNode = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"outcome", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AppProtos.Outcome outcome
    {
      get { return _outcome; }
      set { _outcome = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.DialogueNodeUserResponse.QualityEnum.good)]
    public AppProtos.DialogueNodeUserResponse.QualityEnum quality
    {
      get { return _quality; }
      set { _quality = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"dialogueNodeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint dialogueNodeId
    {
      get { return _dialogueNodeId; }
      set { _dialogueNodeId = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint order
    {
      get { return _order; }
      set { _order = value; }
    }
    /// <summary>
    /// Members run 1 to 3. good is the default and costs no bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"QualityEnum")]
    public enum QualityEnum
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"good", Value=1)]
      good = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"bad", Value=2)]
      bad = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"neutral", Value=3)]
      neutral = 3
    }
  
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  /// <summary>
  /// Carries a task id, its repeated rewards, a click counter and a signed timestamp-like long, all
  /// optional.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DisplayedTask")]
  public class DisplayedTask : global::ProtoBuf.IExtensible {
    
    private int _taskId;
    /// <summary>
    /// rewards is getter-only, and decoding appends each field-2 entry to the existing list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AppProtos.Reward> _rewards = new global::System.Collections.Generic.List<AppProtos.Reward>();
    private int _clickedCount;
    /// <summary>
    /// dateLastCompleted is a signed long written as a plain varint. Negative values take ten
    /// bytes, and 0 is omitted.
    /// </summary>
    private long _dateLastCompleted;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"taskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int taskId
    {
      get { return _taskId; }
      set { _taskId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AppProtos.Reward> rewards
    {
      get { return _rewards; }
    }

    /// <summary>
    /// clickedCount is a signed int varint. A count of 0 is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"clickedCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int clickedCount
    {
      get { return _clickedCount; }
      set { _clickedCount = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"dateLastCompleted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long dateLastCompleted
    {
      get { return _dateLastCompleted; }
      set { _dateLastCompleted = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
