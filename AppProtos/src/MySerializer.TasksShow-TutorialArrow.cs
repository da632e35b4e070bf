/*
 * Converts task, texture and tutorial-arrow objects to protocol-buffer wire data and back, through
 * paired Write and Read methods on one serializer model. Each Write method rejects subclasses and
 * emits known fields in ascending number, each as a header and then a value. Nested messages go in
 * length-prefixed sub-items opened and closed around a nested Write call, and stored unknown
 * fields are replayed last. Each Read method loops over field headers until the current message
 * ends, creates its target object only when needed, and hands nested messages to the matching Read
 * between StartSubItem and EndSubItem. Status and direction enums travel as fixed small numbers.
 */
using AppProtos;
using System;
using ProtoBuf;
using ProtoBuf.Meta;
		
public sealed partial class MySerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Merges fields into the given instance, or builds a new one when null is passed.
	/// ReadFieldHeader returns zero or less at the end of the current message or sub-item, which
	/// ends the loop. A scalar field that appears twice keeps the last value read.
	/// </summary>
	private static AppProtos.TaskGroup ReadTaskGroup(AppProtos.TaskGroup instance, ProtoBuf.ProtoReader source)
	{
		int key;
		while ((key = source.ReadFieldHeader()) > 0)
			switch (key)
			{
				case 1:
					// The object is created lazily and registered with the reader through
					// NoteObject before any value goes into it, so every case repeats this check;
					// a caller-supplied instance is reused as it is.
					if(instance == null) { instance = new AppProtos.TaskGroup(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
					uint x31 = source.ReadUInt32();
					instance.taskGroupId = x31;
					continue;
				case 2:
					if(instance == null) { instance = new AppProtos.TaskGroup(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
					uint x32 = source.ReadUInt32();
					instance.workingSceneId = x32;
					continue;
				case 3:
					if(instance == null) { instance = new AppProtos.TaskGroup(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
					string x33 = source.ReadString();
					// The null test keeps the existing uniqueId when the reader yields no string.
					if(x33 != null) instance.uniqueId = x33;
					continue;
				case 4:
					if(instance == null) { instance = new AppProtos.TaskGroup(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
					// The current displayType is passed to ReadDisplayType so a repeated field 4
					// merges into the same nested object. StartSubItem and EndSubItem confine that
					// call to the length-prefixed bytes of the nested message.
					AppProtos.DisplayType x34 = instance.displayType;
					ProtoBuf.SubItemToken st34 = ProtoBuf.ProtoReader.StartSubItem(source);
					AppProtos.DisplayType y34 = ReadDisplayType(x34, source);
					ProtoBuf.ProtoReader.EndSubItem(st34, source);
					if(y34 != null) instance.displayType = y34;
					continue;
				case 5:
					if(instance == null) { instance = new AppProtos.TaskGroup(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
					int x35 = source.ReadInt32();
					instance.displayTotal = x35;
					continue;
				default:
					if(instance == null) { instance = new AppProtos.TaskGroup(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
					// Unknown field numbers are copied into the instance's extension data so a
					// later write can emit them again. The break leaves only the switch, and the
					// while loop then reads the next header.
					source.AppendExtensionData(instance);
					break;
			}
		// Reached when the message had no fields at all, so an empty message still yields a
		// non-null object.
		if(instance == null) { instance = new AppProtos.TaskGroup(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		return instance;
	}

	/// <summary>
	/// Writes fields 1 to 3 in number order. List entries get one header each, so three ids produce
	/// three field-2 records rather than one packed block.
	/// </summary>
	private static void WriteTasksShowRequest(AppProtos.TasksShowRequest instance, ProtoBuf.ProtoWriter dest)
	{
		Type type = typeof (AppProtos.TasksShowRequest);
        // Only the exact type is accepted, because this method writes just the fields it knows and
        // a subclass would lose its extra data.
        if (type != instance.GetType()) TypeModel.ThrowUnexpectedSubtype(type, instance.GetType());
			AppProtos.PayloadSecurity x51 = instance.payloadSecurity;
			// A null payloadSecurity writes nothing, so the field is absent on the wire rather
			// than present and empty.
			if(x51 != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				// StartSubItem reserves the length prefix, and EndSubItem fills it in after
				// WritePayloadSecurity has written the nested fields; the two calls must pair on
				// the same token.
				ProtoBuf.SubItemToken st51 = ProtoWriter.StartSubItem(x51, dest);
				WritePayloadSecurity(x51, dest);
				ProtoWriter.EndSubItem(st51, dest);
			}
			System.Collections.Generic.List<int> x52 = instance.taskIds;
			// A null list and an empty list both produce no bytes, so a reader cannot tell them
			// apart.
			if(x52 != null)
				foreach(int x53 in x52)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
					ProtoWriter.WriteInt32(x53, dest);
				}
			System.Collections.Generic.List<string> x54 = instance.taskContexts;
			if(x54 != null)
				foreach(string x55 in x54)
				{
					ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
					ProtoWriter.WriteString(x55, dest);
				}
			// Unknown fields kept from an earlier read are appended after all known fields.
			ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Follows the same lazy-creation and merge loop as ReadTaskGroup, with repeated fields 2 and 3
	/// read as runs.
	/// </summary>
	private static AppProtos.TasksShowRequest ReadTasksShowRequest(AppProtos.TasksShowRequest instance, ProtoBuf.ProtoReader source)
	{
		int key;
		while ((key = source.ReadFieldHeader()) > 0)
			switch (key)
			{
				case 1:
					if(instance == null) { instance = new AppProtos.TasksShowRequest(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
					AppProtos.PayloadSecurity x61 = instance.payloadSecurity;
					ProtoBuf.SubItemToken st61 = ProtoBuf.ProtoReader.StartSubItem(source);
					AppProtos.PayloadSecurity y61 = ReadPayloadSecurity(x61, source);
					ProtoBuf.ProtoReader.EndSubItem(st61, source);
					if(y61 != null) instance.payloadSecurity = y61;
					continue;
				case 2:
					if(instance == null) { instance = new AppProtos.TasksShowRequest(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
					var x62 = instance.taskIds;
					int r62;
					if (x62 == null) x62 = new System.Collections.Generic.List<int>();
					// Repeated ints may arrive unpacked, as one varint per header, or packed, as
					// one length-delimited block of varints. The wire type of the current header
					// picks the branch, so either form is accepted.
					if (source.WireType != ProtoBuf.WireType.String)
					{
						r62 = source.FieldNumber;
						// TryReadFieldHeader consumes the next header only when it has the same
						// field number, so a run of adjacent field-2 entries is read in one pass.
						// Any other header is left for ReadFieldHeader in the outer loop.
						do x62.Add(source.ReadInt32()); while (source.TryReadFieldHeader(r62));
					}
					else
					{
						ProtoBuf.SubItemToken s62 = ProtoBuf.ProtoReader.StartSubItem(source);
						// Inside the packed block, HasSubValue reports whether more varints remain
						// before the block ends; for example, block bytes 05 0A yield 5 and then
						// 10.
						while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
						{
							x62.Add(source.ReadInt32());
						}
						ProtoBuf.ProtoReader.EndSubItem(s62, source);
					}
					continue;
				case 3:
					if(instance == null) { instance = new AppProtos.TasksShowRequest(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
					var x63 = instance.taskContexts;
					if (x63 == null) x63 = new System.Collections.Generic.List<string>();
					// r62 is in scope here because a local declared in one switch section belongs
					// to the whole switch block, and it is assigned before use. Strings are always
					// length-delimited, so this field has no packed branch.
					r62 = source.FieldNumber;
					do x63.Add(source.ReadString()); while (source.TryReadFieldHeader(r62));
					continue;
				default:
					if(instance == null) { instance = new AppProtos.TasksShowRequest(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
					source.AppendExtensionData(instance);
					break;
			}
		if(instance == null) { instance = new AppProtos.TasksShowRequest(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		return instance;
	}

	/// <summary>
	/// Writes the response's five fields in number order, skipping the status when it is sOk and
	/// writing each list element under its own header.
	/// </summary>
	private static void WriteTasksShowResponse(AppProtos.TasksShowResponse instance, ProtoBuf.ProtoWriter dest)
	{
		Type type = typeof (AppProtos.TasksShowResponse);
        if (type != instance.GetType()) TypeModel.ThrowUnexpectedSubtype(type, instance.GetType());
		AppProtos.PayloadSecurity x71 = instance.payloadSecurity;
		if(x71 != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoBuf.SubItemToken st71 = ProtoWriter.StartSubItem(x71, dest);
			WritePayloadSecurity(x71, dest);
			ProtoWriter.EndSubItem(st71, dest);
		}
		AppProtos.TasksShowResponse.Status x72 = instance.status;
		// sOk is treated as the default and produces no bytes, so only sNoNext and sNoPrior reach
		// the wire.
		if(x72 != AppProtos.TasksShowResponse.Status.sOk)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				// Enum members map to fixed wire numbers, for example sNoPrior to 3, whatever the
				// enum's underlying values are. Any value outside the three members throws instead
				// of writing a number.
				switch(x72)
				{
					case AppProtos.TasksShowResponse.Status.sOk: ProtoBuf.ProtoWriter.WriteInt32((int)1, dest); break;
					case AppProtos.TasksShowResponse.Status.sNoNext: ProtoBuf.ProtoWriter.WriteInt32((int)2, dest); break;
					case AppProtos.TasksShowResponse.Status.sNoPrior: ProtoBuf.ProtoWriter.WriteInt32((int)3, dest); break;
					default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, x72); break;
				}
		} 
		// rewardTypes and rewardQuantities are written as separate repeated fields 3 and 4, one
		// header per element.
		System.Collections.Generic.List<int> x73 = instance.rewardTypes;
		if(x73 != null)
			foreach(int x74 in x73)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
				ProtoWriter.WriteInt32(x74, dest);
			}
		System.Collections.Generic.List<int> x75 = instance.rewardQuantities;
		if(x75 != null)
			foreach(int x76 in x75)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
				ProtoWriter.WriteInt32(x76, dest);
			}
		System.Collections.Generic.List<string> x77 = instance.rewardTypeContexts;
		if(x77 != null)
			foreach(string x78 in x77)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				ProtoWriter.WriteString(x78, dest);
			}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads the response with the same lazy creation and merge loop; the three repeated fields
	/// accept runs of adjacent records.
	/// </summary>
	private static AppProtos.TasksShowResponse ReadTasksShowResponse(AppProtos.TasksShowResponse instance, ProtoBuf.ProtoReader source)
	{
		int key;
		// x80 is declared outside the loop and reassigned by every field-2 record, so when status
		// appears more than once the last one wins.
		AppProtos.TasksShowResponse.Status x80 = default(AppProtos.TasksShowResponse.Status);
		while ((key = source.ReadFieldHeader()) > 0)
			switch (key)
			{
				case 1:
					if(instance == null) { instance = new AppProtos.TasksShowResponse(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
					AppProtos.PayloadSecurity x81 = instance.payloadSecurity;
					ProtoBuf.SubItemToken st81 = ProtoBuf.ProtoReader.StartSubItem(source);
					AppProtos.PayloadSecurity y81 = ReadPayloadSecurity(x81, source);
					ProtoBuf.ProtoReader.EndSubItem(st81, source);
					if(y81 != null) instance.payloadSecurity = y81;
					continue;
				case 2:
					if(instance == null) { instance = new AppProtos.TasksShowResponse(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
					int x82 = source.ReadInt32();
						// Wire numbers 1 to 3 map back to sOk, sNoNext and sNoPrior. For example,
						// 2 becomes sNoNext, while 7 throws through ThrowEnumException and is
						// neither stored nor kept as extension data.
						switch (x82)
						{
							case 1: x80 = AppProtos.TasksShowResponse.Status.sOk; break;
							case 2: x80 = AppProtos.TasksShowResponse.Status.sNoNext; break;
							case 3: x80 = AppProtos.TasksShowResponse.Status.sNoPrior; break;
							default: source.ThrowEnumException(typeof(AppProtos.TasksShowResponse.Status), x82); break;
						}
					instance.status = x80;
					continue;
				case 3:
					if(instance == null) { instance = new AppProtos.TasksShowResponse(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
					var x83 = instance.rewardTypes;
					int r83;
					if (x83 == null) x83 = new System.Collections.Generic.List<int>();
					// Reward types and quantities each accept both packed and unpacked encodings,
					// decided by the wire type just as in the request reader.
					if (source.WireType != ProtoBuf.WireType.String)
					{
						r83 = source.FieldNumber;
						do x83.Add(source.ReadInt32()); while (source.TryReadFieldHeader(r83));
					}
					else
					{
						ProtoBuf.SubItemToken s83 = ProtoBuf.ProtoReader.StartSubItem(source);
						while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
						{
							x83.Add(source.ReadInt32());
						}
						ProtoBuf.ProtoReader.EndSubItem(s83, source);
					}
					continue;
				case 4:
					if(instance == null) { instance = new AppProtos.TasksShowResponse(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
					var x85 = instance.rewardQuantities;
					if (x85 == null) x85 = new System.Collections.Generic.List<int>();
					if (source.WireType != ProtoBuf.WireType.String)
					{
						r83 = source.FieldNumber;
						do x85.Add(source.ReadInt32()); while (source.TryReadFieldHeader(r83));
					}
					else
					{
						ProtoBuf.SubItemToken s85 = ProtoBuf.ProtoReader.StartSubItem(source);
						while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
						{
							x85.Add(source.ReadInt32());
						}
						ProtoBuf.ProtoReader.EndSubItem(s85, source);
					}
					continue;
				case 5:
					if(instance == null) { instance = new AppProtos.TasksShowResponse(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
					var x87 = instance.rewardTypeContexts;
					if (x87 == null) x87 = new System.Collections.Generic.List<string>();
					// r83 is reused across switch sections and is set from the current field
					// number before the run is read.
					r83 = source.FieldNumber;
					do x87.Add(source.ReadString()); while (source.TryReadFieldHeader(r83));
					continue;
				default:
					if(instance == null) { instance = new AppProtos.TasksShowResponse(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
					source.AppendExtensionData(instance);
					break;
			}
		if(instance == null) { instance = new AppProtos.TasksShowResponse(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		return instance;
	}

	/// <summary>
	/// Writes one status as field 1 with the same 1 to 3 numbering as the response writer. Unlike
	/// that writer, it does not skip sOk, so every valid value produces a header and a number.
	/// </summary>
	private static void WriteStatus(AppProtos.TasksShowResponse.Status value, ProtoBuf.ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			switch (value)
			{
				case AppProtos.TasksShowResponse.Status.sOk: ProtoBuf.ProtoWriter.WriteInt32((int)1, dest); break;
				case AppProtos.TasksShowResponse.Status.sNoNext: ProtoBuf.ProtoWriter.WriteInt32((int)2, dest); break;
				case AppProtos.TasksShowResponse.Status.sNoPrior: ProtoBuf.ProtoWriter.WriteInt32((int)3, dest); break;
				default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
			}
	}

	/// <summary>
	/// Reads one varint and maps 1, 2 and 3 back to the three statuses; any other number throws.
	/// </summary>
	private static AppProtos.TasksShowResponse.Status ReadStatus(AppProtos.TasksShowResponse.Status value, ProtoBuf.ProtoReader source)
	{
		AppProtos.TasksShowResponse.Status x = default(AppProtos.TasksShowResponse.Status);
		int raw = source.ReadInt32();
			switch (raw)
			{
				case 1: x = AppProtos.TasksShowResponse.Status.sOk; break;
				case 2: x = AppProtos.TasksShowResponse.Status.sNoNext; break;
				case 3: x = AppProtos.TasksShowResponse.Status.sNoPrior; break;
				default: source.ThrowEnumException(typeof(AppProtos.TasksShowResponse.Status), raw); break;
			}
		return x;
	}

	/// <summary>
	/// Each scalar is written only when it differs from its type's zero value, and each string only
	/// when it is neither null nor empty. A texture with every field at its default emits only its
	/// stored extension data.
	/// </summary>
	private static void WriteTexture(AppProtos.Texture instance, ProtoBuf.ProtoWriter dest)
	{
		Type type = typeof (AppProtos.Texture);
        if (type != instance.GetType()) TypeModel.ThrowUnexpectedSubtype(type, instance.GetType());
			int x98 = instance.id;
			if(x98 != default(int))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				// A negative id is sign-extended, so as a varint -1 takes ten bytes while 1 takes
				// one.
				ProtoWriter.WriteInt32(x98, dest);
			}
			float x99 = instance.offsetX;
			// The comparison with 0f skips both 0.0 and -0.0, while NaN compares unequal and is
			// written. Floats use the fixed four-byte encoding.
			if(((float)x99) != default(float))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
				ProtoWriter.WriteSingle(x99, dest);
			}
			float x101 = instance.offsetY;
			if(((float)x101) != default(float))
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
				ProtoWriter.WriteSingle(x101, dest);
			}
			string x103 = instance.slot;
			if(x103 != null && x103 != "")
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				ProtoWriter.WriteString(x103, dest);
			}
			string x104 = instance.imageUrl;
			if(x104 != null && x104 != "")
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				ProtoWriter.WriteString(x104, dest);
			}
			uint x105 = instance.version;
			if(x105 != default(uint))
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(x105, dest);
			}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Fields missing from the data leave the instance's values as they were. A default the writer
	/// skipped therefore reads back as whatever the instance already held.
	/// </summary>
	private static AppProtos.Texture ReadTexture(AppProtos.Texture instance, ProtoBuf.ProtoReader source)
	{
		int key;
		while ((key = source.ReadFieldHeader()) > 0)
			switch (key)
			{
				case 1:
					if(instance == null) { instance = new AppProtos.Texture(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
					int x111 = source.ReadInt32();
					instance.id = x111;
					continue;
				case 2:
					if(instance == null) { instance = new AppProtos.Texture(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
					float x112 = source.ReadSingle();
					instance.offsetX = x112;
					continue;
				case 3:
					if(instance == null) { instance = new AppProtos.Texture(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
					float x113 = source.ReadSingle();
					instance.offsetY = x113;
					continue;
				case 4:
					if(instance == null) { instance = new AppProtos.Texture(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
					string x114 = source.ReadString();
					if(x114 != null) instance.slot = x114;
					continue;
				case 5:
					if(instance == null) { instance = new AppProtos.Texture(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
					string x115 = source.ReadString();
					if(x115 != null) instance.imageUrl = x115;
					continue;
				case 6:
					if(instance == null) { instance = new AppProtos.Texture(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
					uint x116 = source.ReadUInt32();
					instance.version = x116;
					continue;
				default:
					if(instance == null) { instance = new AppProtos.Texture(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
					source.AppendExtensionData(instance);
					break;
			}
		if(instance == null) { instance = new AppProtos.Texture(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		return instance;
	}

	/// <summary>
	/// Writes the bundle's scalars as fields 1 to 3, with the same default skipping as
	/// WriteTexture. Each texture then becomes its own length-prefixed field-4 record built by
	/// WriteTexture.
	/// </summary>
	private static void WriteTextureBundle(AppProtos.TextureBundle instance, ProtoBuf.ProtoWriter dest)
	{
		Type type = typeof (AppProtos.TextureBundle);
        if (type != instance.GetType()) TypeModel.ThrowUnexpectedSubtype(type, instance.GetType());
			int x124 = instance.id;
			if(x124 != default(int))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteInt32(x124, dest);
			}
			string x127 = instance.imageUrl;
			if(x127 != null && x127 != "")
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(x127, dest);
			}
			uint x128 = instance.version;
			if(x128 != default(uint))
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
				ProtoWriter.WriteUInt32(x128, dest);
			}
			System.Collections.Generic.List<AppProtos.Texture> x130 = instance.textures;
			if(x130 != null)
				foreach(AppProtos.Texture x131 in x130)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
					ProtoBuf.SubItemToken st131 = ProtoWriter.StartSubItem(x131, dest);
					WriteTexture(x131, dest);
					ProtoWriter.EndSubItem(st131, dest);
				}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	private static AppProtos.TextureBundle ReadTextureBundle(AppProtos.TextureBundle instance, ProtoBuf.ProtoReader source)
	{
		int key;
		while ((key = source.ReadFieldHeader()) > 0)
			switch (key)
			{
				case 1:
					if(instance == null) { instance = new AppProtos.TextureBundle(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
					int x141 = source.ReadInt32();
					instance.id = x141;
					continue;
				case 2:
					if(instance == null) { instance = new AppProtos.TextureBundle(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
					string x143 = source.ReadString();
					if(x143 != null) instance.imageUrl = x143;
					continue;
				case 3:
					if(instance == null) { instance = new AppProtos.TextureBundle(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
					uint x144 = source.ReadUInt32();
					instance.version = x144;
					continue;
				case 4:
					if(instance == null) { instance = new AppProtos.TextureBundle(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
						var x146 = instance.textures;
						int r146;
						if (x146 == null) x146 = new System.Collections.Generic.List<AppProtos.Texture>();
						r146 = source.FieldNumber;
						// Each nested texture is read into a fresh object, because ReadTexture
						// receives null, and is added in wire order. Adjacent field-4 records are
						// taken in one pass through TryReadFieldHeader.
						do { var x147 = x146; ProtoBuf.SubItemToken st147 = ProtoBuf.ProtoReader.StartSubItem(source); var y = ReadTexture(null, source); ProtoBuf.ProtoReader.EndSubItem(st147, source); x147.Add(y);  }  while (source.TryReadFieldHeader(r146));
					continue;
				default:
					if(instance == null) { instance = new AppProtos.TextureBundle(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
					source.AppendExtensionData(instance);
					break;
			}
		if(instance == null) { instance = new AppProtos.TextureBundle(); ProtoBuf.ProtoReader.NoteObject(instance, source); }
		return instance;
	}

	/// <summary>
	/// Writes the arrow's ten fields in number order. Each is skipped at its default: zero, an
	/// empty or null string, false, SD_TOP, or a null list.
	/// </summary>
	private static void WriteTutorialArrow(AppProtos.TutorialArrow instance, ProtoBuf.ProtoWriter dest)
	{
		Type type = typeof (AppProtos.TutorialArrow);
        if (type != instance.GetType()) TypeModel.ThrowUnexpectedSubtype(type, instance.GetType());
			int x151 = instance.id;
			if(x151 != default(int))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
				ProtoWriter.WriteInt32(x151, dest);
			}
			string x153 = instance.name;
			if(x153 != null && x153 != "")
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(x153, dest);
			}
			string x155 = instance.targetName;
			if(x155 != null && x155 != "")
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				ProtoWriter.WriteString(x155, dest);
			}
			AppProtos.TutorialArrow.Direction x160 = instance.direction;
			// SD_TOP is the default and is omitted. SD_DOWN, SD_LEFT and SD_RIGHT are written as 2, 3 and 4, so
			// SD_LEFT becomes header field 4 followed by the varint 3.
			if(x160 != AppProtos.TutorialArrow.Direction.SD_TOP)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
				switch(x160)
				{
					case AppProtos.TutorialArrow.Direction.SD_TOP: ProtoBuf.ProtoWriter.WriteInt32((int)1, dest); break;
					case AppProtos.TutorialArrow.Direction.SD_DOWN: ProtoBuf.ProtoWriter.WriteInt32((int)2, dest); break;
					case AppProtos.TutorialArrow.Direction.SD_LEFT: ProtoBuf.ProtoWriter.WriteInt32((int)3, dest); break;
					case AppProtos.TutorialArrow.Direction.SD_RIGHT: ProtoBuf.ProtoWriter.WriteInt32((int)4, dest); break;
					default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, x160); break;
				}
			} 
			float x164 = instance.delayTime;
			if(((float)x164) != default(float))
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, dest);
				ProtoWriter.WriteSingle(x164, dest);
			}
			// Each requirement becomes its own length-prefixed field-6 record, produced by
			// WriteVarRequirements between the paired sub-item calls.
			System.Collections.Generic.List<AppProtos.VarRequirements> x168 = instance.varReqs;
			if(x168 != null)
				foreach(AppProtos.VarRequirements x169 in x168)
				{
					ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
					ProtoBuf.SubItemToken st169 = ProtoWriter.StartSubItem(x169, dest);
					WriteVarRequirements(x169, dest);
					ProtoWriter.EndSubItem(st169, dest);
				}
			int x171 = instance.locationId;
			if(x171 != default(int))
			{
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
				ProtoWriter.WriteInt32(x171, dest);
			}
			bool x172 = instance.blockInput;
			// True is written as the varint 1; false is the default and is omitted.
			if(((bool)x172) != default(bool))
			{
				ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
				ProtoWriter.WriteBoolean(x172, dest);
			}
			float x174 = instance.screenOffsetX;
			if(((float)x174) != default(float))
			{
				ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, dest);
				ProtoWriter.WriteSingle(x174, dest);
			}
			float x176 = instance.screenOffsetY;
			if(((float)x176) != default(float))
			{
				ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, dest);
				ProtoWriter.WriteSingle(x176, dest);
			}
		// Any unknown fields kept on the arrow follow all ten known fields.
		ProtoWriter.AppendExtensionData(instance, dest);
	}

}
