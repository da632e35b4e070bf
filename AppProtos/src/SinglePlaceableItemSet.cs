/*
 * A protobuf-net message that carries a placement button id, a selected index, a category id and a
 * list of RefItem entries, plus an extension slot for fields the contract does not declare. On the
 * wire, fields are told apart by the tag numbers 1 to 4, not by the property names.
 */
namespace AppProtos
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SinglePlaceableItemSet")]
	public class SinglePlaceableItemSet : global::ProtoBuf.IExtensible
	{
		public SinglePlaceableItemSet() {}
		
		private int _placementButtonId = default(int);
		/// <summary>
		/// Because DefaultValue is 0, protobuf-net skips writing this field when it is 0, and a
		/// reader that finds it missing gets 0 back.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"placementButtonId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int placementButtonId
		{
			get { return _placementButtonId; }
			set { _placementButtonId = value; }
		}
		private int _selectedIndex = default(int);
		/// <summary>
		/// Nothing here ties this index to the items list, so any value, even one out of range, is
		/// stored as given.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"selectedIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int selectedIndex
		{
			get { return _selectedIndex; }
			set { _selectedIndex = value; }
		}
		/// <summary>
		/// The list has no setter, so protobuf-net adds decoded entries to this existing instance.
		/// </summary>
		private readonly global::System.Collections.Generic.List<AppProtos.RefItem> _items = new global::System.Collections.Generic.List<AppProtos.RefItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<AppProtos.RefItem> items
		{
			get { return _items; }
		}
  
		private int _categoryId = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"categoryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
		public int categoryId
		{
			get { return _categoryId; }
			set { _categoryId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// The extension holder is created on first use only when createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
