/*
 * Describes one supported language as a protobuf-net message of three string fields,
 * abbrieviation, internalName and locKey, in tags 1 to 3. Each field defaults to "" and is skipped
 * on the wire while empty.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace AppProtos
{
  [Serializable, ProtoContract(Name = @"SupportedLanguage")]
  public partial class SupportedLanguage : IExtensible
  {
    /// <summary>
    /// The ProtoMember Name repeats the property's spelling. Binary encoding uses only tag 1, so
    /// renaming the property would not change encoded bytes.
    /// </summary>
    private string _abbrieviation = "";
    private string _internalName = "";
    private string _locKey = "";

    public SupportedLanguage() { }

    [DefaultValue("")]
    [ProtoMember(1, IsRequired = false, Name = @"abbrieviation", DataFormat = DataFormat.Default)]
    public string abbrieviation
    {
        get { return _abbrieviation; }
        set { _abbrieviation = value; }
    }

    [DefaultValue("")]
    [ProtoMember(2, IsRequired = false, Name = @"internalName", DataFormat = DataFormat.Default)]
    public string internalName
    {
        get { return _internalName; }
        set { _internalName = value; }
    }

    [DefaultValue("")]
    [ProtoMember(3, IsRequired = false, Name = @"locKey", DataFormat = DataFormat.Default)]
    public string locKey
    {
        get { return _locKey; }
        set { _locKey = value; }
    }

    #region IExtensible

    private IExtension extensionObject;

    /// <summary>
    /// Returns the store of fields with tags this class does not declare, creating it on first
    /// request only when createIfMissing is true. Those fields are kept when this message is
    /// written again.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    #endregion
  }
}
