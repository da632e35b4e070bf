/*
 * Defines protobuf-net message contracts for a tutorial prompt, an unfriend call, an unlock type,
 * and save/delete updates to projects, project roles, tasks, social-network links and tutorial
 * progress. Every type only holds data; protobuf-net builds instances with the parameterless
 * constructor, so field initializers set the defaults and wire fields then overwrite them. A field
 * whose value equals its DefaultValue is left off the wire, so an absent field and a default field
 * read back the same. Field tag numbers, not names or declaration order, identify each member on
 * the wire. Each type keeps unknown fields in its own extension object.
 */
#pragma warning disable 1591, 0612, 3021, 8981
namespace AppProtos {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TutorialPrompt")]
  public partial class TutorialPrompt : global::ProtoBuf.IExtensible {

    /// <summary>
    /// The serializer calls this parameterless constructor before it reads any field, so the
    /// initializers below give the values that absent fields read as.
    /// </summary>
    public TutorialPrompt() {}
    
    /// <summary>
    /// TwosComplement writes a plain varint, so 0 is omitted and a negative id still costs ten
    /// bytes on the wire.
    /// </summary>
    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int id {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// An absent title reads as an empty string, not null, because of this initializer and the
    /// matching DefaultValue.
    /// </summary>
    private string _title = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string title {
      get { return _title; }
      set { _title = value; }
    }

    private string _content = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string content {
      get { return _content; }
      set { _content = value; }
    }

    private string _markerName = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"markerName", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string markerName {
      get { return _markerName; }
      set { _markerName = value; }
    }

    /// <summary>
    /// This repeated field has no setter, so the serializer adds decoded entries into the existing
    /// list. An empty list writes nothing, and a message with no varReqs on the wire reads back as
    /// an empty list, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<VarRequirements> _varReqs = new global::System.Collections.Generic.List<VarRequirements>();
    [global::ProtoBuf.ProtoMember(5, Name=@"varReqs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<VarRequirements> varReqs {
      get { return _varReqs; }
    }

    /// <summary>
    /// A nested message with no initializer, so an absent outcome reads back as null and callers
    /// must check it before use.
    /// </summary>
    private Outcome _outcome;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"outcome", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public Outcome outcome {
      get { return _outcome; }
      set { _outcome = value; }
    }

    /// <summary>
    /// Zero is the default here too, so a locationId of 0 can't be told apart from one that was
    /// never set.
    /// </summary>
    private int _locationId;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"locationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int locationId {
      get { return _locationId; }
      set { _locationId = value; }
    }

    /// <summary>
    /// FixedSize stores the float as four raw bytes whenever it is written. An offset of exactly
    /// 0.0 matches the default and is left off.
    /// </summary>
    private float _screenOffsetX;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"screenOffsetX", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
    public float screenOffsetX {
      get { return _screenOffsetX; }
      set { _screenOffsetX = value; }
    }

    /// <summary>
    /// Paired with screenOffsetX under its own tag 9, and it follows the same rule: 0.0 is omitted,
    /// and any other value takes four bytes.
    /// </summary>
    private float _screenOffsetY;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"screenOffsetY", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(float))]
    public float screenOffsetY {
      get { return _screenOffsetY; }
      set { _screenOffsetY = value; }
    }
    /// <summary>
    /// Holds fields read from the wire whose tags this class doesn't declare, so they are written
    /// back out when the message is re-serialized.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Hands back the stored extension object. When createIfMissing is true and none exists yet,
    /// the library creates it through the ref argument, so it is set up only on first need.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace AppProtos {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnfriendRequest")]
  public partial class UnfriendRequest : global::ProtoBuf.IExtensible {

    public UnfriendRequest() {}
    
    /// <summary>
    /// A nested message that is null by default, so a request built without it is sent with no tag
    /// 1 at all.
    /// </summary>
    private PayloadSecurity _payloadSecurity;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public PayloadSecurity payloadSecurity {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }

