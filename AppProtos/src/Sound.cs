/*
 * Describes a sound as a protobuf-net message with a numeric id, a name and an Asset carried as a
 * nested message in field 3. The id and name are skipped on the wire when they hold 0 or "".
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"Sound")]
  public partial class Sound : IExtensible
  {
    private uint _id;
    private string _name = "";
    /// <summary>
    /// Null by default. protobuf-net writes nothing for a null nested message, so a sound without
    /// an asset decodes with this still null.
    /// </summary>
    private Asset _asset = null;

    public Sound() {}

    [DefaultValue(default(uint))]
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }

    [DefaultValue("")]
    [ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    [DefaultValue(null)]
    [ProtoMember(3, IsRequired = false, Name=@"asset", DataFormat = DataFormat.Default)]
    public Asset asset
    {
      get { return _asset; }
      set { _asset = value; }
    }

    #region IExtensible
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion
  }

}
