/*
 * Describes one reward entry: which awardable kind it is, which id it refers to and how many.
 * Reward carries the same three facts under different field numbers (type 2, quantity 3, refId 4),
 * so neither message can be parsed from the other's bytes.
 */
namespace AppProtos {
  using scg = global::System.Collections.Generic;
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RandomRewardContent")]
  [global::System.SerializableAttribute()]
  public class RandomRewardContent : global::ProtoBuf.IExtensible {
    public RandomRewardContent() {}
    
    private global::AppProtos.AwardableEnum _type = global::AppProtos.AwardableEnum.Cash;
    /// <summary>
    /// Cash is both the initializer and the DefaultValue, so a Cash entry has no field 1 on the
    /// wire and a missing type reads back as Cash.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(global::AppProtos.AwardableEnum.Cash)]
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::AppProtos.AwardableEnum type {
      get { return _type; }
      set { _type = value; }
    }
    
    private int _refId = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"refId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int refId {
      get { return _refId; }
      set { _refId = value; }
    }
    
    private int _quantity = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"quantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int quantity {
      get { return _quantity; }
      set { _quantity = value; }
    }
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
