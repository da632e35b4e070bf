/*
 * Reports an interstitial ad event as a protobuf-net message holding a PayloadSecurity block and a
 * date, both optional. ItemPurchaseResponse uses the same PayloadSecurity type in its tag 1.
 */
namespace AppProtos
{
  /// <summary>
  /// Tells the server that an interstitial ad was shown, and when.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LogInterstitialRequest")]
  public partial class LogInterstitialRequest : global::ProtoBuf.IExtensible
  {
    public LogInterstitialRequest() {}

    /// <summary>
    /// The default is null and is skipped, so a request built without it carries no tag 1.
    /// </summary>
    private PayloadSecurity _payloadSecurity = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// The date is a signed long sent as a varint. 0 is the default and is skipped, so a request
    /// with date 0 carries only tag 1, and only if payloadSecurity is set.
    /// </summary>
    private long _date = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long date
    {
      get { return _date; }
      set { _date = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
