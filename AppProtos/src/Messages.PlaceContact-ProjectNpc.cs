/*
 * Declares protobuf-net message contracts. Four request classes carry payloadSecurity at tag 1
 * plus a few ids. Four response classes carry payloadSecurity at tag 1 and a nested Status enum at
 * tag 2, and some add more data. Four record classes hold player level, project, audition chat and
 * project NPC data. Every class keeps private backing fields whose initializers match their
 * DefaultValue attributes, so members equal to the default are skipped on write and come back with
 * the same value when absent on read. No class shares state with another, and each implements
 * IExtensible so that fields with undeclared tags survive a read and re-write.
 */
namespace AppProtos {
  #region Messages
  /// <summary>
  /// Carries contactId, projectId, taskId and isNpc after payloadSecurity, all optional. A freshly
  /// constructed instance has every member at its default, so it serializes to nothing until a
  /// caller sets a member.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"PlaceContactRequest")]
  public class PlaceContactRequest : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Null means tag 1 is not written. A received message without tag 1 leaves this null, so
      /// code reading payloadSecurity from this class has to handle null.
      /// </summary>
      private AppProtos.PayloadSecurity _payloadSecurity = null;
      /// <summary>
      /// Starts as "" to match DefaultValue(""). An empty contactId is skipped on write and
      /// restored as "" on read, so a receiver cannot tell an empty id from an absent one.
      /// </summary>
      private string _contactId = "";
      /// <summary>
      /// Signed here, while Project.projectId is uint. An unchecked cast of a project id above
      /// 2147483647 into this field gives a negative number, for example 2147483648 becomes
      /// -2147483648.
      /// </summary>
      private int _projectId = default(int);
      private int _taskId = default(int);
      private bool _isNpc = default(bool);
      /// <summary>
      /// Holds fields read from the wire whose tags this class does not declare. It stays null
      /// until protobuf-net asks for it with createIfMissing true, and its contents are written
      /// back on serialization, so a newer sender's extra fields pass through unchanged.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;

