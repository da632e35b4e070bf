/*
 * Describes a quest role with an unsigned id, a name, a start wait in seconds and a maximum
 * skip-wait cost. All four fields are optional and default to 0 or the empty string, and values
 * equal to those defaults are not written.
 */
namespace AppProtos {
  using scg = global::System.Collections.Generic;
  [global::ProtoBuf.ProtoContractAttribute(Name=@"QuestRole")]
  [global::System.SerializableAttribute()]
  public class QuestRole : global::ProtoBuf.IExtensible {
    public QuestRole() {}
    
    private uint _id = default(uint);
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint id {
      get { return _id; }
      set { _id = value; }
    }
    
    private string _name = "";
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name {
      get { return _name; }
      set { _name = value; }
    }
    
    private uint _startWaitTimeInSeconds = default(uint);
    /// <summary>
    /// For uint, TwosComplement is a plain varint: 300 seconds encodes as key 0x18 followed by 0xAC
    /// 0x02, while 0 is omitted.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"startWaitTimeInSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint startWaitTimeInSeconds {
      get { return _startWaitTimeInSeconds; }
      set { _startWaitTimeInSeconds = value; }
    }
    
    private uint _maxSkipWaitCost = default(uint);
    /// <summary>
    /// The field is unsigned, so negative costs cannot be stored. Values up to uint.MaxValue still
    /// fit in a varint of at most five bytes.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"maxSkipWaitCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint maxSkipWaitCost {
      get { return _maxSkipWaitCost; }
      set { _maxSkipWaitCost = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
