/*
 * Defines a quest message for protobuf-net: an int id, start and end values as longs, and a
 * repeated list of UserGoal entries. Defaults are skipped on write and restored by the field
 * initializers on read.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace AppProtos {
  #region Messages

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserQuest")]
  public class UserQuest : global::ProtoBuf.IExtensible {
    #region Member Variables
    private int _id = 0;
    private readonly scg::List<UserGoal> _goals = new scg::List<UserGoal>();
    private long _endDate = 0L;
    private long _startDate = 0L;
    private global::ProtoBuf.IExtension extensionObject;
    #endregion
    public UserQuest() {}
    #region Public Properties

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int id {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// endDate takes tag 2 and startDate tag 4, with goals between them at 3; only these numbers,
    /// not property order, decide how bytes map to fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="endDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long endDate {
      get { return _endDate; }
      set { _endDate = value; }
    }

    /// <summary>
    /// Getter-only over a readonly list, so a quest with no goals writes no tag 3 and reads back as
    /// an empty, non-null list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name="goals", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<UserGoal> goals {
      get { return _goals; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="startDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long startDate {
      get { return _startDate; }
      set { _startDate = value; }
    }
    #endregion
    #region Methods
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return  global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    #endregion

  }

  #endregion


}

#endregion Designer generated code
