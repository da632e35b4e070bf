/*
 * Collects per-level awards as a protobuf-net message: awards is a repeated list of LevelAward,
 * and nextAward is a single LevelAward held apart from that list.
 */
namespace AppProtos
{
  /// <summary>
  /// The awards of a fame league, one per level, and the award the player reaches next.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LeagueAward")]
  public partial class LeagueAward : global::ProtoBuf.IExtensible
  {
    public LeagueAward() {}

    /// <summary>
    /// A readonly list filled in place on read. Entries keep their wire order, and nothing here
    /// sorts them by level or ties nextAward to one of them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<LevelAward> _awards = new global::System.Collections.Generic.List<LevelAward>();
    [global::ProtoBuf.ProtoMember(1, Name=@"awards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LevelAward> awards
    {
      get { return _awards; }
    }
    /// <summary>
    /// Null by default and skipped, so it reads back as null when tag 2 is absent.
    /// </summary>
    private LevelAward _nextAward = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nextAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LevelAward nextAward
    {
      get { return _nextAward; }
      set { _nextAward = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
