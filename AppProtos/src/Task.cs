/*
 * Holds one task's definition as a protobuf-net contract, where each ProtoMember number, not the
 * C# name, decides which wire field a property reads and writes, so existing data stays readable
 * only while those numbers stay put. Scalar and string members carry a DefaultValue equal to their
 * initializer. A member holding that value is left out when serializing, and a field missing on
 * read leaves the initializer in place. List members are created once and exposed only through
 * getters, so deserialization fills the existing lists instead of replacing them. Fields with
 * numbers the class doesn't declare are kept through the extension object.
 */
namespace AppProtos
{
  /// <summary>
  /// A task the player clicks in a scene: its costs, click count, cooldown, requirements and outcome.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Task")]
  public partial class Task : global::ProtoBuf.IExtensible
  {
    public Task() {}

    /// <summary>
    /// Written as a varint (TwosComplement on an unsigned value), so 300 takes two bytes after the
    /// tag and 0 is not written at all.
    /// </summary>
    private uint _id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _uniqueId = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uniqueId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uniqueId
    {
      get { return _uniqueId; }
      set { _uniqueId = value; }
    }
    private string _sceneName = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sceneName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sceneName
    {
      get { return _sceneName; }
      set { _sceneName = value; }
    }
    /// <summary>
    /// Repeated field 4 writes each category as its own length-delimited entry in list order. The
    /// list is never null, and reading into an instance that already holds categories adds to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TaskCategory> _categories = new global::System.Collections.Generic.List<TaskCategory>();
    [global::ProtoBuf.ProtoMember(4, Name=@"categories", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TaskCategory> categories
    {
      get { return _categories; }
    }
    private string _previousTaskId = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"previousTaskId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string previousTaskId
    {
      get { return _previousTaskId; }
      set { _previousTaskId = value; }
    }
    private string _text = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string text
    {
      get { return _text; }
      set { _text = value; }
    }
    private uint _cooldown = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"cooldown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint cooldown
    {
      get { return _cooldown; }
      set { _cooldown = value; }
    }
    private readonly global::System.Collections.Generic.List<VarRequirements> _varReqs = new global::System.Collections.Generic.List<VarRequirements>();
    [global::ProtoBuf.ProtoMember(8, Name=@"varReqs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<VarRequirements> varReqs
    {
      get { return _varReqs; }
    }
    /// <summary>
    /// Shares the Cost type with perClickCosts, and only the field number (9 versus 11) tells the
    /// two lists apart on the wire, so swapping the numbers would silently exchange first-time and
    /// per-click costs on read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Cost> _firstTimeCosts = new global::System.Collections.Generic.List<Cost>();
    [global::ProtoBuf.ProtoMember(9, Name=@"firstTimeCosts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cost> firstTimeCosts
    {
      get { return _firstTimeCosts; }
    }
    /// <summary>
    /// Because its DefaultValue is null, a null outcome is not written, and a message without field
    /// 10 leaves it null, so callers must check it before use.
    /// </summary>
    private Outcome _outcome = null;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"outcome", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Outcome outcome
    {
      get { return _outcome; }
      set { _outcome = value; }
    }
    private readonly global::System.Collections.Generic.List<Cost> _perClickCosts = new global::System.Collections.Generic.List<Cost>();
    [global::ProtoBuf.ProtoMember(11, Name=@"perClickCosts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Cost> perClickCosts
    {
      get { return _perClickCosts; }
    }
    private uint _clicks = default(uint);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"clicks", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint clicks
    {
      get { return _clicks; }
      set { _clicks = value; }
    }
    private string _addType = "";
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"addType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string addType
    {
      get { return _addType; }
      set { _addType = value; }
    }
    private string _addParam = "";
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"addParam", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string addParam
    {
      get { return _addParam; }
      set { _addParam = value; }
    }
    private string _addParam2 = "";
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"addParam2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string addParam2
    {
      get { return _addParam2; }
      set { _addParam2 = value; }
    }
    /// <summary>
    /// Signed, and TwosComplement sign-extends it to 64 bits before varint encoding: a negative id
    /// such as -1 costs ten bytes, while 5 costs one.
    /// </summary>
    private int _skillId = default(int);
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skillId
    {
      get { return _skillId; }
      set { _skillId = value; }
    }
    /// <summary>
    /// GetExtensionObject creates this only when asked with createIfMissing. It holds fields read
    /// from the wire whose numbers this class doesn't declare, so they survive a read-then-write
    /// round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
