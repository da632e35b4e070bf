/*
 * Defines protobuf-net message contracts for a user's saved profile, for the request and response
 * pairs that change energy and identity, and for small goal-progress and inspiration records. Each
 * class only holds data: protobuf-net maps each property to a wire field by its ProtoMember tag
 * number. The DefaultValue attributes and field initializers decide both what is left off the wire
 * and what a reader sees when a field is absent. Collections are getter-only lists created once
 * per instance, so the serializer fills them in place rather than replacing them. Every class
 * implements IExtensible and keeps fields it does not declare in a private extension object, so
 * they survive being read and written again.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace AppProtos
{
	#region User
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"User")]
    public partial class User : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The parameterless constructor is what protobuf-net uses before filling fields, so the
        /// field initializers below are the values an instance keeps for any tag missing from the
        /// input. Tags 1 through 41 are each used exactly once in this class; adding a field needs
        /// a number outside that range.
        /// </summary>
        public User() {}
        
        /// <summary>
        /// The initializer equals the DefaultValue, so an instance read without tag 1 ends up with
        /// that same value; username and gameVersion pair initializer and attribute the same way.
        /// </summary>
        private string _id = "";
        /// <summary>
        /// Tag 1 is the field's wire identity and Name only labels it, so renaming the property
        /// keeps existing data readable, while changing the number does not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string id
        {
          get { return _id; }
          set { _id = value; }
        }
        private string _username = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string username
        {
          get { return _username; }
          set { _username = value; }
        }
        private string _gameVersion = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gameVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string gameVersion
        {
          get { return _gameVersion; }
          set { _gameVersion = value; }
        }
        /// <summary>
        /// A 64-bit varint: a balance of 300 takes two bytes after the tag. A balance of zero
        /// equals the default and is not written at all.
        /// </summary>
        private long _hardCurrency;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hardCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long hardCurrency
        {
          get { return _hardCurrency; }
          set { _hardCurrency = value; }
        }
        /// <summary>
        /// Same encoding as hardCurrency under tag 5. A negative value would cost ten bytes,
        /// because TwosComplement writes it as a sign-extended 64-bit varint.
        /// </summary>
        private long _softCurrency;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"softCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long softCurrency
        {
          get { return _softCurrency; }
          set { _softCurrency = value; }
        }
        /// <summary>
        /// Written as a fixed four-byte float under tag 6, so a fractional amount such as 2.5
        /// round-trips exactly and every non-zero value costs the same space.
        /// </summary>
        private float _energy;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"energy", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float energy
        {
          get { return _energy; }
          set { _energy = value; }
        }
        /// <summary>
        /// Plain int varint with default zero, so a cap of 0 is omitted and reads back as 0; 200
        /// takes two bytes after the tag.
        /// </summary>
        private int _energyCap;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"energyCap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int energyCap
        {
          get { return _energyCap; }
          set { _energyCap = value; }
        }
        private int _friendCap;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"friendCap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int friendCap
        {
          get { return _friendCap; }
          set { _friendCap = value; }
        }
        /// <summary>
        /// 64-bit like the currencies, so values above int range serialize without loss.
        /// </summary>
        private long _xp;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"xp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long xp
        {
          get { return _xp; }
          set { _xp = value; }
        }
        private int _fame;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"fame", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int fame
        {
          get { return _fame; }
          set { _fame = value; }
        }
        /// <summary>
        /// Repeated int field with no setter: protobuf-net adds each decoded element to this
        /// existing list. Deserializing into an object that already holds items therefore appends
        /// rather than replaces. The field is not packed, so each element gets its own tag, and
        /// three values cost three tag-value pairs.
        /// </summary>
        private readonly System.Collections.Generic.List<int> _uncheckedClientState = new System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(11, Name=@"uncheckedClientState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> uncheckedClientState
        {
          get { return _uncheckedClientState; }
        }
        
        /// <summary>
        /// Each InventoryCategory is written as its own length-prefixed nested message under tag
        /// 12. An empty list writes nothing and reads back as an empty list, never null, because
        /// the readonly field is created with the instance.
        /// </summary>
        private readonly System.Collections.Generic.List<InventoryCategory> _inventory = new System.Collections.Generic.List<InventoryCategory>();
        [global::ProtoBuf.ProtoMember(12, Name=@"inventory", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<InventoryCategory> inventory
        {
          get { return _inventory; }
        }
        
        /// <summary>
        /// The five colour fields (tags 13 to 17) are ints with default zero. A colour value of 0
        /// is therefore indistinguishable on the wire from one that was never set.
        /// </summary>
        private int _hairColor;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"hairColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int hairColor
        {
          get { return _hairColor; }
          set { _hairColor = value; }
        }
        private int _skinColor;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"skinColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int skinColor
        {
          get { return _skinColor; }
          set { _skinColor = value; }
        }
        private int _eyeColor;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"eyeColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int eyeColor
        {
          get { return _eyeColor; }
          set { _eyeColor = value; }
        }
        private int _lipColor;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"lipColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int lipColor
        {
          get { return _lipColor; }
          set { _lipColor = value; }
        }
        private int _eyeShadowColor;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"eyeShadowColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int eyeShadowColor
        {
          get { return _eyeShadowColor; }
          set { _eyeShadowColor = value; }
        }
        /// <summary>
        /// Nested UserSkill messages, one tag-18 entry per skill, appended in wire order on read.
        /// </summary>
        private readonly System.Collections.Generic.List<UserSkill> _skills = new System.Collections.Generic.List<UserSkill>();
        [global::ProtoBuf.ProtoMember(18, Name=@"skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<UserSkill> skills
        {
          get { return _skills; }
        }
        
        /// <summary>
        /// Bools default to false and are omitted when false, so only true costs bytes; the same
        /// holds for tutorialComplete, monetizer and banned.
        /// </summary>
        private bool _finalized;
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"finalized", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool finalized
        {
          get { return _finalized; }
          set { _finalized = value; }
        }
        /// <summary>
        /// Stored as a bare int; the enum-like meaning of its values is not declared here, so any
        /// int round-trips.
        /// </summary>
        private int _gender;
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int gender
        {
          get { return _gender; }
          set { _gender = value; }
        }
        /// <summary>
        /// Same element type as UserIdentityUpdateRequest.equippedBodyItems, but under tag 21 here
        /// versus tag 4 there.
        /// </summary>
        private readonly System.Collections.Generic.List<EquippedBodyItem> _equippedBodyItems = new System.Collections.Generic.List<EquippedBodyItem>();
        [global::ProtoBuf.ProtoMember(21, Name=@"equippedBodyItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<EquippedBodyItem> equippedBodyItems
        {
          get { return _equippedBodyItems; }
        }
        
        private readonly System.Collections.Generic.List<UserNewsfeedData> _newsfeedData = new System.Collections.Generic.List<UserNewsfeedData>();
        [global::ProtoBuf.ProtoMember(22, Name=@"newsfeedData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<UserNewsfeedData> newsfeedData
        {
          get { return _newsfeedData; }
        }
        
        /// <summary>
        /// Defaults to null and is omitted when null. A reader that gets no tag 23 leaves
        /// currentProject null, so callers must check it before dereferencing.
        /// </summary>
        private CurrentProject _currentProject = null;
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"currentProject", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public CurrentProject currentProject
        {
          get { return _currentProject; }
          set { _currentProject = value; }
        }
        /// <summary>
        /// Each entry is a UserInspiration (defined at the end of this file) pairing a type with a
        /// point count. The list itself does not stop two entries from sharing a type.
        /// </summary>
        private readonly System.Collections.Generic.List<UserInspiration> _inspiration = new System.Collections.Generic.List<UserInspiration>();
        [global::ProtoBuf.ProtoMember(24, Name=@"inspiration", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<UserInspiration> inspiration
        {
          get { return _inspiration; }
        }
        
        private readonly System.Collections.Generic.List<UserQuest> _quests = new System.Collections.Generic.List<UserQuest>();
        [global::ProtoBuf.ProtoMember(25, Name=@"quests", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<UserQuest> quests
        {
          get { return _quests; }
        }
        
        /// <summary>
        /// Unpacked repeated ints: duplicates are kept as written, and order is preserved on read.
        /// </summary>
        private readonly System.Collections.Generic.List<int> _completedQuests = new System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(26, Name=@"completedQuests", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> completedQuests
        {
          get { return _completedQuests; }
        }
        
        /// <summary>
        /// A 64-bit varint defaulting to zero. Nothing in this class gives it a unit, so zero also
        /// means absent on the wire.
        /// </summary>
        private long _energyLastRegenerationUpdateDate;
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"energyLastRegenerationUpdateDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long energyLastRegenerationUpdateDate
        {
          get { return _energyLastRegenerationUpdateDate; }
          set { _energyLastRegenerationUpdateDate = value; }
        }
        private readonly System.Collections.Generic.List<UserVariable> _userVariables = new System.Collections.Generic.List<UserVariable>();
        [global::ProtoBuf.ProtoMember(28, Name=@"userVariables", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<UserVariable> userVariables
        {
          get { return _userVariables; }
        }
        
        /// <summary>
        /// Another unpacked int list; like the other getter-only lists, replacing its contents
        /// means clearing and re-adding.
        /// </summary>
        private readonly System.Collections.Generic.List<int> _ownedProperties = new System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(29, Name=@"ownedProperties", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> ownedProperties
        {
          get { return _ownedProperties; }
        }
        
        /// <summary>
        /// Int counter with default zero, omitted at zero; nothing here links it to
        /// tutorialComplete, so the two can disagree.
        /// </summary>
        private int _tutorialProgress;
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"tutorialProgress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int tutorialProgress
        {
          get { return _tutorialProgress; }
          set { _tutorialProgress = value; }
        }
        private bool _tutorialComplete;
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"tutorialComplete", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool tutorialComplete
        {
          get { return _tutorialComplete; }
          set { _tutorialComplete = value; }
        }
        /// <summary>
        /// Nested messages under tag 32, one per award, appended on read like every list here.
        /// </summary>
        private readonly System.Collections.Generic.List<DelayedFameAward> _delayedFameAwards = new System.Collections.Generic.List<DelayedFameAward>();
        [global::ProtoBuf.ProtoMember(32, Name=@"delayedFameAwards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<DelayedFameAward> delayedFameAwards
        {
          get { return _delayedFameAwards; }
        }
        
        /// <summary>
        /// Plain int with default zero, omitted at zero, so an id of 0 and a missing id read the
        /// same.
        /// </summary>
        private int _locationId;
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"locationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int locationId
        {
          get { return _locationId; }
          set { _locationId = value; }
        }
        private bool _monetizer;
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"monetizer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool monetizer
        {
          get { return _monetizer; }
          set { _monetizer = value; }
        }
        /// <summary>
        /// Repeated DisplayedTask messages under tag 35.
        /// </summary>
        private readonly System.Collections.Generic.List<DisplayedTask> _goalTasks = new System.Collections.Generic.List<DisplayedTask>();
        [global::ProtoBuf.ProtoMember(35, Name=@"goalTasks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<DisplayedTask> goalTasks
        {
          get { return _goalTasks; }
        }
        
        /// <summary>
        /// This and the next field are independent ints defaulting to zero; the class does not keep
        /// them in step.
        /// </summary>
        private int _lastDialogueNodeIdRecorded;
        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"lastDialogueNodeIdRecorded", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int lastDialogueNodeIdRecorded
        {
          get { return _lastDialogueNodeIdRecorded; }
          set { _lastDialogueNodeIdRecorded = value; }
        }
        private int _lastDialogueNodeUserResponseRecorded;
        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"lastDialogueNodeUserResponseRecorded", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int lastDialogueNodeUserResponseRecorded
        {
          get { return _lastDialogueNodeUserResponseRecorded; }
          set { _lastDialogueNodeUserResponseRecorded = value; }
        }
        /// <summary>
        /// Repeated SinglePlaceableItemSet messages under tag 38.
        /// </summary>
        private readonly System.Collections.Generic.List<SinglePlaceableItemSet> _instruments = new System.Collections.Generic.List<SinglePlaceableItemSet>();
        [global::ProtoBuf.ProtoMember(38, Name=@"instruments", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<SinglePlaceableItemSet> instruments
        {
          get { return _instruments; }
        }
        
        private bool _banned;
        [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"banned", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool banned
        {
          get { return _banned; }
          set { _banned = value; }
        }
        /// <summary>
        /// Initializer and DefaultValue both name tier0monetizer, so that tier is left off the wire
        /// and is what a reader gets when tag 40 is missing. The two must keep naming the same
        /// member for an omitted field to read back unchanged.
        /// </summary>
        private PurchaseScoreTierEnum _purchaseScoreTier = PurchaseScoreTierEnum.tier0monetizer;
        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"purchaseScoreTier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(PurchaseScoreTierEnum.tier0monetizer)]
        public PurchaseScoreTierEnum purchaseScoreTier
        {
          get { return _purchaseScoreTier; }
          set { _purchaseScoreTier = value; }
        }
        /// <summary>
        /// Int score with default zero; nothing here derives purchaseScoreTier from it.
        /// </summary>
        private int _purchaseScore;
        [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"purchaseScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int purchaseScore
        {
          get { return _purchaseScore; }
          set { _purchaseScore = value; }
        }
        /// <summary>
        /// Holds fields whose tags this class does not declare, so data written with a wider
        /// contract keeps those fields when this object is read and written again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation: the helper creates the store lazily into
        /// extensionObject by ref when createIfMissing is true. With false it returns whatever is
        /// stored, which stays null until an unknown field has been met.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion

	#region UserEnergyUpdate
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"UserEnergyUpdateRequest")]
    public partial class UserEnergyUpdateRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Request carrying a signed change to energy alongside a PayloadSecurity block.
        /// </summary>
        public UserEnergyUpdateRequest() {}        
        /// <summary>
        /// Tag 1 with a null default is the same layout every request and response in this file
        /// uses for payloadSecurity. Null is omitted on write and stays null on read.
        /// </summary>
        private PayloadSecurity _payloadSecurity = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public PayloadSecurity payloadSecurity
        {
          get { return _payloadSecurity; }
          set { _payloadSecurity = value; }
        }
        /// <summary>
        /// A signed int delta: +5 encodes in one byte after the tag, while -5 is sign-extended to a
        /// ten-byte varint, because TwosComplement rather than ZigZag is used. A zero delta is
        /// omitted entirely.
        /// </summary>
        private int _energyDelta;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"energyDelta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int energyDelta
        {
          get { return _energyDelta; }
          set { _energyDelta = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"UserEnergyUpdateResponse")]
    public partial class UserEnergyUpdateResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Reply to UserEnergyUpdateRequest, carrying a status and an energy value.
        /// </summary>
        public UserEnergyUpdateResponse() {}
        
        /// <summary>
        /// No Status member is 0; values run 1 to 3. The status field's initializer and
        /// DefaultValue are both ProtoResponseMappingError, so that value is never written and a
        /// response without tag 2 reads as ProtoResponseMappingError, while Success (3) is always
        /// sent explicitly.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Status")]
        public enum Status
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"ProtoResponseMappingError", Value=1)]
            ProtoResponseMappingError = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"ProjectNotFound", Value=2)]
            ProjectNotFound = 2,
            [global::ProtoBuf.ProtoEnum(Name=@"Success", Value=3)]
            Success = 3
        }
        
        private PayloadSecurity _payloadSecurity = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public PayloadSecurity payloadSecurity
        {
          get { return _payloadSecurity; }
          set { _payloadSecurity = value; }
        }
        private UserEnergyUpdateResponse.Status _status = UserEnergyUpdateResponse.Status.ProtoResponseMappingError;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(UserEnergyUpdateResponse.Status.ProtoResponseMappingError)]
        public UserEnergyUpdateResponse.Status status
        {
          get { return _status; }
          set { _status = value; }
        }
        /// <summary>
        /// Fixed four-byte float, the same type and encoding as User.energy, so the value can be
        /// copied between them without conversion.
        /// </summary>
        private float _energy;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"energy", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float energy
        {
          get { return _energy; }
          set { _energy = value; }
        }
        /// <summary>
        /// Unknown-field store for this message, used the same way as in User.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    
	#region UserGoal
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"UserGoal")]
    public partial class UserGoal : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds three ints and computes nothing; any comparison of numTimesCompleted with
        /// numTimesRequiredByQuest happens outside this class. All three default to zero and are
        /// omitted at zero, so a fresh goal serializes to an empty message.
        /// </summary>
        public UserGoal() {}
        
        private int _goalId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goalId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int goalId
        {
          get { return _goalId; }
          set { _goalId = value; }
        }
        private int _numTimesCompleted;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"numTimesCompleted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int numTimesCompleted
        {
          get { return _numTimesCompleted; }
          set { _numTimesCompleted = value; }
        }
        private int _numTimesRequiredByQuest;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"numTimesRequiredByQuest", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int numTimesRequiredByQuest
        {
          get { return _numTimesRequiredByQuest; }
          set { _numTimesRequiredByQuest = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion

	#region UserIdentity
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"UserIdentityUpdateRequest")]
    public partial class UserIdentityUpdateRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Carries the same identity fields as User (username, gender, equipped body items and the
        /// five colours) under different tags. hairColor is tag 13 in User and tag 5 here, so the
        /// two messages cannot be read as each other even where fields match.
        /// </summary>
        public UserIdentityUpdateRequest() {}        
        private PayloadSecurity _payloadSecurity = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public PayloadSecurity payloadSecurity
        {
          get { return _payloadSecurity; }
          set { _payloadSecurity = value; }
        }
        /// <summary>
        /// Defaults to the same value as User.username; an unchanged default is not written, so a
        /// reader cannot tell it from an omitted name.
        /// </summary>
        private string _username = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string username
        {
          get { return _username; }
          set { _username = value; }
        }
        private int _gender;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int gender
        {
          get { return _gender; }
          set { _gender = value; }
        }
        /// <summary>
        /// Getter-only, so to send a different set the caller must clear this list before adding;
        /// there is no setter to swap in a new list.
        /// </summary>
        private readonly System.Collections.Generic.List<EquippedBodyItem> _equippedBodyItems = new System.Collections.Generic.List<EquippedBodyItem>();
        [global::ProtoBuf.ProtoMember(4, Name=@"equippedBodyItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<EquippedBodyItem> equippedBodyItems
        {
          get { return _equippedBodyItems; }
        }
        
        /// <summary>
        /// Colour tags run 5 to 9 here, against 13 to 17 in User; mapping between the two must go
        /// by property, not by tag.
        /// </summary>
        private int _hairColor;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"hairColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int hairColor
        {
          get { return _hairColor; }
          set { _hairColor = value; }
        }
        private int _skinColor;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"skinColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int skinColor
        {
          get { return _skinColor; }
          set { _skinColor = value; }
        }
        private int _eyeColor;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"eyeColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int eyeColor
        {
          get { return _eyeColor; }
          set { _eyeColor = value; }
        }
        private int _lipColor;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"lipColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int lipColor
        {
          get { return _lipColor; }
          set { _lipColor = value; }
        }
        private int _eyeShadowColor;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"eyeShadowColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int eyeShadowColor
        {
          get { return _eyeShadowColor; }
          set { _eyeShadowColor = value; }
        }
        /// <summary>
        /// Unknown-field store, lazily created by the helper below.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"UserIdentityUpdateResponse")]
    public partial class UserIdentityUpdateResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Reply to UserIdentityUpdateRequest with a status and a hard-currency balance.
        /// </summary>
        public UserIdentityUpdateResponse() {}
        
        /// <summary>
        /// Success is 0, which is also the initializer and DefaultValue of status. A successful
        /// response therefore omits tag 2, and a reader that finds no status sees Success. The
        /// other nine members carry distinct codes 1 to 9.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Status")]
        public enum Status
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"Success", Value=0)]
            Success = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"InsufficientHardCurrency", Value=1)]
            InsufficientHardCurrency = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"DoesNotMatchFormat", Value=2)]
            DoesNotMatchFormat = 2,
            [global::ProtoBuf.ProtoEnum(Name=@"SameAsExisting", Value=3)]
            SameAsExisting = 3,
            [global::ProtoBuf.ProtoEnum(Name=@"NameAlreadyTaken", Value=4)]
            NameAlreadyTaken = 4,
            [global::ProtoBuf.ProtoEnum(Name=@"NameIsEmpty", Value=5)]
            NameIsEmpty = 5,
            [global::ProtoBuf.ProtoEnum(Name=@"NameIsInvalidLength", Value=6)]
            NameIsInvalidLength = 6,
            [global::ProtoBuf.ProtoEnum(Name=@"NameContainsRestrictedWord", Value=7)]
            NameContainsRestrictedWord = 7,
            [global::ProtoBuf.ProtoEnum(Name=@"TriedToEquipUnownedItem", Value=8)]
            TriedToEquipUnownedItem = 8,
            [global::ProtoBuf.ProtoEnum(Name=@"BodyItemDoesNotExist", Value=9)]
            BodyItemDoesNotExist = 9
        }
        
        private PayloadSecurity _payloadSecurity = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public PayloadSecurity payloadSecurity
        {
          get { return _payloadSecurity; }
          set { _payloadSecurity = value; }
        }
        private UserIdentityUpdateResponse.Status _status = UserIdentityUpdateResponse.Status.Success;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(UserIdentityUpdateResponse.Status.Success)]
        public UserIdentityUpdateResponse.Status status
        {
          get { return _status; }
          set { _status = value; }
        }
        /// <summary>
        /// A long varint matching the type of User.hardCurrency; a zero balance is omitted and
        /// reads back as zero.
        /// </summary>
        private long _balanceHardCurrency;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"balanceHardCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long balanceHardCurrency
        {
          get { return _balanceHardCurrency; }
          set { _balanceHardCurrency = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion

    #region UserInspiration
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name=@"UserInspiration")]
    public partial class UserInspiration : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Pairs an InspirationTypeEnum with an int point count; User keeps a list of these under
        /// tag 24.
        /// </summary>
        public UserInspiration() {}
        
        /// <summary>
        /// Initializer and DefaultValue are both InspirationTypeEnum.None, so None is left off the
        /// wire and is what a reader gets when tag 1 is missing.
        /// </summary>
        private InspirationTypeEnum _inspirationType = InspirationTypeEnum.None;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"inspirationType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(InspirationTypeEnum.None)]
        public InspirationTypeEnum inspirationType
        {
          get { return _inspirationType; }
          set { _inspirationType = value; }
        }
        /// <summary>
        /// Int varint defaulting to zero; negative points would be written as ten bytes under
        /// TwosComplement.
        /// </summary>
        private int _points;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int points
        {
          get { return _points; }
          set { _points = value; }
        }
        /// <summary>
        /// Unknown-field store, the same pattern as every other message in this file.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#endregion
