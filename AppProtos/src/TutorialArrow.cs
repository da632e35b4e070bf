/*
 * Describes one tutorial arrow as a protobuf-net message: its id and name, the name of the target
 * it points at, a direction, a delay, var requirements, a location id, an input-blocking flag and
 * a screen offset. Direction is an enum whose initializer and DefaultValue are both SD_TOP. The
 * floats use fixed 32-bit encoding and the bool a one-byte varint. Every scalar member is left off
 * the wire while it holds its initial value, so only the settings that differ from those values
 * cost bytes.
 */
namespace AppProtos
{
  /// <summary>
  /// An arrow the tutorial points at a named target, with the requirements that show it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TutorialArrow")]
  public partial class TutorialArrow : global::ProtoBuf.IExtensible
  {
    public TutorialArrow() {}

    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private string _targetName = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"targetName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string targetName
    {
      get { return _targetName; }
      set { _targetName = value; }
    }
    /// <summary>
    /// Initialized to SD_TOP because the enum has no zero member. The initializer and DefaultValue
    /// must match, or an arrow set to the DefaultValue would be skipped on write yet read back as
    /// the initializer.
    /// </summary>
    private TutorialArrow.Direction _direction = TutorialArrow.Direction.SD_TOP;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"direction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(TutorialArrow.Direction.SD_TOP)]
    public TutorialArrow.Direction direction
    {
      get { return _direction; }
      set { _direction = value; }
    }
    /// <summary>
    /// A FixedSize float, so it takes four bytes when non-zero and is omitted at 0.
    /// </summary>
    private float _delayTime = default(float);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"delayTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float delayTime
    {
      get { return _delayTime; }
      set { _delayTime = value; }
    }
    /// <summary>
    /// Uses the same VarRequirements type as Task.varReqs. An empty list writes nothing for field
    /// 6, and the list is never null after construction or reading.
    /// </summary>
    private readonly global::System.Collections.Generic.List<VarRequirements> _varReqs = new global::System.Collections.Generic.List<VarRequirements>();
    [global::ProtoBuf.ProtoMember(6, Name=@"varReqs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<VarRequirements> varReqs
    {
      get { return _varReqs; }
    }
    private int _locationId = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"locationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int locationId
    {
      get { return _locationId; }
      set { _locationId = value; }
    }
    /// <summary>
    /// false is the default and is not written; true costs two bytes, the tag and a single varint
    /// 1.
    /// </summary>
    private bool _blockInput = default(bool);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"blockInput", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool blockInput
    {
      get { return _blockInput; }
      set { _blockInput = value; }
    }
    /// <summary>
    /// screenOffsetX and screenOffsetY are separate fields 9 and 10, so one can be sent without the
    /// other; the missing one reads back as 0.
    /// </summary>
    private float _screenOffsetX = default(float);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"screenOffsetX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float screenOffsetX
    {
      get { return _screenOffsetX; }
      set { _screenOffsetX = value; }
    }
    private float _screenOffsetY = default(float);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"screenOffsetY", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float screenOffsetY
    {
      get { return _screenOffsetY; }
      set { _screenOffsetY = value; }
    }
    /// <summary>
    /// SD_TOP (1) is the default that is left off the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Direction")]
    public enum Direction
    {
      /// <summary>
      /// The Value in each ProtoEnum, not the member name, is what goes on the wire, so SD_LEFT is
      /// sent as 3; renumbering a member would change how stored arrows read back.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"SD_TOP", Value=1)]
      SD_TOP = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"SD_DOWN", Value=2)]
      SD_DOWN = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"SD_LEFT", Value=3)]
      SD_LEFT = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"SD_RIGHT", Value=4)]
      SD_RIGHT = 4
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
