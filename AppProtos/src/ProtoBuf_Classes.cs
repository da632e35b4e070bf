/*
 * Defines the protobuf-net message contracts and enums for the user, location, scene and variable
 * messages, so they can be written to and read from the protocol buffers wire format. Each class
 * maps its properties to wire tags through ProtoMember attributes. Optional scalars carry a
 * DefaultValue equal to their field initializer, so a value equal to that default is left off the
 * wire and a missing field reads back as the same value. Repeated fields are getter-only lists
 * that the serializer fills in place. Every enum starts at 1 and has no zero member, so fields of
 * enum type are always initialized to a named member.
 */
namespace AppProtos
{
  /// <summary>
  /// Reply message with an optional nested security payload (tag 1), a status (tag 2), a version
  /// string (tag 3) and a server time (tag 4); a reader should check status before relying on the
  /// other fields, because an empty or truncated reply still deserializes with the default status.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserRefreshResponse")]
  public class UserRefreshResponse : global::ProtoBuf.IExtensible
  {
    public UserRefreshResponse() {}
    
    /// <summary>
    /// A null nested message is not written, so tag 1 appears on the wire only after a
    /// PayloadSecurity instance is assigned.
    /// </summary>
    private AppProtos.PayloadSecurity _payloadSecurity = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AppProtos.PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    
    /// <summary>
    /// The initializer and the DefaultValue attribute must name the same member: protobuf-net skips
    /// writing a status equal to the DefaultValue, and a reader that finds no tag 2 keeps the
    /// initializer. With both set to ProtoResponseMappingError, a reply that omits status reads
    /// back as ProtoResponseMappingError (1), never as Success (2).
    /// </summary>
    private AppProtos.UserRefreshResponse.Status _status = AppProtos.UserRefreshResponse.Status.ProtoResponseMappingError;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.UserRefreshResponse.Status.ProtoResponseMappingError)]
    public AppProtos.UserRefreshResponse.Status status
    {
      get { return _status; }
      set { _status = value; }
    }

    /// <summary>
    /// An empty string equals the DefaultValue and is not written, so after a round trip an empty
    /// version and an absent one look the same.
    /// </summary>
    private string _staticVersion = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"staticVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string staticVersion
    {
      get { return _staticVersion; }
      set { _staticVersion = value; }
    }
    
    /// <summary>
    /// TwosComplement writes a plain varint: small positive values take few bytes, while any
    /// negative long takes ten bytes.
    /// </summary>
    private long _serverTime = default(long);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"serverTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long serverTime
    {
      get { return _serverTime; }
      set { _serverTime = value; }
    }
    /// <summary>
    /// Holds fields whose tags this class does not declare, so a message read and written again
    /// keeps data from a newer schema instead of dropping it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit IExtensible implementation that protobuf-net calls; the helper creates the
    /// extension store on first use only when createIfMissing is true and otherwise may return
    /// null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    /// <summary>
    /// Wire numbers start at 1 with no zero member, so default(Status) would be 0 and not a named
    /// value; the field initializer above avoids that.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Status")]
    public enum Status
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"ProtoResponseMappingError", Value=1)]
      ProtoResponseMappingError = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Success", Value=2)]
      Success = 2
    }
  
  }

  /// <summary>
  /// Search reply carrying a security payload, a status and any number of user records under tag 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserSearchResponse")]
  public class UserSearchResponse : global::ProtoBuf.IExtensible
  {
    public UserSearchResponse() {}
    
    private AppProtos.PayloadSecurity _payloadSecurity = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AppProtos.PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    
    /// <summary>
    /// Same rule as the other replies: a missing status tag leaves ProtoResponseMappingError in
    /// place.
    /// </summary>
    private AppProtos.UserSearchResponse.Status _status = AppProtos.UserSearchResponse.Status.ProtoResponseMappingError;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.UserSearchResponse.Status.ProtoResponseMappingError)]
    public AppProtos.UserSearchResponse.Status status
    {
      get { return _status; }
      set { _status = value; }
    }
    
    /// <summary>
    /// Getter-only and readonly, so callers add or clear entries but cannot swap the list;
    /// protobuf-net adds each decoded entry to this existing list, so deserializing into an
    /// instance that already holds users appends rather than replaces.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AppProtos.UserPublicData> _users = new global::System.Collections.Generic.List<AppProtos.UserPublicData>();
    /// <summary>
    /// No IsPacked is set, so each UserPublicData is written as its own length-delimited tag 3
    /// entry, and an empty list writes nothing at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"users", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AppProtos.UserPublicData> users
    {
      get { return _users; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    [global::ProtoBuf.ProtoContract(Name=@"Status")]
    public enum Status
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"ProtoResponseMappingError", Value=1)]
      ProtoResponseMappingError = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Success", Value=2)]
      Success = 2
    }
  
  }

  /// <summary>
  /// Skill entry pairing an id with a point count.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserSkill")]
  public class UserSkill : global::ProtoBuf.IExtensible
  {
    public UserSkill() {}
    
    private int _skillId;
    /// <summary>
    /// IsRequired = true makes the serializer always write skillId, even when it is 0, unlike the
    /// optional fields in this file, which are skipped at their default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skillId
    {
      get { return _skillId; }
      set { _skillId = value; }
    }
    
    /// <summary>
    /// Points of 0 equal the DefaultValue and are omitted; a reader that sees no tag 2 keeps 0.
    /// </summary>
    private int _points = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int points
    {
      get { return _points; }
      set { _points = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Song entry with an id, a name, a sales count and an inspiration type, all optional on the
  /// wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserSong")]
  public class UserSong : global::ProtoBuf.IExtensible
  {
    public UserSong() {}
    
    private string _id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }

    private string _name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    
    /// <summary>
    /// Sales is a long written as a varint, so negative counts cost ten bytes.
    /// </summary>
    private long _sales = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sales", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long sales
    {
      get { return _sales; }
      set { _sales = value; }
    }
    
    /// <summary>
    /// Defaults to InspirationTypeEnum.None (wire value 1), not to 0; a song with None writes no
    /// tag 4, and a reader keeps None when the tag is missing.
    /// </summary>
    private AppProtos.InspirationTypeEnum _inspiration = AppProtos.InspirationTypeEnum.None;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"inspiration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.InspirationTypeEnum.None)]
    public AppProtos.InspirationTypeEnum inspiration
    {
      get { return _inspiration; }
      set { _inspiration = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Key–value pair that can carry a string and an integer at once; nothing in this class marks
  /// which of the two is meant.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserVariable")]
  public class UserVariable : global::ProtoBuf.IExtensible
  {
    public UserVariable() {}
    
    private string _key = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string key
    {
      get { return _key; }
      set { _key = value; }
    }

    /// <summary>
    /// Because "" and 0 are the defaults and are not written, a variable holding "" and 0
    /// serializes to just its key, and a reader cannot tell it from one whose values were never
    /// set.
    /// </summary>
    private string _stringValue = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stringValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string stringValue
    {
      get { return _stringValue; }
      set { _stringValue = value; }
    }
    
    private int _integerValue = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"integerValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int integerValue
    {
      get { return _integerValue; }
      set { _integerValue = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VarChange")]
  public class VarChange : global::ProtoBuf.IExtensible
  {
    public VarChange() {}
    
    /// <summary>
    /// uint with TwosComplement is written as an unsigned varint; 0 is the default and is omitted.
    /// </summary>
    private uint _varChangeId = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"varChangeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint varChangeId
    {
      get { return _varChangeId; }
      set { _varChangeId = value; }
    }

    private string _name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    
    /// <summary>
    /// Defaults to Increment, so an Increment change writes no tag 3 and a reader that finds none
    /// keeps Increment. For example, name "x", Increment, value 5 writes only tags 2 and 4, and the
    /// reader rebuilds Increment from the initializer.
    /// </summary>
    private AppProtos.VarChange.Operation _operation = AppProtos.VarChange.Operation.Increment;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"operation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.VarChange.Operation.Increment)]
    public AppProtos.VarChange.Operation operation
    {
      get { return _operation; }
      set { _operation = value; }
    }
    
    /// <summary>
    /// Inside the setter below, value is the implicit setter parameter, which hides this property's
    /// own name, so the assignment stores the incoming argument.
    /// </summary>
    private int _value = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int value
    {
      get { return _value; }
      set { _value = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    /// <summary>
    /// Increment is 1 and Set is 2; with no zero member, default(Operation) is not a named value.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Operation")]
    public enum Operation
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"Increment", Value=1)]
      Increment = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Set", Value=2)]
      Set = 2
    }
  
  }

  /// <summary>
  /// Named range with a minimum and a maximum; the two bounds are stored independently and no
  /// ordering between them is enforced here.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VarRequirements")]
  public class VarRequirements : global::ProtoBuf.IExtensible
  {
    public VarRequirements() {}
    
    private uint _id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    private string _name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    
    /// <summary>
    /// Both bounds default to 0 and are omitted at 0, so a range of 0..0 serializes with only its
    /// id and name.
    /// </summary>
    private int _valueMin = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"valueMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int valueMin
    {
      get { return _valueMin; }
      set { _valueMin = value; }
    }
    
    private int _valueMax = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"valueMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int valueMax
    {
      get { return _valueMax; }
      set { _valueMax = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no serialized fields of its own, so an instance writes an empty message apart from
  /// any unknown fields kept in the extension store; only the nested Type enum is used elsewhere.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VideoPayout")]
  public class VideoPayout : global::ProtoBuf.IExtensible
  {
    public VideoPayout() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    /// <summary>
    /// Numbering is separate from AwardableEnum: Energy is 3 here but 4 there, so converting
    /// between the two by casting the number gives a different member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Type")]
    public enum Type
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"SoftCurrency", Value=1)]
      SoftCurrency = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HardCurrency", Value=2)]
      HardCurrency = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Energy", Value=3)]
      Energy = 3
    }
  
  }

  /// <summary>
  /// Request naming one location by id, with the optional security payload.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VisitLocationRequest")]
  public class VisitLocationRequest : global::ProtoBuf.IExtensible
  {
    public VisitLocationRequest() {}
    
    private AppProtos.PayloadSecurity _payloadSecurity = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AppProtos.PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    
    /// <summary>
    /// A locationId of 0 matches the DefaultValue and is not written, so the reader sees 0 from the
    /// initializer either way.
    /// </summary>
    private int _locationId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"locationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int locationId
    {
      get { return _locationId; }
      set { _locationId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply to a location visit: a status, six repeated lists (tags 3 to 8), an optional leaderboard
  /// position and two daily counters.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VisitLocationResponse")]
  public class VisitLocationResponse : global::ProtoBuf.IExtensible
  {
    public VisitLocationResponse() {}
    
    private AppProtos.PayloadSecurity _payloadSecurity = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AppProtos.PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    
    /// <summary>
    /// Besides the shared ProtoResponseMappingError and Success values, the Status enum below adds
    /// three refusal reasons (3 to 5); a missing tag still reads as ProtoResponseMappingError.
    /// </summary>
    private AppProtos.VisitLocationResponse.Status _status = AppProtos.VisitLocationResponse.Status.ProtoResponseMappingError;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.VisitLocationResponse.Status.ProtoResponseMappingError)]
    public AppProtos.VisitLocationResponse.Status status
    {
      get { return _status; }
      set { _status = value; }
    }
    
    /// <summary>
    /// Each of the six lists is getter-only and filled in place by the deserializer; none is
    /// packed, so every entry is a separate length-delimited tag, and empty lists add nothing to
    /// the message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AppProtos.RandomNpc> _npcs = new global::System.Collections.Generic.List<AppProtos.RandomNpc>();
    [global::ProtoBuf.ProtoMember(3, Name=@"npcs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AppProtos.RandomNpc> npcs
    {
      get { return _npcs; }
    }
    
    private readonly global::System.Collections.Generic.List<AppProtos.Costar> _costars = new global::System.Collections.Generic.List<AppProtos.Costar>();
    [global::ProtoBuf.ProtoMember(4, Name=@"costars", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AppProtos.Costar> costars
    {
      get { return _costars; }
    }
    
    private readonly global::System.Collections.Generic.List<AppProtos.DisplayedTask> _tasks = new global::System.Collections.Generic.List<AppProtos.DisplayedTask>();
    [global::ProtoBuf.ProtoMember(5, Name=@"tasks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AppProtos.DisplayedTask> tasks
    {
      get { return _tasks; }
    }
    
    private readonly global::System.Collections.Generic.List<AppProtos.SinglePlaceableItemSet> _locationInventory = new global::System.Collections.Generic.List<AppProtos.SinglePlaceableItemSet>();
    [global::ProtoBuf.ProtoMember(6, Name=@"locationInventory", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AppProtos.SinglePlaceableItemSet> locationInventory
    {
      get { return _locationInventory; }
    }
    
    private readonly global::System.Collections.Generic.List<AppProtos.ItemAwarded> _userBalances = new global::System.Collections.Generic.List<AppProtos.ItemAwarded>();
    [global::ProtoBuf.ProtoMember(7, Name=@"userBalances", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AppProtos.ItemAwarded> userBalances
    {
      get { return _userBalances; }
    }
    
    private readonly global::System.Collections.Generic.List<AppProtos.UserInspiration> _userInspirationBalances = new global::System.Collections.Generic.List<AppProtos.UserInspiration>();
    [global::ProtoBuf.ProtoMember(8, Name=@"userInspirationBalances", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AppProtos.UserInspiration> userInspirationBalances
    {
      get { return _userInspirationBalances; }
    }

    /// <summary>
    /// Null means no leaderboard entry was sent; tag 9 is written only when an instance is
    /// assigned.
    /// </summary>
    private AppProtos.FameLeaderboardPosition _leaderboardPosition = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"leaderboardPosition", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AppProtos.FameLeaderboardPosition leaderboardPosition
    {
      get { return _leaderboardPosition; }
      set { _leaderboardPosition = value; }
    }
    
    /// <summary>
    /// Daily count stored as an int varint; 0 is omitted and reads back as 0.
    /// </summary>
    private int _videosWatchedToday = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"videosWatchedToday", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int videosWatchedToday
    {
      get { return _videosWatchedToday; }
      set { _videosWatchedToday = value; }
    }
    
    /// <summary>
    /// Like the field above, a count of 0 is not written.
    /// </summary>
    private int _unverifiedVideoCount = default(int);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"unverifiedVideoCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int unverifiedVideoCount
    {
      get { return _unverifiedVideoCount; }
      set { _unverifiedVideoCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    /// <summary>
    /// Values 3 to 5 extend the shared reply codes; any code other than Success (2) means the visit
    /// did not go through.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Status")]
    public enum Status
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"ProtoResponseMappingError", Value=1)]
      ProtoResponseMappingError = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Success", Value=2)]
      Success = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LevelRequirementNotMet", Value=3)]
      LevelRequirementNotMet = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LocationIsLocked", Value=4)]
      LocationIsLocked = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"InsufficientSoftCurrency", Value=5)]
      InsufficientSoftCurrency = 5
    }
  
  }

  /// <summary>
  /// Scene record with an id, a scene string, NPC and task group lists, and a display name; tag 5
  /// is not declared here.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WorkingScene")]
  public class WorkingScene : global::ProtoBuf.IExtensible
  {
    public WorkingScene() {}
    
    private uint _workingSceneId = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"workingSceneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint workingSceneId
    {
      get { return _workingSceneId; }
      set { _workingSceneId = value; }
    }

    private string _scene = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"scene", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string scene
    {
      get { return _scene; }
      set { _scene = value; }
    }
    
    /// <summary>
    /// Getter-only list filled in place; entries from an incoming message are appended to whatever
    /// the list already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AppProtos.ProjectNpc> _npcs = new global::System.Collections.Generic.List<AppProtos.ProjectNpc>();
    [global::ProtoBuf.ProtoMember(3, Name=@"npcs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AppProtos.ProjectNpc> npcs
    {
      get { return _npcs; }
    }
    
    private readonly global::System.Collections.Generic.List<AppProtos.TaskGroup> _taskGroups = new global::System.Collections.Generic.List<AppProtos.TaskGroup>();
    [global::ProtoBuf.ProtoMember(4, Name=@"taskGroups", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AppProtos.TaskGroup> taskGroups
    {
      get { return _taskGroups; }
    }

    /// <summary>
    /// Uses tag 6, skipping 5, so any tag 5 data from a peer lands in the extension store rather
    /// than in a property, and a new field here should not reuse 5 without checking both sides.
    /// </summary>
    private string _displayName = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"displayName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string displayName
    {
      get { return _displayName; }
      set { _displayName = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	/// <summary>
	/// Kinds of things that can be awarded, numbered 1 to 16; wire numbers equal the C# constants,
	/// so a cast from int gives the same member the wire carries.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"AwardableEnum")]
	public enum AwardableEnum
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"Cash", Value=1)]
		Cash = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"Gems", Value=2)]
		Gems = 2,
			
		[global::ProtoBuf.ProtoEnum(Name=@"XP", Value=3)]
		XP = 3,
			
		[global::ProtoBuf.ProtoEnum(Name=@"Energy", Value=4)]
		Energy = 4,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ProjectPoints", Value=5)]
		ProjectPoints = 5,
			
		[global::ProtoBuf.ProtoEnum(Name=@"Fame", Value=6)]
		Fame = 6,
			
		/// <summary>
		/// The inspiration kinds 7 to 13 run in the same order as InspirationTypeEnum Love to Fun
		/// (2 to 8) but sit 5 higher; for example InspirationLove is 7 here while Love is 2 there,
		/// and casting 2 to this enum gives Gems.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"InspirationLove", Value=7)]
		InspirationLove = 7,
			
		[global::ProtoBuf.ProtoEnum(Name=@"InspirationAdventure", Value=8)]
		InspirationAdventure = 8,
			
		[global::ProtoBuf.ProtoEnum(Name=@"InspirationRage", Value=9)]
		InspirationRage = 9,
			
		[global::ProtoBuf.ProtoEnum(Name=@"InspirationPower", Value=10)]
		InspirationPower = 10,
			
		[global::ProtoBuf.ProtoEnum(Name=@"InspirationBeauty", Value=11)]
		InspirationBeauty = 11,
			
		[global::ProtoBuf.ProtoEnum(Name=@"InspirationMagic", Value=12)]
		InspirationMagic = 12,
			
		[global::ProtoBuf.ProtoEnum(Name=@"InspirationFun", Value=13)]
		InspirationFun = 13,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ItemBody", Value=14)]
		ItemBody = 14,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ItemFurniture", Value=15)]
		ItemFurniture = 15,
			
		[global::ProtoBuf.ProtoEnum(Name=@"EnergyCap", Value=16)]
		EnergyCap = 16
	}
	
	/// <summary>
	/// Leagues numbered 1 to 6 in declaration order from Unranked to Diamond; no zero member
	/// exists.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"FameLeague")]
	public enum FameLeague
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"Unranked", Value=1)]
		Unranked = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"Bronze", Value=2)]
		Bronze = 2,
			
		[global::ProtoBuf.ProtoEnum(Name=@"Silver", Value=3)]
		Silver = 3,
			
		[global::ProtoBuf.ProtoEnum(Name=@"Gold", Value=4)]
		Gold = 4,
			
		[global::ProtoBuf.ProtoEnum(Name=@"Platinum", Value=5)]
		Platinum = 5,
			
		[global::ProtoBuf.ProtoEnum(Name=@"Diamond", Value=6)]
		Diamond = 6
	}
	
	/// <summary>
	/// None is 1, not 0, so a field of this type must be initialized to a member, as
	/// UserSong.inspiration is, to avoid holding an unnamed 0.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"InspirationTypeEnum")]
	public enum InspirationTypeEnum
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"None", Value=1)]
		None = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"Love", Value=2)]
		Love = 2,
			
		[global::ProtoBuf.ProtoEnum(Name=@"Adventure", Value=3)]
		Adventure = 3,
			
		[global::ProtoBuf.ProtoEnum(Name=@"Rage", Value=4)]
		Rage = 4,
			
		[global::ProtoBuf.ProtoEnum(Name=@"Power", Value=5)]
		Power = 5,
			
		[global::ProtoBuf.ProtoEnum(Name=@"Beauty", Value=6)]
		Beauty = 6,
			
		[global::ProtoBuf.ProtoEnum(Name=@"Magic", Value=7)]
		Magic = 7,
			
		[global::ProtoBuf.ProtoEnum(Name=@"Fun", Value=8)]
		Fun = 8
	}
	
	/// <summary>
	/// Four platform values, 1 to 4.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"OsEnum")]
	public enum OsEnum
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"iOS", Value=1)]
		iOS = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"Android", Value=2)]
		Android = 2,
			
		[global::ProtoBuf.ProtoEnum(Name=@"Facebook", Value=3)]
		Facebook = 3,
			
		[global::ProtoBuf.ProtoEnum(Name=@"PC", Value=4)]
		PC = 4
	}
	
	/// <summary>
	/// The C# names and the ProtoEnum Name strings are both lowercase and must stay identical; none
	/// is 1, so it is not the zero default.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"PersonalityEnum")]
	public enum PersonalityEnum
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"none", Value=1)]
		none = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"adventurous", Value=2)]
		adventurous = 2,
			
		[global::ProtoBuf.ProtoEnum(Name=@"nerdy", Value=3)]
		nerdy = 3,
			
		[global::ProtoBuf.ProtoEnum(Name=@"confident", Value=4)]
		confident = 4,
			
		[global::ProtoBuf.ProtoEnum(Name=@"hopeless_romantic", Value=5)]
		hopeless_romantic = 5,
			
		[global::ProtoBuf.ProtoEnum(Name=@"rebel", Value=6)]
		rebel = 6,
			
		[global::ProtoBuf.ProtoEnum(Name=@"hipster", Value=7)]
		hipster = 7
	}
	
	/// <summary>
	/// Wire value is the tier digit plus one: tier0monetizer is 1 and tier4monetizer is 5, so code
	/// that reads the number must subtract 1 to get the tier.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"PurchaseScoreTierEnum")]
	public enum PurchaseScoreTierEnum
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"tier0monetizer", Value=1)]
		tier0monetizer = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"tier1monetizer", Value=2)]
		tier1monetizer = 2,
			
		[global::ProtoBuf.ProtoEnum(Name=@"tier2monetizer", Value=3)]
		tier2monetizer = 3,
			
		[global::ProtoBuf.ProtoEnum(Name=@"tier3monetizer", Value=4)]
		tier3monetizer = 4,
			
		[global::ProtoBuf.ProtoEnum(Name=@"tier4monetizer", Value=5)]
		tier4monetizer = 5
	}
	
	/// <summary>
	/// Three report kinds numbered 1 to 3 in declaration order, with no zero member.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"UserReportTypeEnum")]
	public enum UserReportTypeEnum
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"avatar", Value=1)]
		avatar = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"username", Value=2)]
		username = 2,
			
		[global::ProtoBuf.ProtoEnum(Name=@"chat", Value=3)]
		chat = 3
	}
	
}
