/*
 * Links one task id to the items it awarded, as an element of a click-batch reply's completion
 * awards. A taskId of 0 is the default and is not written, so a reader can't tell 0 from an absent
 * id.
 */
namespace AppProtos
{
  /// <summary>
  /// Items awarded for completing one task.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TaskCompleteAward")]
  public partial class TaskCompleteAward : global::ProtoBuf.IExtensible
  {
    public TaskCompleteAward() {}

    private int _taskId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"taskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int taskId
    {
      get { return _taskId; }
      set { _taskId = value; }
    }
    /// <summary>
    /// Never null, and possibly empty; each ItemAwarded is written as a separate length-delimited
    /// entry in list order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemAwarded> _awards = new global::System.Collections.Generic.List<ItemAwarded>();
    [global::ProtoBuf.ProtoMember(2, Name=@"awards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemAwarded> awards
    {
      get { return _awards; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
