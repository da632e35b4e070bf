/*
 * Stores one scene variable as an unsigned id plus name and value strings, all optional. The value
 * is always a string, so any numeric use has to parse it.
 */
namespace AppProtos {
  using scg = global::System.Collections.Generic;
  [global::ProtoBuf.ProtoContractAttribute(Name=@"SceneVariable")]
  [global::System.SerializableAttribute()]
  public class SceneVariable : global::ProtoBuf.IExtensible {
    public SceneVariable() {}
    
    private uint _sceneVariableId = default(uint);
    /// <summary>
    /// Zero is the default and is not written. A set id encodes as a varint under key 0x08.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"sceneVariableId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint sceneVariableId {
      get { return _sceneVariableId; }
      set { _sceneVariableId = value; }
    }
    
    private string _name = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name {
      get { return _name; }
      set { _name = value; }
    }
    
    private string _value = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string value {
      // Inside this setter, value is the implicit setter parameter, not the property. The line
      // therefore stores the incoming string rather than reading the property back.
      get { return _value; }
      set { _value = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
