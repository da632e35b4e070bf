/*
 * Returns the result of a click batch as a protobuf-net message: one status plus separate repeated
 * lists for the tasks to display, the level, skill and task-completion awards, and the user and
 * npc skill balances. Each list is an independent wire field, so nothing in this class ties an
 * award to a particular click or displayed task; any matching relies on ids inside the element
 * types. The lists start empty and are never null, so an absent field simply reads as an empty
 * list.
 */
namespace AppProtos
{
  /// <summary>
  /// Reply to a click batch: the status, the tasks to show next and everything the clicks awarded.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TaskClickBatchResponse")]
  public partial class TaskClickBatchResponse : global::ProtoBuf.IExtensible
  {
    public TaskClickBatchResponse() {}

    private PayloadSecurity _payloadSecurity = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// Initialized to OK because the enum has no zero member and default(Status) would be 0, a
    /// number no member names. As a required field it is written even when it holds OK.
    /// </summary>
    private TaskClickBatchResponse.Status _status = TaskClickBatchResponse.Status.OK;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public TaskClickBatchResponse.Status status
    {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// Filled on read from field 3 in wire order, so the client sees the tasks in the order the
    /// sender listed them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DisplayedTask> _displayedTasks = new global::System.Collections.Generic.List<DisplayedTask>();
    [global::ProtoBuf.ProtoMember(3, Name=@"displayedTasks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DisplayedTask> displayedTasks
    {
      get { return _displayedTasks; }
    }
    private readonly global::System.Collections.Generic.List<LevelAward> _levelAwards = new global::System.Collections.Generic.List<LevelAward>();
    [global::ProtoBuf.ProtoMember(4, Name=@"levelAwards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LevelAward> levelAwards
    {
      get { return _levelAwards; }
    }
    private readonly global::System.Collections.Generic.List<SkillAward> _skillAwards = new global::System.Collections.Generic.List<SkillAward>();
    [global::ProtoBuf.ProtoMember(5, Name=@"skillAwards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SkillAward> skillAwards
    {
      get { return _skillAwards; }
    }
    private readonly global::System.Collections.Generic.List<TaskCompleteAward> _taskCompleteAwards = new global::System.Collections.Generic.List<TaskCompleteAward>();
    [global::ProtoBuf.ProtoMember(6, Name=@"taskCompleteAwards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TaskCompleteAward> taskCompleteAwards
    {
      get { return _taskCompleteAwards; }
    }
    private readonly global::System.Collections.Generic.List<UserSkill> _userSkillBalances = new global::System.Collections.Generic.List<UserSkill>();
    [global::ProtoBuf.ProtoMember(7, Name=@"userSkillBalances", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UserSkill> userSkillBalances
    {
      get { return _userSkillBalances; }
    }
    private readonly global::System.Collections.Generic.List<NpcSkillBalance> _npcSkillBalances = new global::System.Collections.Generic.List<NpcSkillBalance>();
    [global::ProtoBuf.ProtoMember(8, Name=@"npcSkillBalances", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NpcSkillBalance> npcSkillBalances
    {
      get { return _npcSkillBalances; }
    }
    /// <summary>
    /// The serializer accepts 1 to 11 and always writes the status. The game names six of them; V7 to
    /// V11 are numbers it never tests.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Status")]
    public enum Status
    {
      /// <summary>
      /// The Value in each ProtoEnum is what goes on the wire, so renaming a member keeps old data
      /// readable but changing a number does not.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"OK", Value=1)]
      OK = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"INVALID_USER_ID", Value=2)]
      INVALID_USER_ID = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"TASK_ID_INVALID", Value=3)]
      TASK_ID_INVALID = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_PLAYER_RESOURCE", Value=4)]
      NOT_ENOUGH_PLAYER_RESOURCE = 4,
      [global::ProtoBuf.ProtoEnum(Name=@"PLAYER_LEVEL_TOO_LOW", Value=5)]
      PLAYER_LEVEL_TOO_LOW = 5,
      [global::ProtoBuf.ProtoEnum(Name=@"SKILL_REQUIREMENT_NOT_MET", Value=6)]
      SKILL_REQUIREMENT_NOT_MET = 6,
      [global::ProtoBuf.ProtoEnum(Name=@"V7", Value=7)]
      V7 = 7,
      [global::ProtoBuf.ProtoEnum(Name=@"V8", Value=8)]
      V8 = 8,
      [global::ProtoBuf.ProtoEnum(Name=@"V9", Value=9)]
      V9 = 9,
      [global::ProtoBuf.ProtoEnum(Name=@"V10", Value=10)]
      V10 = 10,
      [global::ProtoBuf.ProtoEnum(Name=@"V11", Value=11)]
      V11 = 11
    }
    /// <summary>
    /// Keeps any fields this reply doesn't declare, so passing a decoded response back through
    /// serialization writes them out again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