    /// <summary>
    /// The friend id is a string, not an int. An empty string matches the default and is never
    /// written.
    /// </summary>
    private string _friendId = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"friendId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string friendId {
      get { return _friendId; }
      set { _friendId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace AppProtos {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnfriendResponse")]
  public partial class UnfriendResponse : global::ProtoBuf.IExtensible {

    public UnfriendResponse() {}
    
    private PayloadSecurity _payloadSecurity;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public PayloadSecurity payloadSecurity {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }

    /// <summary>
    /// Success is both the initializer and the DefaultValue, and it is the only member of Status.
    /// Under this enum the status field therefore never appears on the wire, and every decoded
    /// reply reads Success.
    /// </summary>
    private Status _status = Status.Success;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(Status.Success)]
    public Status status {
      get { return _status; }
      set { _status = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// A nested enum scoped to this reply. It is a different type from the Status enums of the
    /// other replies, even where names and values match.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Status")]
    public enum Status {
      
      [global::ProtoBuf.ProtoEnum(Value=1, Name=@"Success")]
      Success = 1
    }
  }
}

namespace AppProtos {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnlockType")]
  public partial class UnlockType : global::ProtoBuf.IExtensible {

    public UnlockType() {}
    
    /// <summary>
    /// An unsigned id written as a plain varint. 0 is the default and is omitted.
    /// </summary>
    private uint _unlockTypeId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"unlockTypeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
    public uint unlockTypeId {
      get { return _unlockTypeId; }
      set { _unlockTypeId = value; }
    }

    private string _unlockTypeName = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"unlockTypeName", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string unlockTypeName {
      get { return _unlockTypeName; }
      set { _unlockTypeName = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace AppProtos {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateProjectRequest")]
  public partial class UpdateProjectRequest : global::ProtoBuf.IExtensible {

    public UpdateProjectRequest() {}
    
    /// <summary>
    /// Save (1) is the default, so only Delete (2) is written. A request with no operation field
    /// decodes as a Save.
    /// </summary>
    private Operation _operation = Operation.Save;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"operation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(Operation.Save)]
    public Operation operation {
      get { return _operation; }
      set { _operation = value; }
    }

    /// <summary>
    /// Null by default, so a request with no project on the wire decodes with project null whatever
    /// the operation.
    /// </summary>
    private Project _project;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"project", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public Project project {
      get { return _project; }
      set { _project = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// Numbering starts at 1. The field's initializer gives Save when the field is absent, not the
    /// enum's zero value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Operation")]
    public enum Operation {
      
      [global::ProtoBuf.ProtoEnum(Value=1, Name=@"Save")]
      Save = 1,
      
      [global::ProtoBuf.ProtoEnum(Value=2, Name=@"Delete")]
      Delete = 2
    }
  }
}

namespace AppProtos {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateProjectResponse")]
  public partial class UpdateProjectResponse : global::ProtoBuf.IExtensible {

    public UpdateProjectResponse() {}
    
    /// <summary>
    /// An absent status field reads as Success. Because the DefaultValue matches, protobuf-net
    /// leaves the field off the wire when it holds this value. Only Failure (2) is actually sent.
    /// </summary>
    private Status _status = Status.Success;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(Status.Success)]
    public Status status {
      get { return _status; }
      set { _status = value; }
    }

    /// <summary>
    /// The message is empty unless the sender sets it. An empty string is not written, so a reply
    /// with no message reads back as "".
    /// </summary>
    private string _message = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string message {
      get { return _message; }
      set { _message = value; }
    }

    /// <summary>
    /// Null when absent, for example when the sender leaves it unset on a Failure reply.
    /// </summary>
    private Project _project;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"project", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public Project project {
      get { return _project; }
      set { _project = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Status")]
    public enum Status {
      
      [global::ProtoBuf.ProtoEnum(Name=@"Success", Value=1)]
      Success = 1,
      
      [global::ProtoBuf.ProtoEnum(Name=@"Failure", Value=2)]
      Failure = 2
    }
  }
}

namespace AppProtos {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateProjectRoleRequest")]
  public partial class UpdateProjectRoleRequest : global::ProtoBuf.IExtensible {

    public UpdateProjectRoleRequest() {}
    
    /// <summary>
    /// Same rule as the project request: Save is implied when the field is missing, and only Delete
    /// is sent.
    /// </summary>
    private Operation _operation = Operation.Save;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"operation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(Operation.Save)]
    public Operation operation {
      get { return _operation; }
      set { _operation = value; }
    }

    /// <summary>
    /// A single role message, null by default, so an absent role reads as null.
    /// </summary>
    private ProjectRoles _projectRole;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"projectRole", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public ProjectRoles projectRole {
      get { return _projectRole; }
      set { _projectRole = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Operation")]
    public enum Operation {
      
      [global::ProtoBuf.ProtoEnum(Value=1, Name=@"Save")]
      Save = 1,
      
      [global::ProtoBuf.ProtoEnum(Value=2, Name=@"Delete")]
      Delete = 2
    }
  }
}

namespace AppProtos {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateProjectRoleResponse")]
  public partial class UpdateProjectRoleResponse : global::ProtoBuf.IExtensible {

    public UpdateProjectRoleResponse() {}
    
    /// <summary>
    /// Same rule as the project reply: a missing status reads back as Success, and only Failure is
    /// written.
    /// </summary>
    private Status _status = Status.Success;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(Status.Success)]
    public Status status {
      get { return _status; }
      set { _status = value; }
    }

    private string _message = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string message {
      get { return _message; }
      set { _message = value; }
    }

    /// <summary>
    /// The role echoed in the reply is a nested message that is null when the sender leaves it
    /// unset.
    /// </summary>
    private ProjectRoles _projectRole;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"projectRole", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public ProjectRoles projectRole {
      get { return _projectRole; }
      set { _projectRole = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Status")]
    public enum Status {
      
      [global::ProtoBuf.ProtoEnum(Name=@"Success", Value=1)]
      Success = 1,
      
      [global::ProtoBuf.ProtoEnum(Name=@"Failure", Value=2)]
      Failure = 2
    }
  }
}

namespace AppProtos {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateSocialNetworkOauthRequest")]
  public partial class UpdateSocialNetworkOauthRequest : global::ProtoBuf.IExtensible {

    public UpdateSocialNetworkOauthRequest() {}
    
    private PayloadSecurity _payloadSecurity;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public PayloadSecurity payloadSecurity {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }

    /// <summary>
    /// Tag 2 carries the token string; an empty token is omitted and reads back as "".
    /// </summary>
    private string _authToken = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"authToken", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string authToken {
      get { return _authToken; }
      set { _authToken = value; }
    }

    /// <summary>
    /// LinkIfNoOtherUserIsLinked (1) is the default, so only values 2 and 3 are written. A request
    /// with no syncType field acts as the non-forcing choice.
    /// </summary>
    private UserSyncType _syncType = UserSyncType.LinkIfNoOtherUserIsLinked;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"syncType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(UserSyncType.LinkIfNoOtherUserIsLinked)]
    public UserSyncType syncType {
      get { return _syncType; }
      set { _syncType = value; }
    }

    /// <summary>
    /// Unlike TutorialPrompt.id this id is a string field; an empty id is omitted.
    /// </summary>
    private string _id = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string id {
      get { return _id; }
      set { _id = value; }
    }

    private string _name = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string name {
      get { return _name; }
      set { _name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// The member names give the three linking choices: link only when no other user is linked,
    /// force-link this user, or force-link the other user. Only the values 1 to 3 are declared.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserSyncType")]
    public enum UserSyncType {
      
      [global::ProtoBuf.ProtoEnum(Value=1, Name=@"LinkIfNoOtherUserIsLinked")]
      LinkIfNoOtherUserIsLinked = 1,
      
      [global::ProtoBuf.ProtoEnum(Value=2, Name=@"ForceLinkThisUser")]
      ForceLinkThisUser = 2,
      
      [global::ProtoBuf.ProtoEnum(Value=3, Name=@"ForceLinkOtherUser")]
      ForceLinkOtherUser = 3
    }
  }
}

namespace AppProtos {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateSocialNetworkResponse")]
  public partial class UpdateSocialNetworkResponse : global::ProtoBuf.IExtensible {

    public UpdateSocialNetworkResponse() {}
    
    private PayloadSecurity _payloadSecurity;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public PayloadSecurity payloadSecurity {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }

    /// <summary>
    /// Success is the default, so a successful reply carries no status field. Values 2 and 3 are
    /// written and read back as the named failure.
    /// </summary>
    private Status _status = Status.Success;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(Status.Success)]
    public Status status {
      get { return _status; }
      set { _status = value; }
    }

    /// <summary>
    /// This member uses tag 4. Changing the number would stop this class from reading the user sent
    /// under 4.
    /// </summary>
    private User _user;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"user", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public User user {
      get { return _user; }
      set { _user = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// Values 1 to 3 are the only declared statuses. Code that switches on them should treat
    /// Success as the case where no status field was present.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Status")]
    public enum Status {
      
      [global::ProtoBuf.ProtoEnum(Value=1, Name=@"Success")]
      Success = 1,
      
      [global::ProtoBuf.ProtoEnum(Value=2, Name=@"AnotherUserAlreadyLinkedToSocialNetworkId")]
      AnotherUserAlreadyLinkedToSocialNetworkId = 2,
      
      [global::ProtoBuf.ProtoEnum(Value=3, Name=@"SocialNetworkValidationServerTimeout")]
      SocialNetworkValidationServerTimeout = 3
    }
  }
}

namespace AppProtos {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateTaskRequest")]
  public partial class UpdateTaskRequest : global::ProtoBuf.IExtensible {

    public UpdateTaskRequest() {}
    
    /// <summary>
    /// The same Save-by-default rule as the other update requests: a missing operation decodes as
    /// Save.
    /// </summary>
    private Operation _operation = Operation.Save;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"operation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(Operation.Save)]
    public Operation operation {
      get { return _operation; }
      set { _operation = value; }
    }

    /// <summary>
    /// A repeated field of Task messages with no setter. Decoded tasks are added into this list,
    /// and an empty list sends no tag 2 at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Task> _tasks = new global::System.Collections.Generic.List<Task>();
    [global::ProtoBuf.ProtoMember(2, Name=@"tasks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Task> tasks {
      get { return _tasks; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Operation")]
    public enum Operation {
      
      [global::ProtoBuf.ProtoEnum(Value=1, Name=@"Save")]
      Save = 1,
      
      [global::ProtoBuf.ProtoEnum(Value=2, Name=@"Delete")]
      Delete = 2
    }
  }
}

namespace AppProtos {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateTaskResponse")]
  public partial class UpdateTaskResponse : global::ProtoBuf.IExtensible {

    public UpdateTaskResponse() {}
    
    /// <summary>
    /// Unlike the other replies, the default here is UnableToCompleteOperation (1). A reply with no
    /// status field reads as a failure, and Success (2) is the value that has to be written.
    /// </summary>
    private Status _status = Status.UnableToCompleteOperation;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(Status.UnableToCompleteOperation)]
    public Status status {
      get { return _status; }
      set { _status = value; }
    }

    private string _message = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string message {
      get { return _message; }
      set { _message = value; }
    }

    /// <summary>
    /// Filled by adding each decoded Task in turn. A reply with no tasks reads back as an empty
    /// list, not null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Task> _tasks = new global::System.Collections.Generic.List<Task>();
    [global::ProtoBuf.ProtoMember(3, Name=@"tasks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Task> tasks {
      get { return _tasks; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// Success is 2 here, not 1, so the numbers can't be carried over from the other Status enums.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Status")]
    public enum Status {
      
      [global::ProtoBuf.ProtoEnum(Value=1, Name=@"UnableToCompleteOperation")]
      UnableToCompleteOperation = 1,
      
      [global::ProtoBuf.ProtoEnum(Value=2, Name=@"Success")]
      Success = 2
    }
  }
}

namespace AppProtos {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateTutorialProgressRequest")]
  public partial class UpdateTutorialProgressRequest : global::ProtoBuf.IExtensible {

    public UpdateTutorialProgressRequest() {}
    
    private PayloadSecurity _payloadSecurity;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public PayloadSecurity payloadSecurity {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }

    /// <summary>
    /// An explicit default of 0 that matches DefaultValue, so progress 0 is never written and a
    /// missing field reads as 0. Negative values would take ten bytes.
    /// </summary>
    private int _tutorialProgress = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tutorialProgress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int tutorialProgress {
      get { return _tutorialProgress; }
      set { _tutorialProgress = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}

namespace AppProtos {

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateTutorialProgressResponse")]
  public partial class UpdateTutorialProgressResponse : global::ProtoBuf.IExtensible {

    public UpdateTutorialProgressResponse() {}
    
    private PayloadSecurity _payloadSecurity;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public PayloadSecurity payloadSecurity {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }

    /// <summary>
    /// The default is ProtoResponseMappingError (2), so a reply without a status field reads as
    /// that error. Only an explicitly written Success (1) reads as success.
    /// </summary>
    private Status _status = Status.ProtoResponseMappingError;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(Status.ProtoResponseMappingError)]
    public Status status {
      get { return _status; }
      set { _status = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

    /// <summary>
    /// Two values only. Because the default is the error, a reply missing tag 2 never reads as
    /// Success.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Status")]
    public enum Status {
      
      [global::ProtoBuf.ProtoEnum(Value=1, Name=@"Success")]
      Success = 1,
      
      [global::ProtoBuf.ProtoEnum(Value=2, Name=@"ProtoResponseMappingError")]
      ProtoResponseMappingError = 2
    }
  }
}

#pragma warning restore 1591, 0612, 3021, 8981
