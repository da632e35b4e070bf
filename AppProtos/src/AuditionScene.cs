/*
 * Bundles the data for one audition scene: an id, a scene string, an optional ProjectAuditionChat
 * message, a repeated list of ProjectNpc messages and a projectNpcName string. protobuf-net fills
 * the scalar properties through their setters. The list has only a getter and is filled in place.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace AppProtos {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AuditionScene")]
  public class AuditionScene : global::ProtoBuf.IExtensible {
    public AuditionScene() {}
    
    private uint _auditionSceneId = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"auditionSceneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint auditionSceneId
    {
      get { return _auditionSceneId; }
      set { _auditionSceneId = value; }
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
    /// Null means there is no chat; the nested message is written only when this is set.
    /// </summary>
    private AppProtos.ProjectAuditionChat _projectAuditionChat = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"projectAuditionChat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AppProtos.ProjectAuditionChat projectAuditionChat
    {
      get { return _projectAuditionChat; }
      set { _projectAuditionChat = value; }
    }
    /// <summary>
    /// The field is readonly and the list is created with the object, so it is never null.
    /// protobuf-net appends each tag-4 item it reads to this same instance, and an empty list
    /// writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AppProtos.ProjectNpc> _projectNpcs = new global::System.Collections.Generic.List<AppProtos.ProjectNpc>();
    /// <summary>
    /// No IsPacked is set, so each ProjectNpc is written as its own length-prefixed tag-4 entry, in
    /// list order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"projectNpcs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AppProtos.ProjectNpc> projectNpcs
    {
      get { return _projectNpcs; }
    }
  
    private string _projectNpcName = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"projectNpcName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string projectNpcName
    {
      get { return _projectNpcName; }
      set { _projectNpcName = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
