public sealed partial class MySerializer : global::ProtoBuf.Meta.TypeModel
{

		/// <summary>
		/// Writes a UserSong as protobuf fields 1 to 4 in ascending order. Each field is skipped
		/// when it holds its default, so a default song encodes as nothing but its extension data.
		/// obj must not be null, because obj.GetType() is called on it first.
		/// </summary>
		private static void WriteUserSong(global::AppProtos.UserSong obj, global::ProtoBuf.ProtoWriter dest)
		{
			// The runtime type is compared by reference, so any subclass of UserSong reaches the
			// throw below, not just an unrelated type.
			if(!object.ReferenceEquals(obj.GetType(), typeof(global::AppProtos.UserSong))) {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.UserSong), obj.GetType());
			}
			// id
			{
				// Null and empty ids both produce no bytes, so after a round trip the reader
				// cannot tell them apart and leaves id as the target object already had it.
				string val = obj.id;
				if (val == null) { }
				else if (!(val == "")) {
					// The header packs the field number and wire type into one varint key: (1 <<
					// 3) | 2 = 10, a single byte 0x0A. WriteString then adds the UTF-8 length and
					// bytes.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(val, dest);
				}
			}
			// name
			{
				string val = obj.name;
				if (val == null) { }
				else if (!(val == "")) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(val, dest);
				}
			}
			// sales
			{
				// sales is a 64-bit varint and 0 is omitted. For example, 300 is written as key
				// byte (3 << 3) | 0 = 24, then the two bytes 0xAC 0x02. A negative value takes the
				// full ten-byte varint form.
				long val = obj.sales;
				if (val != (long)0L) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt64(val, dest);
				}
			}
			// inspiration
			if(obj.inspiration != global::AppProtos.InspirationTypeEnum.None) {
				// This branch runs only when inspiration differs from None, so a song
				// with no inspiration sends no field 4 at all.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
				// Each named member is written as its own integer value through the cast. A value
				// that is not one of the eight named members, such as an arbitrary int cast to the
				// enum, falls to the default branch and throws through ThrowEnumException.
				switch((global::AppProtos.InspirationTypeEnum)(obj.inspiration)) {
					case global::AppProtos.InspirationTypeEnum.None:
						global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.InspirationTypeEnum.None, dest);
						break;
					case global::AppProtos.InspirationTypeEnum.Love:
						global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.InspirationTypeEnum.Love, dest);
						break;
					case global::AppProtos.InspirationTypeEnum.Adventure:
						global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.InspirationTypeEnum.Adventure, dest);
						break;
					case global::AppProtos.InspirationTypeEnum.Rage:
						global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.InspirationTypeEnum.Rage, dest);
						break;
					case global::AppProtos.InspirationTypeEnum.Power:
						global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.InspirationTypeEnum.Power, dest);
						break;
					case global::AppProtos.InspirationTypeEnum.Beauty:
						global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.InspirationTypeEnum.Beauty, dest);
						break;
					case global::AppProtos.InspirationTypeEnum.Magic:
						global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.InspirationTypeEnum.Magic, dest);
						break;
					case global::AppProtos.InspirationTypeEnum.Fun:
						global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.InspirationTypeEnum.Fun, dest);
						break;
					default:
						global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)(obj.inspiration));
						break;
				}
			}
			// extensible data
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
		}

		/// <summary>
		/// Reads a UserSong from the current message or sub-message, merging into obj when one is
		/// passed in. Fields absent from the input keep their existing values, and the method never
		/// returns null.
		/// </summary>
		private static global::AppProtos.UserSong ReadUserSong(global::AppProtos.UserSong obj, global::ProtoBuf.ProtoReader source)
		{
			// Declared outside the loop and set only by a successful mapping below. An unmapped
			// raw number throws before the property is assigned, so a bad value never reaches obj.
			global::AppProtos.InspirationTypeEnum inspiration = default(global::AppProtos.InspirationTypeEnum);
			int fieldNumber;
			// ReadFieldHeader returns 0 at the end of the input or of the enclosing sub-item,
			// which ends the loop. Fields may arrive in any order, and a repeated field number
			// overwrites the earlier value.
			while((fieldNumber = source.ReadFieldHeader()) > 0) {
				switch(fieldNumber) {
					case 1: {
						// The object is created lazily on the first field seen and registered
						// through NoteObject with the reader. The same guard repeats in every
						// branch because any field may arrive first.
						if(obj == null) { obj = new global::AppProtos.UserSong(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
						// id
						{
							string x = source.ReadString();
							// A null from ReadString leaves id untouched, so merging into an
							// existing object never clears a value that is already set.
							if(x != null) ((global::AppProtos.UserSong)obj).id = (string)(x);
						}
					}
					break;
					case 2: {
						if(obj == null) { obj = new global::AppProtos.UserSong(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
						// name
						{
							string x = source.ReadString();
							if(x != null) ((global::AppProtos.UserSong)obj).name = (string)(x);
						}
					}
					break;
					// Field 3 is read as a 64-bit varint to match WriteInt64, including the
					// ten-byte negative form.
					case 3: {
						if(obj == null) { obj = new global::AppProtos.UserSong(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
						// sales
						((global::AppProtos.UserSong)obj).sales = (long)source.ReadInt64();
					}
					break;
					case 4: {
						if(obj == null) { obj = new global::AppProtos.UserSong(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
						// inspiration
						{
							// Raw wire numbers 1 to 8 map in order to the eight members below, so
							// raw 2 yields Love and raw 8 yields
							// Fun. Raw 0, 9 or any negative number throws.
							int raw = source.ReadInt32();
							switch(raw) {
								case 1: inspiration = global::AppProtos.InspirationTypeEnum.None; break;
								case 2: inspiration = global::AppProtos.InspirationTypeEnum.Love; break;
								case 3: inspiration = global::AppProtos.InspirationTypeEnum.Adventure; break;
								case 4: inspiration = global::AppProtos.InspirationTypeEnum.Rage; break;
								case 5: inspiration = global::AppProtos.InspirationTypeEnum.Power; break;
								case 6: inspiration = global::AppProtos.InspirationTypeEnum.Beauty; break;
								case 7: inspiration = global::AppProtos.InspirationTypeEnum.Magic; break;
								case 8: inspiration = global::AppProtos.InspirationTypeEnum.Fun; break;
								default: source.ThrowEnumException(typeof(global::AppProtos.InspirationTypeEnum), raw); break;
							}
							((global::AppProtos.UserSong)obj).inspiration = inspiration;
						}
					}
					break;
					// Any field number other than 1 to 4 is stored in obj's extension data.
					// WriteUserSong then emits it again through AppendExtensionData, so
					// unrecognised fields survive a read and write round trip.
					default: {
						if(obj == null) { obj = new global::AppProtos.UserSong(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
						source.AppendExtensionData((global::AppProtos.UserSong)obj);
					} break;
				}
			}
			// An empty message, where the loop exits at once, still yields a new registered
			// UserSong rather than null, so callers need no null check.
			if(obj == null) { obj = new global::AppProtos.UserSong(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
			return obj;
		}
				
		/// <summary>
		/// Writes a UserVariable as key (field 1), stringValue (field 2) and integerValue (field
		/// 3). Each is omitted when null, empty or zero, so a variable can carry a string, a
		/// number, both or neither on the wire.
		/// </summary>
		private static void WriteUserVariable(global::AppProtos.UserVariable obj, global::ProtoBuf.ProtoWriter dest)
		{
			// Exact-type check: a subclass instance is rejected before any bytes are written.
			if(!object.ReferenceEquals(obj.GetType(), typeof(global::AppProtos.UserVariable))) {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.UserVariable), obj.GetType());
			}
			// key
			{
				string val = obj.key;
				if (val == null) { }
				else if (!(val == "")) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(val, dest);
				}
			}
			// stringValue
			{
				string val = obj.stringValue;
				if (val == null) { }
				else if (!(val == "")) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(val, dest);
				}
			}
			// integerValue
			{
				// An integerValue of 0 is omitted, so 0 and absent look the same to the reader. A
				// negative value such as -1 is written by WriteInt32 as a ten-byte varint, as the
				// protobuf int32 encoding requires.
				int val = obj.integerValue;
				if (val != (int)0) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
				}
			}
			// extensible data
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
		}

		/// <summary>
		/// Mirrors WriteUserVariable. Fields 1 to 3 fill key, stringValue and integerValue, and any
		/// other field number goes to extension data. A missing field leaves the property as obj
		/// already held it.
		/// </summary>
		private static global::AppProtos.UserVariable ReadUserVariable(global::AppProtos.UserVariable obj, global::ProtoBuf.ProtoReader source)
		{
			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader()) > 0) {
				switch(fieldNumber) {
					case 1: {
						if(obj == null) { obj = new global::AppProtos.UserVariable(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
						// key
						{
							string x = source.ReadString();
							// The non-null guard keeps an existing key when merging into a
							// supplied object.
							if(x != null) ((global::AppProtos.UserVariable)obj).key = (string)(x);
						}
					}
					break;
					case 2: {
						if(obj == null) { obj = new global::AppProtos.UserVariable(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
						// stringValue
						{
							string x = source.ReadString();
							if(x != null) ((global::AppProtos.UserVariable)obj).stringValue = (string)(x);
						}
					}
					break;
					// integerValue takes the raw int32 from field 3, which accepts the ten-byte
					// negative form written by WriteInt32.
					case 3: {
						if(obj == null) { obj = new global::AppProtos.UserVariable(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
						// integerValue
						((global::AppProtos.UserVariable)obj).integerValue = (int)source.ReadInt32();
					}
					break;
					// Unrecognised field numbers are preserved as extension data instead of being
					// discarded.
					default: {
						if(obj == null) { obj = new global::AppProtos.UserVariable(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
						source.AppendExtensionData((global::AppProtos.UserVariable)obj);
					} break;
				}
			}
			// With no fields present, a fresh registered UserVariable is still returned.
			if(obj == null) { obj = new global::AppProtos.UserVariable(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
			return obj;
		}
				
		/// <summary>
		/// Writes a VarChange as varChangeId, name, operation and value in fields 1 to 4. Zero ids
		/// and values, null or empty names, and the Increment operation are all left off the wire.
		/// </summary>
		private static void WriteVarChange(global::AppProtos.VarChange obj, global::ProtoBuf.ProtoWriter dest)
		{
			if(!object.ReferenceEquals(obj.GetType(), typeof(global::AppProtos.VarChange))) {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.VarChange), obj.GetType());
			}
			// varChangeId
			{
				// varChangeId is unsigned, so WriteUInt32 never produces the ten-byte negative
				// form; 0 is skipped.
				uint val = obj.varChangeId;
				if (val != (uint)0u) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
				}
			}
			// name
			{
				string val = obj.name;
				if (val == null) { }
				else if (!(val == "")) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(val, dest);
				}
			}
			// operation
			if(obj.operation != global::AppProtos.VarChange.Operation.Increment) {
				// Only a non-Increment operation reaches here, so Set is the only value written
				// without throwing. Increment travels as an absent field 3.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
				// An operation outside the two named members falls to default and throws through
				// ThrowEnumException, leaving the field header already written.
				switch((global::AppProtos.VarChange.Operation)(obj.operation)) {
					case global::AppProtos.VarChange.Operation.Increment:
						global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.VarChange.Operation.Increment, dest);
						break;
					case global::AppProtos.VarChange.Operation.Set:
						global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.VarChange.Operation.Set, dest);
						break;
					default:
						global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)(obj.operation));
						break;
				}
			}
			// value
			{
				// A value of 0 is skipped. Together with the Increment rule, an Increment by 0
				// encodes as just the id and the name.
				int val = obj.value;
				if (val != (int)0) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
				}
			}
			// extensible data
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
		}

		/// <summary>
		/// Reads a VarChange. Wire field 3 maps raw 1 to Increment and raw 2 to Set, any other raw
		/// number throws, and unknown field numbers are stored as extension data.
		/// </summary>
		private static global::AppProtos.VarChange ReadVarChange(global::AppProtos.VarChange obj, global::ProtoBuf.ProtoReader source)
		{
			// Holds the decoded operation until it is copied onto obj. It is assigned only by a
			// successful mapping.
			global::AppProtos.VarChange.Operation operation = default(global::AppProtos.VarChange.Operation);
			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader()) > 0) {
				switch(fieldNumber) {
					// varChangeId is read with ReadUInt32, matching the unsigned writer.
					case 1: {
						if(obj == null) { obj = new global::AppProtos.VarChange(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
						// varChangeId
						((global::AppProtos.VarChange)obj).varChangeId = (uint)source.ReadUInt32();
					}
					break;
					case 2: {
						if(obj == null) { obj = new global::AppProtos.VarChange(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
						// name
						{
							string x = source.ReadString();
							if(x != null) ((global::AppProtos.VarChange)obj).name = (string)(x);
						}
					}
					break;
					case 3: {
						if(obj == null) { obj = new global::AppProtos.VarChange(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
						// operation
						{
							// For example, raw 2 yields Set, while raw 0 or 3 throws before
							// operation is assigned to obj.
							int raw = source.ReadInt32();
							switch(raw) {
								case 1: operation = global::AppProtos.VarChange.Operation.Increment; break;
								case 2: operation = global::AppProtos.VarChange.Operation.Set; break;
								default: source.ThrowEnumException(typeof(global::AppProtos.VarChange.Operation), raw); break;
							}
							((global::AppProtos.VarChange)obj).operation = operation;
						}
					}
					break;
					case 4: {
						if(obj == null) { obj = new global::AppProtos.VarChange(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
						// value
						((global::AppProtos.VarChange)obj).value = (int)source.ReadInt32();
					}
					break;
					default: {
						if(obj == null) { obj = new global::AppProtos.VarChange(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
						source.AppendExtensionData((global::AppProtos.VarChange)obj);
					} break;
				}
			}
			// The method never returns null: an empty message produces a new registered VarChange.
			if(obj == null) { obj = new global::AppProtos.VarChange(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
			return obj;
		}
				
		/// <summary>
		/// Encodes a standalone Operation as a field 1 header followed by its integer value. There
		/// is no default check here, so Increment is written too, unlike inside WriteVarChange.
		/// </summary>
		private static void WriteOperation(global::AppProtos.VarChange.Operation value, global::ProtoBuf.ProtoWriter dest)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			switch(value) {
				case global::AppProtos.VarChange.Operation.Increment:
					global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.VarChange.Operation.Increment, dest);
					break;
				case global::AppProtos.VarChange.Operation.Set:
					global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.VarChange.Operation.Set, dest);
					break;
				default:
					global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)value);
					break;
			}
		}
		/// <summary>
		/// Decodes a standalone Operation from the next varint: raw 1 gives Increment, raw 2 gives
		/// Set, and anything else throws through ThrowEnumException.
		/// </summary>
		private static global::AppProtos.VarChange.Operation ReadOperation(global::AppProtos.VarChange.Operation value, global::ProtoBuf.ProtoReader source)
		{
			global::AppProtos.VarChange.Operation result = default(global::AppProtos.VarChange.Operation);
			int raw = source.ReadInt32();
			switch(raw) {
				case 1: result = global::AppProtos.VarChange.Operation.Increment; break;
				case 2: result = global::AppProtos.VarChange.Operation.Set; break;
				default: source.ThrowEnumException(typeof(global::AppProtos.VarChange.Operation), raw); break;
			}
			return result;
		}
	
		/// <summary>
		/// Writes a VarRequirements as id, name, valueMin and valueMax in fields 1 to 4, omitting
		/// zeros and null or empty names.
		/// </summary>
		private static void WriteVarRequirements(global::AppProtos.VarRequirements obj, global::ProtoBuf.ProtoWriter dest)
		{
			if(!object.ReferenceEquals(obj.GetType(), typeof(global::AppProtos.VarRequirements))) {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.VarRequirements), obj.GetType());
			}
			// id
			{
				uint val = obj.id;
				if (val != (uint)0u) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
				}
			}
			// name
			{
				string val = obj.name;
				if (val == null) { }
				else if (!(val == "")) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(val, dest);
				}
			}
			// valueMin
			{
				// A valueMin of 0 is omitted. A range from 0 to 10 therefore puts only valueMax on
				// the wire: key byte 32, then 10.
				int val = obj.valueMin;
				if (val != (int)0) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
				}
			}
			// valueMax
			{
				// Neither this writer nor the reader checks that valueMin is at most valueMax; the
				// pair is written and read exactly as given.
				int val = obj.valueMax;
				if (val != (int)0) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
				}
			}
			// extensible data
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
		}

		/// <summary>
		/// Reads a VarRequirements. Fields 1 to 4 fill id, name, valueMin and valueMax, anything
		/// else is kept as extension data, and absent fields leave obj's values as they were.
		/// </summary>
		private static global::AppProtos.VarRequirements ReadVarRequirements(global::AppProtos.VarRequirements obj, global::ProtoBuf.ProtoReader source)
		{
			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader()) > 0) {
				switch(fieldNumber) {
					// id is read as an unsigned varint, matching WriteUInt32 in the writer.
					case 1: {
						if(obj == null) { obj = new global::AppProtos.VarRequirements(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
						// id
						((global::AppProtos.VarRequirements)obj).id = (uint)source.ReadUInt32();
					}
					break;
					case 2: {
						if(obj == null) { obj = new global::AppProtos.VarRequirements(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
						// name
						{
							string x = source.ReadString();
							if(x != null) ((global::AppProtos.VarRequirements)obj).name = (string)(x);
						}
					}
					break;
					case 3: {
						if(obj == null) { obj = new global::AppProtos.VarRequirements(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
						// valueMin
						((global::AppProtos.VarRequirements)obj).valueMin = (int)source.ReadInt32();
					}
					break;
					case 4: {
						if(obj == null) { obj = new global::AppProtos.VarRequirements(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
						// valueMax
						((global::AppProtos.VarRequirements)obj).valueMax = (int)source.ReadInt32();
					}
					break;
					default: {
						if(obj == null) { obj = new global::AppProtos.VarRequirements(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
						source.AppendExtensionData((global::AppProtos.VarRequirements)obj);
					} break;
				}
			}
			// An empty message still yields a new registered VarRequirements rather than null.
			if(obj == null) { obj = new global::AppProtos.VarRequirements(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
			return obj;
		}
				

		/// <summary>
		/// VideoPayout has no fields of its own in this serializer, so its encoding is only its
		/// extension data. An instance with none encodes as zero bytes.
		/// </summary>
		private static void WriteVideoPayout(global::AppProtos.VideoPayout obj, global::ProtoBuf.ProtoWriter dest)
		{
			if(!object.ReferenceEquals(obj.GetType(), typeof(global::AppProtos.VideoPayout))) {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.VideoPayout), obj.GetType());
			}
			// extensible data
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
		}

		/// <summary>
		/// Every field header read goes to the default branch, so all of a VideoPayout's content is
		/// kept as extension data and written back unchanged by WriteVideoPayout.
		/// </summary>
		private static global::AppProtos.VideoPayout ReadVideoPayout(global::AppProtos.VideoPayout obj, global::ProtoBuf.ProtoReader source)
		{
			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader()) > 0) {
				switch(fieldNumber) {
					default: {
						if(obj == null) { obj = new global::AppProtos.VideoPayout(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
						source.AppendExtensionData((global::AppProtos.VideoPayout)obj);
					} break;
				}
			}
			if(obj == null) { obj = new global::AppProtos.VideoPayout(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
			return obj;
		}
				
		/// <summary>
		/// Encodes a standalone VideoPayout.Type as a field 1 varint, with SoftCurrency written like any
		/// other value. Values other than SoftCurrency, HardCurrency and Energy throw.
		/// </summary>
		private static void WriteType(global::AppProtos.VideoPayout.Type value, global::ProtoBuf.ProtoWriter dest)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			switch(value) {
				case global::AppProtos.VideoPayout.Type.SoftCurrency:
					global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.VideoPayout.Type.SoftCurrency, dest);
					break;
				case global::AppProtos.VideoPayout.Type.HardCurrency:
					global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.VideoPayout.Type.HardCurrency, dest);
					break;
				case global::AppProtos.VideoPayout.Type.Energy:
					global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.VideoPayout.Type.Energy, dest);
					break;
				default:
					global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)value);
					break;
			}
		}
		/// <summary>
		/// Raw 1, 2 and 3 map to SoftCurrency, HardCurrency and Energy, so raw 3 yields Energy. Any other raw number
		/// throws through ThrowEnumException.
		/// </summary>
		private static global::AppProtos.VideoPayout.Type ReadType(global::AppProtos.VideoPayout.Type value, global::ProtoBuf.ProtoReader source)
		{
			global::AppProtos.VideoPayout.Type result = default(global::AppProtos.VideoPayout.Type);
			int raw = source.ReadInt32();
			switch(raw) {
				case 1: result = global::AppProtos.VideoPayout.Type.SoftCurrency; break;
				case 2: result = global::AppProtos.VideoPayout.Type.HardCurrency; break;
				case 3: result = global::AppProtos.VideoPayout.Type.Energy; break;
				default: source.ThrowEnumException(typeof(global::AppProtos.VideoPayout.Type), raw); break;
			}
			return result;
		}	

		/// <summary>
		/// Writes a VisitLocationRequest: the payloadSecurity sub-message in field 1 when it is not
		/// null, then locationId in field 2 when it is non-zero, then extension data.
		/// </summary>
		private static void WriteVisitLocationRequest(global::AppProtos.VisitLocationRequest obj, global::ProtoBuf.ProtoWriter dest)
		{
			if(!object.ReferenceEquals(obj.GetType(), typeof(global::AppProtos.VisitLocationRequest))) {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.VisitLocationRequest), obj.GetType());
			}
			// payloadSecurity
			{
				global::AppProtos.PayloadSecurity val = obj.payloadSecurity;
				if (val != null) {
					// Wire type String marks a length-delimited block. StartSubItem and EndSubItem
					// bracket WritePayloadSecurity so the nested fields become one length-prefixed
					// record under field 1. The token from StartSubItem must reach the matching
					// EndSubItem.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
					WritePayloadSecurity(val, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			// locationId
			{
				// A locationId of 0 is omitted, so a request for location 0 carries no field 2 and
				// reads back as whatever the target object holds.
				int val = obj.locationId;
				if (val != (int)0) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
				}
			}
			// extensible data
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
		}

		/// <summary>
		/// Reads a VisitLocationRequest. Field 1 is decoded as a nested PayloadSecurity, field 2 as
		/// locationId, and other fields become extension data.
		/// </summary>
		private static global::AppProtos.VisitLocationRequest ReadVisitLocationRequest(global::AppProtos.VisitLocationRequest obj, global::ProtoBuf.ProtoReader source)
		{
			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader()) > 0) {
				switch(fieldNumber) {
					case 1: {
						if(obj == null) { obj = new global::AppProtos.VisitLocationRequest(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
						// payloadSecurity
						{
							// StartSubItem limits the reader to the length-prefixed block, so
							// ReadPayloadSecurity's own field loop stops at its end instead of
							// consuming the request's later fields. EndSubItem then restores the
							// outer limit.
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
							// The current payloadSecurity is handed to ReadPayloadSecurity as its
							// starting object, and the returned object is stored only when it is
							// not null.
							global::AppProtos.PayloadSecurity x = ReadPayloadSecurity((global::AppProtos.PayloadSecurity)(((global::AppProtos.VisitLocationRequest)obj).payloadSecurity), (global::ProtoBuf.ProtoReader)(source));
							global::ProtoBuf.ProtoReader.EndSubItem(token, source);
							if(x != null) ((global::AppProtos.VisitLocationRequest)obj).payloadSecurity = (global::AppProtos.PayloadSecurity)(x);
						}
					}
					break;
					case 2: {
						if(obj == null) { obj = new global::AppProtos.VisitLocationRequest(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
						// locationId
						((global::AppProtos.VisitLocationRequest)obj).locationId = (int)source.ReadInt32();
					}
					break;
					default: {
						if(obj == null) { obj = new global::AppProtos.VisitLocationRequest(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
						source.AppendExtensionData((global::AppProtos.VisitLocationRequest)obj);
					} break;
				}
			}
			if(obj == null) { obj = new global::AppProtos.VisitLocationRequest(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
			return obj;
		}
				
		/// <summary>
		/// Writes a VisitLocationResponse in ascending field order: payloadSecurity, status, five
		/// repeated sub-message lists, leaderboardPosition and two counters. Each nested value is
		/// framed by its own StartSubItem and EndSubItem pair.
		/// </summary>
		private static void WriteVisitLocationResponse(global::AppProtos.VisitLocationResponse obj, global::ProtoBuf.ProtoWriter dest)
		{
			if(!object.ReferenceEquals(obj.GetType(), typeof(global::AppProtos.VisitLocationResponse))) {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.VisitLocationResponse), obj.GetType());
			}
			// payloadSecurity
			{
				global::AppProtos.PayloadSecurity val = obj.payloadSecurity;
				if (val != null) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
					WritePayloadSecurity(val, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			// status
			if(obj.status != global::AppProtos.VisitLocationResponse.Status.ProtoResponseMappingError) {
				// This branch runs only when status is not ProtoResponseMappingError, so an
				// unknown status sends no field 2. Values outside the five named statuses throw.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
				switch((global::AppProtos.VisitLocationResponse.Status)(obj.status)) {
					case global::AppProtos.VisitLocationResponse.Status.ProtoResponseMappingError:
						global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.VisitLocationResponse.Status.ProtoResponseMappingError, dest);
						break;
					case global::AppProtos.VisitLocationResponse.Status.Success:
						global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.VisitLocationResponse.Status.Success, dest);
						break;
					case global::AppProtos.VisitLocationResponse.Status.LevelRequirementNotMet:
						global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.VisitLocationResponse.Status.LevelRequirementNotMet, dest);
						break;
					case global::AppProtos.VisitLocationResponse.Status.LocationIsLocked:
						global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.VisitLocationResponse.Status.LocationIsLocked, dest);
						break;
					case global::AppProtos.VisitLocationResponse.Status.InsufficientSoftCurrency:
						global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.VisitLocationResponse.Status.InsufficientSoftCurrency, dest);
						break;
					default:
						global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)(obj.status));
						break;
				}
			}
			// npcs
			{
				// A null list and an empty list both write nothing, so the reader cannot
				// distinguish them.
				global::System.Collections.Generic.List<global::AppProtos.RandomNpc> seq = obj.npcs;
				if (seq != null) {
					// List<T>.Enumerator throws if the list is changed during enumeration, so the
					// response's lists must not be modified while it is being written.
					global::System.Collections.Generic.List<global::AppProtos.RandomNpc>.Enumerator en = seq.GetEnumerator();
					while (en.MoveNext()) {
						// Each NPC is written as its own field 3 record (key byte 26) with its own
						// length prefix. The list is not packed, so three NPCs produce three field
						// 3 records in list order.
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, dest);
						WriteRandomNpc(en.Current, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// costars
			{
				// Costars follow the same unpacked pattern under field 4 (key byte 34), one
				// length-prefixed record per element.
				global::System.Collections.Generic.List<global::AppProtos.Costar> seq = obj.costars;
				if (seq != null) {
					global::System.Collections.Generic.List<global::AppProtos.Costar>.Enumerator en = seq.GetEnumerator();
					while (en.MoveNext()) {
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, dest);
						WriteCostar(en.Current, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// tasks
			{
				// Each displayed task becomes a separate field 5 record, written through
				// WriteDisplayedTask inside its own sub-item.
				global::System.Collections.Generic.List<global::AppProtos.DisplayedTask> seq = obj.tasks;
				if (seq != null) {
					global::System.Collections.Generic.List<global::AppProtos.DisplayedTask>.Enumerator en = seq.GetEnumerator();
					while (en.MoveNext()) {
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, dest);
						WriteDisplayedTask(en.Current, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// locationInventory
			{
				// Location inventory entries are written one per field 6 record, in list order.
				global::System.Collections.Generic.List<global::AppProtos.SinglePlaceableItemSet> seq = obj.locationInventory;
				if (seq != null) {
					global::System.Collections.Generic.List<global::AppProtos.SinglePlaceableItemSet>.Enumerator en = seq.GetEnumerator();
					while (en.MoveNext()) {
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, dest);
						WriteSinglePlaceableItemSet(en.Current, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// userBalances
			{
				// Each ItemAwarded balance is a separate field 7 sub-message; a null or empty list
				// adds nothing.
				global::System.Collections.Generic.List<global::AppProtos.ItemAwarded> seq = obj.userBalances;
				if (seq != null) {
					global::System.Collections.Generic.List<global::AppProtos.ItemAwarded>.Enumerator en = seq.GetEnumerator();
					while (en.MoveNext()) {
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, dest);
						WriteItemAwarded(en.Current, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// userInspirationBalances
			{
				// Inspiration balances repeat under field 8, one framed UserInspiration per
				// element.
				global::System.Collections.Generic.List<global::AppProtos.UserInspiration> seq = obj.userInspirationBalances;
				if (seq != null) {
					global::System.Collections.Generic.List<global::AppProtos.UserInspiration>.Enumerator en = seq.GetEnumerator();
					while (en.MoveNext()) {
						global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, dest);
						WriteUserInspiration(en.Current, dest);
						global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
					}
				}
			}
			// leaderboardPosition
			{
				// The leaderboard position is a single optional sub-message under field 9 (key (9
				// << 3) | 2 = 74), written only when it is not null.
				global::AppProtos.FameLeaderboardPosition val = obj.leaderboardPosition;
				if (val != null) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, dest);
					WriteFameLeaderboardPosition(val, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			// videosWatchedToday
			{
				// videosWatchedToday uses field 10 (key byte 80) and is omitted when 0.
				int val = obj.videosWatchedToday;
				if (val != (int)0) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
				}
			}
			// unverifiedVideoCount
			{
				// unverifiedVideoCount uses field 11 (key byte 88). Like the other counters it is
				// left off when 0, so 0 and absent read back the same.
				int val = obj.unverifiedVideoCount;
				if (val != (int)0) {
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
					global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
				}
			}
			// extensible data
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
		}
}