      public PlaceContactRequest() {}
      
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public AppProtos.PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"contactId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string contactId
    {
      get { return _contactId; }
      set { _contactId = value; }
    }
    /// <summary>
    /// TwosComplement writes a plain varint. The value 300 takes two bytes, but a negative value is
    /// sign-extended to 64 bits and takes ten bytes. Zero equals the default and is not written at
    /// all.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"projectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int projectId
    {
      get { return _projectId; }
      set { _projectId = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"taskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int taskId
    {
      get { return _taskId; }
      set { _taskId = value; }
    }
    /// <summary>
    /// false equals the default and is omitted, so only a true value adds bytes to the message.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(bool))]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"isNpc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isNpc
    {
      get { return _isNpc; }
      set { _isNpc = value; }
    }
    /// <summary>
    /// Explicit interface implementation that protobuf-net calls while reading and writing. The ref
    /// lets the helper allocate the extension object and store it in extensionObject in place,
    /// which happens only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  /// <summary>
  /// Reply carrying a status, an optional Costar and a list of DisplayedTask entries. As in the
  /// other response classes here, status starts at ProtoResponseMappingError rather than Success.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"PlaceContactResponse")]
  public class PlaceContactResponse : global::ProtoBuf.IExtensible
    {
      private AppProtos.PayloadSecurity _payloadSecurity = null;
      /// <summary>
      /// Matches the DefaultValue on status. A message that omits tag 2 therefore reads back as
      /// ProtoResponseMappingError, and a sender has to set status explicitly for a reader to see
      /// Success.
      /// </summary>
      private AppProtos.PlaceContactResponse.Status _status = AppProtos.PlaceContactResponse.Status.ProtoResponseMappingError;
      private AppProtos.Costar _costar = null;
      /// <summary>
      /// Readonly and never null. The property has no setter, so protobuf-net adds decoded items to
      /// this same instance, and callers add to it rather than replace it. An empty list writes no
      /// bytes.
      /// </summary>
      private readonly global::System.Collections.Generic.List<AppProtos.DisplayedTask> _displayedTasks = new global::System.Collections.Generic.List<AppProtos.DisplayedTask>();
      private global::ProtoBuf.IExtension extensionObject;

      public PlaceContactResponse() {}
      
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AppProtos.PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.PlaceContactResponse.Status.ProtoResponseMappingError)]
    public AppProtos.PlaceContactResponse.Status status
    {
      get { return _status; }
      set { _status = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"costar", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AppProtos.Costar costar
    {
      get { return _costar; }
      set { _costar = value; }
    }
    /// <summary>
    /// Repeated member, so no DefaultValue applies. Each DisplayedTask is written as its own
    /// length-delimited entry under tag 4, and the entries are read back in the same order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"displayedTasks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AppProtos.DisplayedTask> displayedTasks => _displayedTasks;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #region Nested types
      
        /// <summary>
        /// Numbering starts at 1, so the protobuf zero value has no name in this enum. The numbers
        /// belong to this enum only: Success is 1 here but 7 in ProgressTutorialResponse.Status and
        /// 4 in ProjectCompleteResponse.Status, so statuses from different responses must not be
        /// compared by number.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Status")]
        public enum Status
        {
          [global::ProtoBuf.ProtoEnum(Name=@"Success", Value=1)]
          Success = 1,
                  
          [global::ProtoBuf.ProtoEnum(Name=@"ProtoResponseMappingError", Value=2)]
          ProtoResponseMappingError = 2,
                  
          [global::ProtoBuf.ProtoEnum(Name=@"ContactDoesNotHaveRequiredSkill", Value=3)]
          ContactDoesNotHaveRequiredSkill = 3,
                  
          [global::ProtoBuf.ProtoEnum(Name=@"ContactIsNotInContactList", Value=4)]
          ContactIsNotInContactList = 4,
                  
          [global::ProtoBuf.ProtoEnum(Name=@"ProjectNotFound", Value=5)]
          ProjectNotFound = 5,
                  
          [global::ProtoBuf.ProtoEnum(Name=@"ProjectNotActive", Value=6)]
          ProjectNotActive = 6,
                  
          [global::ProtoBuf.ProtoEnum(Name=@"ProjectHasNoSlotForChosenSkill", Value=7)]
          ProjectHasNoSlotForChosenSkill = 7,
                  
          [global::ProtoBuf.ProtoEnum(Name=@"SkillSlotAlreadyUsedByCurrentProject", Value=8)]
          SkillSlotAlreadyUsedByCurrentProject = 8,
                  
          [global::ProtoBuf.ProtoEnum(Name=@"InvalidTaskId", Value=9)]
          InvalidTaskId = 9
        }
      
      #endregion
    }

  /// <summary>
  /// Three unsigned counters, each optional and defaulting to zero. A PlayerLevel with level 0, xp
  /// 0 and outcomeId 0 serializes to zero bytes and reads back identical.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"PlayerLevel")]
  public class PlayerLevel : global::ProtoBuf.IExtensible
    {
      private uint _level = default(uint);
      /// <summary>
      /// ulong written as a varint. A value up to 127 takes one byte and 128 takes two. Values with
      /// the top bit set take ten, so the size grows with magnitude.
      /// </summary>
      private ulong _xp = default(ulong);
      private uint _outcomeId = default(uint);
      private global::ProtoBuf.IExtension extensionObject;

      public PlayerLevel() {}
      
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint level
    {
      get { return _level; }
      set { _level = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"xp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong xp
    {
      get { return _xp; }
      set { _xp = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"outcomeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint outcomeId
    {
      get { return _outcomeId; }
      set { _outcomeId = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  /// <summary>
  /// Unlike PlaceContactRequest, payloadSecurity here is declared IsRequired = true and has no
  /// DefaultValue attribute, so protobuf-net does not skip it by comparing it with a default value.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"ProgressTutorialRequest")]
  public class ProgressTutorialRequest : global::ProtoBuf.IExtensible
    {
      private AppProtos.PayloadSecurity _payloadSecurity = null;
      /// <summary>
      /// 0 is both the initial value and what a reader sees when tag 2 is missing, so a tutorialId
      /// of 0 cannot be distinguished from an absent one.
      /// </summary>
      private int _tutorialId = default(int);
      private global::ProtoBuf.IExtension extensionObject;

      public ProgressTutorialRequest() {}
      
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public AppProtos.PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tutorialId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tutorialId
    {
      get { return _tutorialId; }
      set { _tutorialId = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  /// <summary>
  /// Reply holding only payloadSecurity and a status. The status again starts at
  /// ProtoResponseMappingError, which is also its DefaultValue.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"ProgressTutorialResponse")]
  public class ProgressTutorialResponse : global::ProtoBuf.IExtensible
    {
      private AppProtos.PayloadSecurity _payloadSecurity = null;
      private AppProtos.ProgressTutorialResponse.Status _status = AppProtos.ProgressTutorialResponse.Status.ProtoResponseMappingError;
      private global::ProtoBuf.IExtension extensionObject;

      public ProgressTutorialResponse() {}
      
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AppProtos.PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.ProgressTutorialResponse.Status.ProtoResponseMappingError)]
    public AppProtos.ProgressTutorialResponse.Status status
    {
      get { return _status; }
      set { _status = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #region Nested types
      
        /// <summary>
        /// In this enum ProtoResponseMappingError is 3 and Success is 7. The initializer and
        /// DefaultValue refer to the name, so renumbering keeps them in step locally, but a peer
        /// built with the old numbers would decode the new numbers as different names.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Status")]
        public enum Status
        {
          [global::ProtoBuf.ProtoEnum(Name=@"InvalidTutorialId", Value=1)]
          InvalidTutorialId = 1,
                  
          [global::ProtoBuf.ProtoEnum(Name=@"TutorialStepUnavailable", Value=2)]
          TutorialStepUnavailable = 2,
                  
          [global::ProtoBuf.ProtoEnum(Name=@"ProtoResponseMappingError", Value=3)]
          ProtoResponseMappingError = 3,
                  
          [global::ProtoBuf.ProtoEnum(Name=@"RequirementsNotMet", Value=4)]
          RequirementsNotMet = 4,
                  
          [global::ProtoBuf.ProtoEnum(Name=@"ExistingProjectNotComplete", Value=5)]
          ExistingProjectNotComplete = 5,
                  
          [global::ProtoBuf.ProtoEnum(Name=@"ProjectNotFound", Value=6)]
          ProjectNotFound = 6,
                  
          [global::ProtoBuf.ProtoEnum(Name=@"Success", Value=7)]
          Success = 7
        }
      
      #endregion
    }

  /// <summary>
  /// Largest record here: ids, a Type enum, a flag, several strings, an optional AuditionScene,
  /// repeated WorkingScene and int lists, and priority, news-outlet and points numbers. Tag numbers
  /// are not contiguous (1 to 5, 9, 12, 13, then 15 to 22). A new member needs a number not listed
  /// here, and existing members must keep their numbers for stored or sent data to decode.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"Project")]
  public class Project : global::ProtoBuf.IExtensible
    {
      private uint _projectId = default(uint);
      /// <summary>
      /// Defaults to none (5), not to the first enum value. Because this matches DefaultValue, a
      /// project with type none writes no tag 2, and a reader that finds no tag 2 gets none.
      /// </summary>
      private AppProtos.Project.Type _projectType = AppProtos.Project.Type.none;
      private uint _projectRoleId = default(uint);
      private bool _randomlyAssigned = default(bool);
      private string _music = "";
      private string _name = "";
      private AppProtos.AuditionScene _auditionScene = null;
      /// <summary>
      /// Readonly and never null. Deserialization appends decoded scenes to this instance, so
      /// reading into an object that already holds scenes keeps the old ones ahead of the new.
      /// </summary>
      private readonly global::System.Collections.Generic.List<AppProtos.WorkingScene> _workingScenes = new global::System.Collections.Generic.List<AppProtos.WorkingScene>();
      private string _filename = "";
      private string _songTitleOverride = "";
      private string _songTypeOverride = "";
      private uint _priority = default(uint);
      private uint _newsOutletId = default(uint);
      private string _completionFeedMessage = "";
      /// <summary>
      /// Declared without IsPacked, so each int gets its own key. Tag 21 with varint wire type
      /// makes key 168, which needs two bytes, so the list [1, 2, 3] costs 3 bytes per element, 9
      /// bytes in all.
      /// </summary>
      private readonly global::System.Collections.Generic.List<int> _costarSkillSlots = new global::System.Collections.Generic.List<int>();
      /// <summary>
      /// Signed varint without zigzag. A negative points value costs ten bytes, and 0 is omitted
      /// and reads back as 0.
      /// </summary>
      private int _points = default(int);
      private global::ProtoBuf.IExtension extensionObject;

      public Project() {}
      
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"projectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint projectId
    {
      get { return _projectId; }
      set { _projectId = value; }
    }
    [global::System.ComponentModel.DefaultValue(AppProtos.Project.Type.none)]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"projectType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public AppProtos.Project.Type projectType
    {
      get { return _projectType; }
      set { _projectType = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"projectRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint projectRoleId
    {
      get { return _projectRoleId; }
      set { _projectRoleId = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(bool))]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"randomlyAssigned", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool randomlyAssigned
    {
      get { return _randomlyAssigned; }
      set { _randomlyAssigned = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"music", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string music
    {
      get { return _music; }
      set { _music = value; }
    }
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"auditionScene", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AppProtos.AuditionScene auditionScene
    {
      get { return _auditionScene; }
      set { _auditionScene = value; }
    }
    /// <summary>
    /// Repeated message member with no setter. Each WorkingScene is written as its own
    /// length-delimited entry under tag 13, in list order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, Name=@"workingScenes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AppProtos.WorkingScene> workingScenes => _workingScenes;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"filename", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string filename
    {
      get { return _filename; }
      set { _filename = value; }
    }
    /// <summary>
    /// From tag 16 on, every key in Project takes two bytes on the wire, since only field numbers
    /// up to 15 fit in a one-byte key.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"songTitleOverride", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string songTitleOverride
    {
      get { return _songTitleOverride; }
      set { _songTitleOverride = value; }
    }
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"songTypeOverride", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string songTypeOverride
    {
      get { return _songTypeOverride; }
      set { _songTypeOverride = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"priority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint priority
    {
      get { return _priority; }
      set { _priority = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"newsOutletId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint newsOutletId
    {
      get { return _newsOutletId; }
      set { _newsOutletId = value; }
    }
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"completionFeedMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string completionFeedMessage
    {
      get { return _completionFeedMessage; }
      set { _completionFeedMessage = value; }
    }
    [global::ProtoBuf.ProtoMember(21, Name=@"costarSkillSlots", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> costarSkillSlots => _costarSkillSlots;
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int points
    {
      get { return _points; }
      set { _points = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #region Nested types
      
        [global::ProtoBuf.ProtoContract(Name=@"Type")]
        public enum Type
        {
          [global::ProtoBuf.ProtoEnum(Name=@"professional", Value=1)]
          professional = 1,
                  
          [global::ProtoBuf.ProtoEnum(Name=@"songrecord", Value=2)]
          songrecord = 2,
                  
          [global::ProtoBuf.ProtoEnum(Name=@"concert", Value=3)]
          concert = 3,
                  
          [global::ProtoBuf.ProtoEnum(Name=@"musicvideo", Value=4)]
          musicvideo = 4,
                  
          [global::ProtoBuf.ProtoEnum(Name=@"none", Value=5)]
          none = 5
        }
      
      #endregion
    }

  /// <summary>
  /// Four optional members: a numeric id and three strings, each defaulting to zero or "". An
  /// instance with all four at default serializes to zero bytes.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"ProjectAuditionChat")]
  public class ProjectAuditionChat : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// uint with TwosComplement writes an unsigned varint. The value 0 is skipped, and values up
      /// to 127 take one byte.
      /// </summary>
      private uint _auditionChatId = default(uint);
      private string _projectNpcName = "";
      private string _body = "";
      private string _command = "";
      private global::ProtoBuf.IExtension extensionObject;

      public ProjectAuditionChat() {}
      
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"auditionChatId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint auditionChatId
    {
      get { return _auditionChatId; }
      set { _auditionChatId = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"projectNpcName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string projectNpcName
    {
      get { return _projectNpcName; }
      set { _projectNpcName = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"body", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string body
    {
      get { return _body; }
      set { _body = value; }
    }
    /// <summary>
    /// Like the other strings here, "" is the default and is not written, so a command of "" and a
    /// missing command read back the same.
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"command", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string command
    {
      get { return _command; }
      set { _command = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  /// <summary>
  /// Carries a project id and a free-form projectContext string after payloadSecurity, which is
  /// required here as in the other requests except PlaceContactRequest.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"ProjectCompleteRequest")]
  public class ProjectCompleteRequest : global::ProtoBuf.IExtensible
    {
      private AppProtos.PayloadSecurity _payloadSecurity = null;
      /// <summary>
      /// Signed, like the other request-side project ids, while Project.projectId is uint. Values
      /// must stay within 0 to 2147483647 to convert between them unchanged.
      /// </summary>
      private int _projectId = default(int);
      private string _projectContext = "";
      private global::ProtoBuf.IExtension extensionObject;

      public ProjectCompleteRequest() {}
      
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public AppProtos.PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"projectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int projectId
    {
      get { return _projectId; }
      set { _projectId = value; }
    }
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"projectContext", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string projectContext
    {
      get { return _projectContext; }
      set { _projectContext = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  /// <summary>
  /// Reply with a status, three repeated collections (awards, newsfeed data, level awards) and an
  /// optional FameLeaderboardPosition. Each collection is exposed without a setter.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"ProjectCompleteResponse")]
  public class ProjectCompleteResponse : global::ProtoBuf.IExtensible
    {
      private AppProtos.PayloadSecurity _payloadSecurity = null;
      private AppProtos.ProjectCompleteResponse.Status _status = AppProtos.ProjectCompleteResponse.Status.ProtoResponseMappingError;
      /// <summary>
      /// Each of these three lists is readonly and starts empty. The property getters return the
      /// same instances, so deserialization fills them and callers add to them directly.
      /// </summary>
      private readonly global::System.Collections.Generic.List<AppProtos.ItemAwarded> _awards = new global::System.Collections.Generic.List<AppProtos.ItemAwarded>();
      private readonly global::System.Collections.Generic.List<AppProtos.UserNewsfeedData> _userNewsfeedData = new global::System.Collections.Generic.List<AppProtos.UserNewsfeedData>();
      private readonly global::System.Collections.Generic.List<AppProtos.LevelAward> _levelAwards = new global::System.Collections.Generic.List<AppProtos.LevelAward>();
      /// <summary>
      /// Null unless the sender sets it. A message without tag 6 leaves this null, so readers must
      /// check before dereferencing it.
      /// </summary>
      private AppProtos.FameLeaderboardPosition _leaderboardPosition = null;
      private global::ProtoBuf.IExtension extensionObject;

      public ProjectCompleteResponse() {}
      
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AppProtos.PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.ProjectCompleteResponse.Status.ProtoResponseMappingError)]
    public AppProtos.ProjectCompleteResponse.Status status
    {
      get { return _status; }
      set { _status = value; }
    }
    [global::ProtoBuf.ProtoMember(3, Name=@"awards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AppProtos.ItemAwarded> awards => _awards;
    [global::ProtoBuf.ProtoMember(4, Name=@"userNewsfeedData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AppProtos.UserNewsfeedData> userNewsfeedData => _userNewsfeedData;
    [global::ProtoBuf.ProtoMember(5, Name=@"levelAwards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AppProtos.LevelAward> levelAwards => _levelAwards;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"leaderboardPosition", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AppProtos.FameLeaderboardPosition leaderboardPosition
    {
      get { return _leaderboardPosition; }
      set { _leaderboardPosition = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #region Nested types
      
        /// <summary>
        /// Here ProtoResponseMappingError is 1 and Success is 4, again different from the other
        /// Status enums in this namespace.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Status")]
        public enum Status
        {
          [global::ProtoBuf.ProtoEnum(Name=@"ProtoResponseMappingError", Value=1)]
          ProtoResponseMappingError = 1,
                  
          [global::ProtoBuf.ProtoEnum(Name=@"ProjectNotFound", Value=2)]
          ProjectNotFound = 2,
                  
          [global::ProtoBuf.ProtoEnum(Name=@"RequirementsNotMet", Value=3)]
          RequirementsNotMet = 3,
                  
          [global::ProtoBuf.ProtoEnum(Name=@"Success", Value=4)]
          Success = 4
        }
      
      #endregion
    }

  /// <summary>
  /// Request with payloadSecurity, required as in ProgressTutorialRequest and
  /// ProjectCompleteRequest, and a signed projectId that defaults to 0 and is omitted when 0.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"ProjectExtendTimeRequest")]
  public class ProjectExtendTimeRequest : global::ProtoBuf.IExtensible
    {
      private AppProtos.PayloadSecurity _payloadSecurity = null;
      private int _projectId = default(int);
      private global::ProtoBuf.IExtension extensionObject;

      public ProjectExtendTimeRequest() {}
      
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public AppProtos.PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"projectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int projectId
    {
      get { return _projectId; }
      set { _projectId = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  /// <summary>
  /// Reply with a status, the projectId, a balanceHardCurrency value and a newStartDate value. All
  /// are optional, so any of them left at zero is not sent and reads back as zero.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"ProjectExtendTimeResponse")]
  public class ProjectExtendTimeResponse : global::ProtoBuf.IExtensible
    {
      private AppProtos.PayloadSecurity _payloadSecurity = null;
      private AppProtos.ProjectExtendTimeResponse.Status _status = AppProtos.ProjectExtendTimeResponse.Status.ProtoResponseMappingError;
      private int _projectId = default(int);
      /// <summary>
      /// long with TwosComplement. A negative value takes ten bytes, and 0 is not written, so a
      /// zero balance and a missing one look the same to a reader.
      /// </summary>
      private long _balanceHardCurrency = default(long);
      /// <summary>
      /// Signed 64-bit varint, omitted when 0. Its unit is not defined in this class, so producer
      /// and consumer must agree on it elsewhere.
      /// </summary>
      private long _newStartDate = default(long);
      private global::ProtoBuf.IExtension extensionObject;

      public ProjectExtendTimeResponse() {}
      
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AppProtos.PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AppProtos.ProjectExtendTimeResponse.Status.ProtoResponseMappingError)]
    public AppProtos.ProjectExtendTimeResponse.Status status
    {
      get { return _status; }
      set { _status = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"projectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int projectId
    {
      get { return _projectId; }
      set { _projectId = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"balanceHardCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long balanceHardCurrency
    {
      get { return _balanceHardCurrency; }
      set { _balanceHardCurrency = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"newStartDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long newStartDate
    {
      get { return _newStartDate; }
      set { _newStartDate = value; }
    }
    /// <summary>
    /// Same extension hook as in the other classes. Unknown tags read into this response are kept
    /// in extensionObject and written out again if the object is re-serialized.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        #region Nested types
      
        /// <summary>
        /// Success is 1 and ProtoResponseMappingError is 2, the same numbers as
        /// PlaceContactResponse.Status. The two are still separate enum types and need a cast to
        /// convert between them.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Status")]
        public enum Status
        {
          [global::ProtoBuf.ProtoEnum(Name=@"Success", Value=1)]
          Success = 1,
                  
          [global::ProtoBuf.ProtoEnum(Name=@"ProtoResponseMappingError", Value=2)]
          ProtoResponseMappingError = 2,
                  
          [global::ProtoBuf.ProtoEnum(Name=@"ProjectNotFound", Value=3)]
          ProjectNotFound = 3,
                  
          [global::ProtoBuf.ProtoEnum(Name=@"ProjectComplete", Value=4)]
          ProjectComplete = 4,
                  
          [global::ProtoBuf.ProtoEnum(Name=@"InsufficientFunds", Value=5)]
          InsufficientFunds = 5,
                  
          [global::ProtoBuf.ProtoEnum(Name=@"ProjectNotExpired", Value=6)]
          ProjectNotExpired = 6
        }
      
      #endregion
    }

  /// <summary>
  /// Record with a numeric projectNpcId and two strings, uniqueId and typeName. All three are
  /// optional and default to 0 or "", so an untouched instance serializes to zero bytes.
  /// </summary>
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name=@"ProjectNpc")]
  public class ProjectNpc : global::ProtoBuf.IExtensible
    {
      private uint _projectNpcId = default(uint);
      /// <summary>
      /// Empty string is the default and is omitted, so a receiver reading "" cannot tell whether
      /// the sender set it or left it out.
      /// </summary>
      private string _uniqueId = "";
      private string _typeName = "";
      private global::ProtoBuf.IExtension extensionObject;

      public ProjectNpc() {}
      
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"projectNpcId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint projectNpcId
    {
      get { return _projectNpcId; }
      set { _projectNpcId = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uniqueId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uniqueId
    {
      get { return _uniqueId; }
      set { _uniqueId = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"typeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string typeName
    {
      get { return _typeName; }
      set { _typeName = value; }
    }
    /// <summary>
    /// As elsewhere, this explicit interface implementation is how protobuf-net reaches
    /// extensionObject. Calling it with createIfMissing false returns null while no unknown field
    /// has been stored.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
              => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  #endregion
  
}
