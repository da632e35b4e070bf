/*
 * Carries a named string value with a numeric id, as a protobuf-net message of three optional
 * fields. Empty strings and a zero id are left out when encoding.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"StringChange")]
  public partial class StringChange : IExtensible
  {
    private uint _id;
    private string _name = "";
    private string _value = "";

    public StringChange() {}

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

    [DefaultValue("")]
    [ProtoMember(3, IsRequired = false, Name=@"value", DataFormat = DataFormat.Default)]
    public string value
    {
      // Inside this setter, value is the accessor's implicit parameter, not the property. The
      // assignment therefore stores the incoming string rather than reading the current one.
      get { return _value; }
      set { _value = value; }
    }

    #region IExtensible
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion

  }
}
