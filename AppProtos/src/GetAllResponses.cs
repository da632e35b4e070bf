/*
 * Declares nine protobuf-net reply messages that each return a list of records, all built to one
 * shape: a status enum in field 1 and a repeated list in field 2. Each status field starts at
 * UnableToCompleteOperation, which is also its DefaultValue, so an unset status is neither written
 * nor lost on read. Lists are get-only and filled in place during deserialization. Every class
 * keeps unrecognized fields through IExtensible, and only GetAllUnlockTypesReply numbers Success
 * as 0 instead of 2.
 */
namespace AppProtos {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using ProtoBuf;

  [Serializable, ProtoContract(Name = @"GetBodyItemsInCategoryResponse")]
  public class GetBodyItemsInCategoryResponse : IExtensible
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(GetBodyItemsInCategoryResponse.Status.UnableToCompleteOperation)]
    public GetBodyItemsInCategoryResponse.Status status {
      get { return _status;}
      set { _status = value;}
    }
    /// <summary>
    /// With Success sent as 2, field 1 encodes as the two bytes 0x08 0x02 (key = field 1 &lt;&lt; 3
    /// | varint wire type 0); UnableToCompleteOperation equals the default and produces no bytes at
    /// all.
    /// </summary>
    private GetBodyItemsInCategoryResponse.Status _status = GetBodyItemsInCategoryResponse.Status.UnableToCompleteOperation;

    /// <summary>
    /// No setter: protobuf-net adds each decoded BodyItem to this existing list, so deserializing
    /// into an instance that already holds items appends to them rather than replacing them; an
    /// empty list writes nothing.
    /// </summary>
    [ProtoMember(2, Name=@"items", DataFormat = DataFormat.Default)]
    public List<BodyItem> items { get { return _items; } }
    private readonly List<BodyItem> _items = new List<BodyItem>();

    /// <summary>
    /// Stays null until GetExtensionObject is called with createIfMissing true, which happens when
    /// the reader meets a field number this class does not declare, such as field 3; those bytes
    /// are kept and written back on serialize.
    /// </summary>
    private IExtension extensionObject;

    [ProtoContract(Name=@"Status")]
    public enum Status
    {
            
      [ProtoEnum(Name=@"UnableToCompleteOperation", Value=1)]
      UnableToCompleteOperation = 1,
            
      [ProtoEnum(Name=@"Success", Value=2)]
      Success = 2
    }
  
    /// <summary>
    /// Explicit, so the extension store stays off the public surface; with createIfMissing false it
    /// hands back the current store, which may still be null.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  [System.Serializable, ProtoContract(Name=@"GetAllTasksResponse")]
  public class GetAllTasksResponse : IExtensible {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(GetAllTasksResponse.Status.UnableToCompleteOperation)]
    public GetAllTasksResponse.Status status {
      get { return _status;}
      set { _status = value;}
    }
    /// <summary>
    /// The starting value doubles as the failure result: a reply whose tasks are filled but whose
    /// status is never set still reads as UnableToCompleteOperation.
    /// </summary>
    private GetAllTasksResponse.Status _status = GetAllTasksResponse.Status.UnableToCompleteOperation;

    /// <summary>
    /// Each Task element goes out as its own length-delimited entry with key byte 0x12 (field 2
    /// &lt;&lt; 3 | wire type 2), in list order, and the reader rebuilds the list in that same
    /// order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"tasks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Task> tasks { get { return _tasks; } }
    private readonly List<Task> _tasks = new List<Task>();
    private IExtension extensionObject;

    [ProtoContract(Name=@"Status")]
    public enum Status
    {
            
      [ProtoEnum(Name=@"UnableToCompleteOperation", Value=1)]
      UnableToCompleteOperation = 1,
            
      [ProtoEnum(Name=@"Success", Value=2)]
      Success = 2
    }
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  [System.Serializable, ProtoContract(Name=@"GetAllSkillsResponse")]
  public class GetAllSkillsResponse : IExtensible {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(GetAllSkillsResponse.Status.UnableToCompleteOperation)]
    public GetAllSkillsResponse.Status status {
      get { return _status;}
      set { _status = value;}
    }
    
    /// <summary>
    /// Field 1 is optional, so a reply made only of skills in field 2 is valid and reports
    /// UnableToCompleteOperation on the reading side.
    /// </summary>
    private GetAllSkillsResponse.Status _status = GetAllSkillsResponse.Status.UnableToCompleteOperation;

    [global::ProtoBuf.ProtoMember(2, Name=@"skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Skill> skills { get { return _skills; } }
    /// <summary>
    /// Readonly keeps the same list object for the life of the reply; callers add skills to it
    /// rather than assigning a new list.
    /// </summary>
    private readonly List<Skill> _skills = new List<Skill>();
    private IExtension extensionObject;

    [ProtoContract(Name=@"Status")]
    public enum Status
    {
            
      [ProtoEnum(Name=@"UnableToCompleteOperation", Value=1)]
      UnableToCompleteOperation = 1,
            
      [ProtoEnum(Name=@"Success", Value=2)]
      Success = 2
    }
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  [System.Serializable, ProtoContract(Name=@"GetAllUnlockTypesReply")]
  public class GetAllUnlockTypesReply : IExtensible {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(GetAllUnlockTypesReply.Status.UnableToCompleteOperation)]
    public GetAllUnlockTypesReply.Status status {
      get { return _status;}
      set { _status = value;}
    }
    /// <summary>
    /// Still starts at UnableToCompleteOperation (1) even though this enum's zero member is
    /// Success, so new GetAllUnlockTypesReply().status and default(Status) differ.
    /// </summary>
    private GetAllUnlockTypesReply.Status _status = GetAllUnlockTypesReply.Status.UnableToCompleteOperation;

    [global::ProtoBuf.ProtoMember(2, Name=@"unlockTypes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<UnlockType> unlockTypes { get { return _unlockTypes; } }
    private readonly List<UnlockType> _unlockTypes = new List<UnlockType>();
    private IExtension extensionObject;

    [ProtoContract(Name=@"Status")]
    public enum Status
    {
            
      /// <summary>
      /// Success is 0 here, unlike the other replies in this file; because 0 differs from the
      /// field's default of 1, a Success reply is written as 0x08 0x00 rather than omitted.
      /// </summary>
      [ProtoEnum(Name=@"Success", Value=0)]
      Success = 0,
            
      [ProtoEnum(Name=@"UnableToCompleteOperation", Value=1)]
      UnableToCompleteOperation = 1
    }
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  [Serializable, ProtoContract(Name = @"GetAllNpcsResponse")]
  public class GetAllNpcsResponse : IExtensible
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(GetAllNpcsResponse.Status.UnableToCompleteOperation)]
    public GetAllNpcsResponse.Status status {
      get { return _status;}
      set { _status = value;}
    }
    /// <summary>
    /// A reader that receives only NPC records and no field 1 keeps this value, so the npcs list
    /// can be filled while status still reports failure.
    /// </summary>
    private GetAllNpcsResponse.Status _status = GetAllNpcsResponse.Status.UnableToCompleteOperation;

    [global::ProtoBuf.ProtoMember(2, Name=@"npcs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Npc> npcs { get { return _npcs; } }
    private readonly List<Npc> _npcs = new List<Npc>();
    private IExtension extensionObject;

    [ProtoContract(Name=@"Status")]
    public enum Status
    {
            
      [ProtoEnum(Name=@"UnableToCompleteOperation", Value=1)]
      UnableToCompleteOperation = 1,
            
      [ProtoEnum(Name=@"Success", Value=2)]
      Success = 2
    }
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
 
  [Serializable, ProtoContract(Name = @"GetAllTutorialPromptsResponse")]
  public class GetAllTutorialPromptsResponse : IExtensible
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(GetAllTutorialPromptsResponse.Status.UnableToCompleteOperation)]
    public GetAllTutorialPromptsResponse.Status status {
      get { return _status;}
      set { _status = value;}
    }
    /// <summary>
    /// Same default-and-omit rule: the status is on the wire only when it differs from
    /// UnableToCompleteOperation, which for this enum means only Success.
    /// </summary>
    private GetAllTutorialPromptsResponse.Status _status = GetAllTutorialPromptsResponse.Status.UnableToCompleteOperation;

    [global::ProtoBuf.ProtoMember(2, Name=@"tutorialPrompts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<TutorialPrompt> tutorialPrompts { get { return _tutorialPrompts; } }
    private readonly List<TutorialPrompt> _tutorialPrompts = new List<TutorialPrompt>();
    private IExtension extensionObject;

    [ProtoContract(Name=@"Status")]
    public enum Status
    {
            
      [ProtoEnum(Name=@"UnableToCompleteOperation", Value=1)]
      UnableToCompleteOperation = 1,
            
      [ProtoEnum(Name=@"Success", Value=2)]
      Success = 2
    }
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
 [Serializable, ProtoContract(Name = @"GetAllTutorialArrowsResponse")]
  public class GetAllTutorialArrowsResponse : IExtensible
  {
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(GetAllTutorialArrowsResponse.Status.UnableToCompleteOperation)]
    public GetAllTutorialArrowsResponse.Status status {
      get { return _status;}
      set { _status = value;}
    }
    private GetAllTutorialArrowsResponse.Status _status = GetAllTutorialArrowsResponse.Status.UnableToCompleteOperation;

    /// <summary>
    /// A reply with no arrows writes no field 2 at all, and the reader then sees an empty but
    /// non-null list because the initialiser creates it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"tutorialArrows", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<TutorialArrow> tutorialArrows { get { return _tutorialArrows; } }
    private readonly List<TutorialArrow> _tutorialArrows = new List<TutorialArrow>();
    private IExtension extensionObject;

    [ProtoContract(Name=@"Status")]
    public enum Status
    {
            
      [ProtoEnum(Name=@"UnableToCompleteOperation", Value=1)]
      UnableToCompleteOperation = 1,
            
      [ProtoEnum(Name=@"Success", Value=2)]
      Success = 2
    }
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  [Serializable, ProtoContract(Name = @"GetAllProjectRolesResponse")]
  public class GetAllProjectRolesResponse : IExtensible
  {
    /// <summary>
    /// Uses the short attribute names brought in by the using directives; they are the same
    /// protobuf-net and ComponentModel attributes as the fully qualified ones elsewhere in this
    /// file.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(GetAllProjectRolesResponse.Status.UnableToCompleteOperation)]
    public GetAllProjectRolesResponse.Status status {
      get { return _status;}
      set { _status = value;}
    }
    private GetAllProjectRolesResponse.Status _status = GetAllProjectRolesResponse.Status.UnableToCompleteOperation;

    [ProtoMember(2, Name=@"projectRoles", DataFormat = DataFormat.Default)]
    public List<ProjectRoles> projectRoles { get { return _projectRoles; } }
    /// <summary>
    /// Element type is ProjectRoles, and the list is never null, so callers can iterate or add
    /// without a null check.
    /// </summary>
    private readonly List<ProjectRoles> _projectRoles = new List<ProjectRoles>();
    private IExtension extensionObject;

    [ProtoContract(Name=@"Status")]
    public enum Status
    {
            
      [ProtoEnum(Name=@"UnableToCompleteOperation", Value=1)]
      UnableToCompleteOperation = 1,
            
      [ProtoEnum(Name=@"Success", Value=2)]
      Success = 2
    }
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
  [Serializable, ProtoContract(Name = @"GetAllProjectsResponse")]
  public class GetAllProjectsResponse : IExtensible
  {
    [ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(GetAllProjectsResponse.Status.UnableToCompleteOperation)]
    public GetAllProjectsResponse.Status status {
      get { return _status;}
      set { _status = value;}
    }
    private GetAllProjectsResponse.Status _status = GetAllProjectsResponse.Status.UnableToCompleteOperation;

    [ProtoMember(2, Name=@"projects", DataFormat = DataFormat.Default)]
    public List<Project> projects { get { return _projects; } }
    /// <summary>
    /// Like every list here, it is shared by reference through the getter, so code that reads
    /// projects and then modifies the list changes what this reply will serialize.
    /// </summary>
    private readonly List<Project> _projects = new List<Project>();
    private IExtension extensionObject;

    [ProtoContract(Name=@"Status")]
    public enum Status
    {
            
      [ProtoEnum(Name=@"UnableToCompleteOperation", Value=1)]
      UnableToCompleteOperation = 1,
            
      [ProtoEnum(Name=@"Success", Value=2)]
      Success = 2
    }
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
