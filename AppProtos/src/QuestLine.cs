/*
 * Bundles a Quest, a Dialogue and a Project as three optional sub-messages at fields 1 to 3. Each
 * defaults to null and a null member is not written, so a reader must check each one before use.
 */
namespace AppProtos {
  using scg = global::System.Collections.Generic;
  [global::ProtoBuf.ProtoContractAttribute(Name=@"QuestLine")]
  [global::System.SerializableAttribute()]
  public class QuestLine : global::ProtoBuf.IExtensible {
    public QuestLine() {}
    
    private Quest _quest;
    /// <summary>
    /// Sub-messages are length-delimited: a set quest begins with key byte 0x0A, followed by its
    /// encoded length.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"quest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Quest quest {
      get { return _quest; }
      set { _quest = value; }
    }
    
    private Dialogue _dialogue;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"dialogue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Dialogue dialogue {
      get { return _dialogue; }
      set { _dialogue = value; }
    }
    
    private Project _project;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"project", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Project project {
      get { return _project; }
      set { _project = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Fields this contract does not declare are stored here on read and written back out on
    /// re-serialization.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
