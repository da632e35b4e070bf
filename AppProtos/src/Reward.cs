/*
 * Describes one reward: an unsigned rewardId, the awardable kind, a quantity and a referenced id.
 * Every field is optional with a zero or Cash default that is left off the wire, so a Cash reward
 * whose numbers are all 0 encodes as no bytes.
 */
namespace AppProtos {
  using scg = global::System.Collections.Generic;
  [global::ProtoBuf.ProtoContractAttribute(Name=@"Reward")]
  [global::System.SerializableAttribute()]
  public class Reward : global::ProtoBuf.IExtensible {
    public Reward() {}
    
    private uint _rewardId = default(uint);
    /// <summary>
    /// The field is unsigned, unlike refId. A rewardId of 9 encodes as 0x08 0x09.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(uint))]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"rewardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint rewardId {
      get { return _rewardId; }
      set { _rewardId = value; }
    }
    
    private global::AppProtos.AwardableEnum _type = global::AppProtos.AwardableEnum.Cash;
    [global::System.ComponentModel.DefaultValue(global::AppProtos.AwardableEnum.Cash)]
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::AppProtos.AwardableEnum type {
      get { return _type; }
      set { _type = value; }
    }
    
    private int _quantity = default(int);
    /// <summary>
    /// A negative quantity can be stored and costs ten bytes under TwosComplement. A quantity of
    /// 100 encodes as key 0x18 followed by 0x64.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"quantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int quantity {
      get { return _quantity; }
      set { _quantity = value; }
    }
    
    private int _refId = default(int);
    /// <summary>
    /// This is field 4 here but field 2 in RandomRewardContent.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"refId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int refId {
      get { return _refId; }
      set { _refId = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
