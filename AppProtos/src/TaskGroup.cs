/*
 * Describes a task group as a protobuf-net message: its own number, the working scene it belongs
 * to, a unique id string, a DisplayType message and a display count. All five members are optional
 * and each is left off the wire while it holds its initial value. A reader therefore gets the
 * initializer back for any missing field, and null for displayType.
 */
namespace AppProtos
{
  /// <summary>
  /// A group of tasks in a working scene and how its tasks are shown.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TaskGroup")]
  public partial class TaskGroup : global::ProtoBuf.IExtensible
  {
    public TaskGroup() {}

    private uint _taskGroupId = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"taskGroupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint taskGroupId
    {
      get { return _taskGroupId; }
      set { _taskGroupId = value; }
    }
    private uint _workingSceneId = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"workingSceneId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint workingSceneId
    {
      get { return _workingSceneId; }
      set { _workingSceneId = value; }
    }
    private string _uniqueId = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"uniqueId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uniqueId
    {
      get { return _uniqueId; }
      set { _uniqueId = value; }
    }
    /// <summary>
    /// Null unless the sender included field 4, so code that reads displayType must handle null.
    /// </summary>
    private DisplayType _displayType = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"displayType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DisplayType displayType
    {
      get { return _displayType; }
      set { _displayType = value; }
    }
    /// <summary>
    /// Signed, unlike the uint ids beside it. Because 0 is not written, a reader cannot tell a zero
    /// total from one the sender never set.
    /// </summary>
    private int _displayTotal = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"displayTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int displayTotal
    {
      get { return _displayTotal; }
      set { _displayTotal = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
