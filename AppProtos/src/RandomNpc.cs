/*
 * Pairs an Npc with a Dialogue and a marker string, all optional. A missing sub-message reads as
 * null but a missing marker reads as the empty string, so code sees the two absent cases
 * differently even though neither is on the wire.
 */
namespace AppProtos {
  using scg = global::System.Collections.Generic;
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RandomNpc")]
  [global::System.SerializableAttribute()]
  public class RandomNpc : global::ProtoBuf.IExtensible {
    public RandomNpc() {}
    
    private Npc _npc;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"npc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Npc npc {
      get { return _npc; }
      set { _npc = value; }
    }
    
    private Dialogue _dialogue;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"dialogue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Dialogue dialogue {
      get { return _dialogue; }
      set { _dialogue = value; }
    }
    
    private string _randomNpcMarker = "";
    /// <summary>
    /// The empty string is the default and is not written. Any non-empty marker goes out under key
    /// 0x1A as length-prefixed UTF-8.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"randomNpcMarker", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string randomNpcMarker {
      get { return _randomNpcMarker; }
      set { _randomNpcMarker = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
