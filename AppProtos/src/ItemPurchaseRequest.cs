/*
 * Declares a protobuf-net message with an optional payloadSecurity as field 1 and a repeated
 * RefItem list as field 2. Fields the contract doesn't know are kept in an extension object rather
 * than dropped.
 */
#pragma warning disable CS1591, CS0612

namespace AppProtos {
  [global::System.Serializable]
  [global::ProtoBuf.ProtoContract(Name = @"ItemPurchaseRequest")]
  public partial class ItemPurchaseRequest : global::ProtoBuf.IExtensible {
    private AppProtos.PayloadSecurity _payloadSecurity;
    /// <summary>
    /// The list has no setter, so deserialization and callers add items to this one instance.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AppProtos.RefItem> _items = new global::System.Collections.Generic.List<AppProtos.RefItem>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(AppProtos.PayloadSecurity))]
    public AppProtos.PayloadSecurity payloadSecurity {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AppProtos.RefItem> items {
      get { return _items; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// protobuf-net stores unknown fields here, creating the extension object only when
    /// createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612
