/*
 * Describes one analytics event as a protobuf message. The name field picks the event kind from
 * the nested Type enum, and generic slots (two strings, two ints and two flags) carry whatever
 * values that kind needs. Every field is optional with a declared default, and protobuf-net writes
 * only fields that differ from it, so an event with mostly empty slots stays small on the wire.
 * Fields 1 to 10 have fixed tag numbers, and renumbering any of them breaks the reading of bytes
 * written with the old numbers.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace AppProtos {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Analytics")]
  public class Analytics : global::ProtoBuf.IExtensible {
    public Analytics() {}
    
    /// <summary>
    /// The member numbers, not their names, travel on the wire. A new event kind needs a new number
    /// after 35, and existing numbers must keep their meaning.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Type")]
    public enum Type {
      [global::ProtoBuf.ProtoEnum(Name=@"VarChange", Value=1)]
      VarChange = 1,
      
      [global::ProtoBuf.ProtoEnum(Name=@"StringChange", Value=2)]
      StringChange = 2,
      
      [global::ProtoBuf.ProtoEnum(Name=@"DialogueOptionSelect", Value=3)]
      DialogueOptionSelect = 3,
      
      [global::ProtoBuf.ProtoEnum(Name=@"DialogueOpen", Value=4)]
      DialogueOpen = 4,
      
      [global::ProtoBuf.ProtoEnum(Name=@"DialogueClose", Value=5)]
      DialogueClose = 5,
      
      [global::ProtoBuf.ProtoEnum(Name=@"TravelToLocation", Value=6)]
      TravelToLocation = 6,
      
      [global::ProtoBuf.ProtoEnum(Name=@"QuestStart", Value=7)]
      QuestStart = 7,
      
      [global::ProtoBuf.ProtoEnum(Name=@"QuestComplete", Value=8)]
      QuestComplete = 8,
      
      [global::ProtoBuf.ProtoEnum(Name=@"ProjectStart", Value=9)]
      ProjectStart = 9,
      
      [global::ProtoBuf.ProtoEnum(Name=@"ProjectComplete", Value=10)]
      ProjectComplete = 10,
      
      [global::ProtoBuf.ProtoEnum(Name=@"TaskComplete", Value=11)]
      TaskComplete = 11,
      
      [global::ProtoBuf.ProtoEnum(Name=@"ClosetEnter", Value=12)]
      ClosetEnter = 12,
      
      [global::ProtoBuf.ProtoEnum(Name=@"ClosetExit", Value=13)]
      ClosetExit = 13,
      
      [global::ProtoBuf.ProtoEnum(Name=@"ChooseTheme", Value=14)]
      ChooseTheme = 14,
      
      [global::ProtoBuf.ProtoEnum(Name=@"PurchaseFurniture", Value=15)]
      PurchaseFurniture = 15,
      
      [global::ProtoBuf.ProtoEnum(Name=@"PurchaseInstrument", Value=16)]
      PurchaseInstrument = 16,
      
      [global::ProtoBuf.ProtoEnum(Name=@"PurchaseCustomization", Value=17)]
      PurchaseCustomization = 17,
      
      [global::ProtoBuf.ProtoEnum(Name=@"AddCostar", Value=18)]
      AddCostar = 18,
      
      [global::ProtoBuf.ProtoEnum(Name=@"ApplicationStart", Value=19)]
      ApplicationStart = 19,
      
      [global::ProtoBuf.ProtoEnum(Name=@"ApplicationLoad", Value=20)]
      ApplicationLoad = 20,
      
      [global::ProtoBuf.ProtoEnum(Name=@"IntroVideoStart", Value=21)]
      IntroVideoStart = 21,
      
      [global::ProtoBuf.ProtoEnum(Name=@"IntroVideoComplete", Value=22)]
      IntroVideoComplete = 22,
      
      [global::ProtoBuf.ProtoEnum(Name=@"AvatarCreationStart", Value=23)]
      AvatarCreationStart = 23,
      
      [global::ProtoBuf.ProtoEnum(Name=@"AvatarCreationComplete", Value=24)]
      AvatarCreationComplete = 24,
      
      [global::ProtoBuf.ProtoEnum(Name=@"AvatarChangeSex", Value=25)]
      AvatarChangeSex = 25,
      
      [global::ProtoBuf.ProtoEnum(Name=@"AvatarCreationCustomize", Value=26)]
      AvatarCreationCustomize = 26,
      
      [global::ProtoBuf.ProtoEnum(Name=@"AvatarCreationRandomize", Value=27)]
      AvatarCreationRandomize = 27,
      
      [global::ProtoBuf.ProtoEnum(Name=@"SongSelectTheme", Value=28)]
      SongSelectTheme = 28,
      
      [global::ProtoBuf.ProtoEnum(Name=@"SongSelectTitle", Value=29)]
      SongSelectTitle = 29,
      
      [global::ProtoBuf.ProtoEnum(Name=@"TutorialComplete", Value=30)]
      TutorialComplete = 30,
      
      [global::ProtoBuf.ProtoEnum(Name=@"PlayerLevelUp", Value=31)]
      PlayerLevelUp = 31,
      
      [global::ProtoBuf.ProtoEnum(Name=@"PlayerRankUp", Value=32)]
      PlayerRankUp = 32,
      
      [global::ProtoBuf.ProtoEnum(Name=@"FanCountChange", Value=33)]
      FanCountChange = 33,
      
      [global::ProtoBuf.ProtoEnum(Name=@"AddFriend", Value=34)]
      AddFriend = 34,
      
      [global::ProtoBuf.ProtoEnum(Name=@"ConnectToSocial", Value=35)]
      ConnectToSocial = 35
    }
    
    /// <summary>
    /// Zero is the default, so an id of 0 is not serialized. TwosComplement uses a plain varint, so
    /// a negative id such as -1 takes ten bytes instead of one.
    /// </summary>
    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// VarChange is both the initial value and the declared default. A VarChange event is sent
    /// without tag 2 and rebuilt from this initializer, so a reader cannot tell a VarChange event
    /// from one whose name was never set.
    /// </summary>
    private AppProtos.Analytics.Type _name = AppProtos.Analytics.Type.VarChange;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.Analytics.Type.VarChange)]
    public AppProtos.Analytics.Type name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// stepName and the two string slots below start as empty strings rather than null, and an
    /// empty value is left out of the output.
    /// </summary>
    private string _stepName = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stepName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string stepName
    {
      get { return _stepName; }
      set { _stepName = value; }
    }
    private string _stringVal1 = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stringVal1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string stringVal1
    {
      get { return _stringVal1; }
      set { _stringVal1 = value; }
    }
    private string _stringVal2 = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"stringVal2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string stringVal2
    {
      get { return _stringVal2; }
      set { _stringVal2 = value; }
    }
    /// <summary>
    /// The two int slots hold event-specific numbers. A value of 0 matches the default and is not
    /// sent, so the reader cannot tell an explicit zero from no value.
    /// </summary>
    private int _intVal1 = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"intVal1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int intVal1
    {
      get { return _intVal1; }
      set { _intVal1 = value; }
    }
    private int _intVal2 = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"intVal2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int intVal2
    {
      get { return _intVal2; }
      set { _intVal2 = value; }
    }
    /// <summary>
    /// False is the default for this flag, so only a true value adds bytes to the message: the
    /// tag-8 key plus a one-byte varint.
    /// </summary>
    private bool _tutorialStep = false;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"tutorialStep", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool tutorialStep
    {
      get { return _tutorialStep; }
      set { _tutorialStep = value; }
    }
    /// <summary>
    /// analyticsId is a separate field from id at tag 1; both use the same int encoding and both
    /// drop out of the message when 0.
    /// </summary>
    private int _analyticsId = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"analyticsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int analyticsId
    {
      get { return _analyticsId; }
      set { _analyticsId = value; }
    }
    /// <summary>
    /// Like tutorialStep, repeatable is sent only when true.
    /// </summary>
    private bool _repeatable = false;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"repeatable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool repeatable
    {
      get { return _repeatable; }
      set { _repeatable = value; }
    }
    /// <summary>
    /// Holds fields whose tags this class does not declare, so extra fields from a sender are kept
    /// when the object is serialized again. GetExtensionObject creates the holder only when
    /// createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
