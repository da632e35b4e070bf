/*
 * Defines two protobuf-net message contracts for avatar changes, with no logic of their own. Both
 * share the same tag layout: an optional PayloadSecurity on tag 1, a repeated item list on tag 2,
 * and five int colour fields on tags 3 to 7. Only the element type of the list differs between
 * them. protobuf-net reads and writes each class through its ProtoMember tags and keeps fields it
 * does not recognise in the extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
	/// <summary>
	/// Purchase form of the avatar message, whose list holds RefItem entries.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="AvatarPurchaseRequest")]
	public class AvatarPurchaseRequest : IExtensible
	{
		private PayloadSecurity _payloadSecurity;
		
		/// <summary>
		/// Readonly and exposed without a setter, so the list is never null. protobuf-net fills it
		/// by adding elements to this existing instance when deserialising.
		/// </summary>
		private readonly List<RefItem> _items = new List<RefItem>();
		
		private int _hairColor;
		
		private int _skinColor;
		
		private int _eyeColor;
		
		private int _lipColor;
		
		private int _eyeShadowColor;
		
		/// <summary>
		/// Holds fields with unknown tags so that a decode-then-encode round trip keeps them. It
		/// stays null until GetExtensionObject is asked to create it.
		/// </summary>
		private IExtension extensionObject;
		
		/// <summary>
		/// Optional tag 1. With DefaultValue(null), nothing is written when the value is unset.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="payloadSecurity", DataFormat=global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public PayloadSecurity payloadSecurity
		{
			get
			{
				return this._payloadSecurity;
			}
			set
			{
				this._payloadSecurity = value;
			}
		}
		
		/// <summary>
		/// Repeated field: each element is written under tag 2, and an empty list writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name="items", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public List<RefItem> items
		{
			get
			{
				return this._items;
			}
		}
		
		/// <summary>
		/// TwosComplement is the plain varint encoding, so a negative colour costs ten bytes on the
		/// wire. DefaultValue(0) makes protobuf-net skip zero, so a receiver cannot tell 0 from
		/// absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="hairColor", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int hairColor
		{
			get
			{
				return this._hairColor;
			}
			set
			{
				this._hairColor = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="skinColor", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int skinColor
		{
			get
			{
				return this._skinColor;
			}
			set
			{
				this._skinColor = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="eyeColor", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int eyeColor
		{
			get
			{
				return this._eyeColor;
			}
			set
			{
				this._eyeColor = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(6, IsRequired=false, Name="lipColor", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int lipColor
		{
			get
			{
				return this._lipColor;
			}
			set
			{
				this._lipColor = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(7, IsRequired=false, Name="eyeShadowColor", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int eyeShadowColor
		{
			get
			{
				return this._eyeShadowColor;
			}
			set
			{
				this._eyeShadowColor = value;
			}
		}
		
		/// <summary>
		/// Explicit interface hook protobuf-net uses to reach unknown-field storage. With
		/// createIfMissing false it can return null; with true it allocates and stores the object
		/// in extensionObject.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
	/// <summary>
	/// Update form of the same message. Tags 1 and 3 to 7 match AvatarPurchaseRequest, so
	/// renumbering one class without the other breaks the parallel layout.
	/// </summary>
	[Serializable,ProtoContract(Name="AvatarUpdateRequest")]
	public class AvatarUpdateRequest : IExtensible
	{
		private PayloadSecurity _payloadSecurity;
		
		/// <summary>
		/// Same never-null, fill-in-place rule as the purchase list, but elements are
		/// ItemStateUpdateData.
		/// </summary>
		private readonly List<ItemStateUpdateData> _items = new List<ItemStateUpdateData>();
		
		private int _hairColor;
		
		private int _skinColor;
		
		private int _eyeColor;
		
		private int _lipColor;
		
		private int _eyeShadowColor;
		
		private IExtension extensionObject;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="payloadSecurity", DataFormat=global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public PayloadSecurity payloadSecurity
		{
			get
			{
				return this._payloadSecurity;
			}
			set
			{
				this._payloadSecurity = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(2, Name="items", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public List<ItemStateUpdateData> items
		{
			get
			{
				return this._items;
			}
		}
		
		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="hairColor", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int hairColor
		{
			get
			{
				return this._hairColor;
			}
			set
			{
				this._hairColor = value;
			}
		}
		
		/// <summary>
		/// Attribute order differs from the other colour fields, but the meaning is the same:
		/// optional tag 4, with zero omitted.
		/// </summary>
		[DefaultValue(0),global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="skinColor", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		public int skinColor
		{
			get
			{
				return this._skinColor;
			}
			set
			{
				this._skinColor = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="eyeColor", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int eyeColor
		{
			get
			{
				return this._eyeColor;
			}
			set
			{
				this._eyeColor = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(6, IsRequired=false, Name="lipColor", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int lipColor
		{
			get
			{
				return this._lipColor;
			}
			set
			{
				this._lipColor = value;
			}
		}
		
		[global::ProtoBuf.ProtoMember(7, IsRequired=false, Name="eyeShadowColor", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int eyeShadowColor
		{
			get
			{
				return this._eyeShadowColor;
			}
			set
			{
				this._eyeShadowColor = value;
			}
		}
		
		/// <summary>
		/// Same lazy unknown-field storage as in AvatarPurchaseRequest.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
