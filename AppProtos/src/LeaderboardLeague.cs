/*
 * Defines one league as a protobuf-net message of four optional fields. Each field is left off
 * while at its default and restored to it on read; outcomeId is a number that refers to other
 * data.
 */
namespace AppProtos
{
  /// <summary>
  /// One fame league: its id, the points needed to enter it, its FameLeague and the outcome it pays.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LeaderboardLeague")]
  public partial class LeaderboardLeague : global::ProtoBuf.IExtensible
  {
    public LeaderboardLeague() {}

    private uint _id = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// A uint threshold sent as a varint. A league with minPoints 0 sends no tag 2, and nothing
    /// here orders leagues by this value.
    /// </summary>
    private uint _minPoints = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"minPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint minPoints
    {
      get { return _minPoints; }
      set { _minPoints = value; }
    }
    /// <summary>
    /// Defaults to FameLeague.Unranked and skips it on write, so a league sent without a type reads
    /// as Unranked.
    /// </summary>
    private FameLeague _type = FameLeague.Unranked;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(FameLeague.Unranked)]
    public FameLeague type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// A signed int sent as a varint; 0 is the default and reads back when tag 4 is absent.
    /// </summary>
    private int _outcomeId = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"outcomeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int outcomeId
    {
      get { return _outcomeId; }
      set { _outcomeId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
