/*
 * Converts the app's message objects to and from the Protocol Buffers wire format, with one static
 * write and read method per message type and one pair per enum. Each writer first rejects
 * subclasses, then emits fields in ascending field-number order, and ends by appending any unknown
 * fields kept on the object. Each reader loops over field headers until the current message or
 * sub-message runs out, creates its object the first time it needs one, and registers that object
 * with the reader. Nested messages are written between a start and end sub-item call that share a
 * token, and are read the same way. Enum numbers outside the known members make both directions
 * throw instead of being passed through.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
public sealed partial class MySerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Writes each populated field of an InitResponse as a header followed by its value. Fields
	/// equal to their default are left out, so a reader sees them as absent and keeps whatever the
	/// target object already holds.
	/// </summary>
	private static void WriteInitResponse(AppProtos.InitResponse obj, ProtoBuf.ProtoWriter dest) {
		// Only the exact type is accepted, so a subclass instance throws here before any bytes are
		// written.
		if(obj.GetType()!=typeof(AppProtos.InitResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.InitResponse), obj.GetType());
		// The default that gets skipped is OK, whose number is 1, not zero. An OK status therefore
		// produces no bytes at all on the wire.
		AppProtos.InitResponse.Status tmp1 = obj.@status;
		switch(tmp1) {
		case AppProtos.InitResponse.Status.OK: // 1
			break; // default value, no-op
		default:
			// The header byte is (field << 3) | wire type, so (1 << 3) | 0 = 8. A status of
			// UNDER_MAINTENANCE goes out as the two bytes 08 03.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			switch(tmp1) {
			case AppProtos.InitResponse.Status.OK: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InitResponse.Status.OK, dest); break; // 1
			case AppProtos.InitResponse.Status.REQUIRE_APP_UPDATE: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InitResponse.Status.REQUIRE_APP_UPDATE, dest); break; // 2
			case AppProtos.InitResponse.Status.UNDER_MAINTENANCE: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InitResponse.Status.UNDER_MAINTENANCE, dest); break; // 3
			case AppProtos.InitResponse.Status.UNRECOGNIZED: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InitResponse.Status.UNRECOGNIZED, dest); break; // 4
			// An enum value outside the four named members throws, so a value cast from an
			// arbitrary int can't be sent.
			default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)tmp1); break;
			}
			break;
		}
		// Both null and the empty string skip field 2, so a reader can't tell one from the other.
		// The same rule holds for every string field below.
		string tmp2 = obj.@apiUrlOverride;
		if(tmp2!=null) {
			switch(tmp2) {
			case "": break; // default value, no-op
			default:
				// A string header uses wire type 2 (length-delimited), giving (2 << 3) | 2 = 18.
				// The length and the string's bytes follow it.
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString((string)tmp2, dest);
				break;
			}
		}
		string tmp3 = obj.@updateClientUrl;
		if(tmp3!=null) {
			switch(tmp3) {
			case "": break; // default value, no-op
			default:
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString((string)tmp3, dest);
				break;
			}
		}
		string tmp4 = obj.@staticDataUrl;
		if(tmp4!=null) {
			switch(tmp4) {
			case "": break; // default value, no-op
			default:
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString((string)tmp4, dest);
				break;
			}
		}
		string tmp5 = obj.@assetBaseUrl;
		if(tmp5!=null) {
			switch(tmp5) {
			case "": break; // default value, no-op
			default:
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString((string)tmp5, dest);
				break;
			}
		}
		string tmp6 = obj.@staticVersion;
		if(tmp6!=null) {
			switch(tmp6) {
			case "": break; // default value, no-op
			default:
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString((string)tmp6, dest);
				break;
			}
		}
		// Booleans are written only when true. False is the default and is left off the wire.
		bool tmp7 = obj.@lowMemory;
		if(tmp7) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean((bool)tmp7, dest);
		}
		bool tmp8 = obj.@lowCpu;
		if(tmp8) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean((bool)tmp8, dest);
		}
		// Zero is skipped. A negative value is still written as a varint, which takes ten bytes
		// because it is sign-extended to 64 bits.
		int tmp9 = obj.@extraMbSpaceRequiredForApp;
		if(tmp9 != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32((int)tmp9, dest);
		}
		// Like the 32-bit fields, this is a plain varint, so a zero time is omitted and any
		// negative value costs ten bytes.
		long tmp10 = obj.@serverTime;
		if(tmp10 != 0L) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt64((long)tmp10, dest);
		}
		string tmp11 = obj.@localeFile;
		if(tmp11!=null) {
			switch(tmp11) {
			case "": break; // default value, no-op
			default:
				ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString((string)tmp11, dest);
				break;
			}
		}
		int tmp12 = obj.@localeFileVersion;
		if(tmp12 != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32((int)tmp12, dest);
		}
		// A null asset writes nothing. A non-null one is written as a length-delimited sub-message
		// under field 13, whose header byte is (13 << 3) | 2 = 106.
		AppProtos.Asset tmp13 = obj.@assetLoadingScreen;
		if(tmp13!=null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, dest);
			// The token from StartSubItem must be passed to the matching EndSubItem, so the nested
			// bytes from WriteAsset are framed with their length. Any write that is left out
			// between the two calls breaks that framing.
			ProtoBuf.SubItemToken tmp14 = ProtoBuf.ProtoWriter.StartSubItem(tmp13, dest);
			WriteAsset((AppProtos.Asset)tmp13, dest);
			ProtoBuf.ProtoWriter.EndSubItem(tmp14, dest);
		}
		// The header number here is 14 even though this is the fifteenth value read from obj,
		// because numbering follows the field numbers and not the variable names.
		bool tmp15 = obj.@enablePacketZoom;
		if(tmp15) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteBoolean((bool)tmp15, dest);
		}
		string tmp16 = obj.@newsBaseUrl;
		if(tmp16!=null) {
			switch(tmp16) {
			case "": break; // default value, no-op
			default:
				ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString((string)tmp16, dest);
				break;
			}
		}
		// Field 16 is the first whose header doesn't fit in one byte: (16 << 3) | 2 = 130, which
		// is encoded as the varint bytes 82 01.
		string tmp17 = obj.@locationAssetS3Path;
		if(tmp17!=null) {
			switch(tmp17) {
			case "": break; // default value, no-op
			default:
				ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString((string)tmp17, dest);
				break;
			}
		}
		// Unknown fields kept from an earlier read are written after all the known ones, so an
		// unchanged object passes them on again.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Fills obj if one is passed in, or creates one otherwise. With an existing object, only the
	/// fields that appear in the input are overwritten, and all others keep their current values.
	/// </summary>
	private static AppProtos.InitResponse ReadInitResponse(AppProtos.InitResponse obj, ProtoBuf.ProtoReader source) {
		// A header value of zero means the end of the current message or sub-item, which ends the
		// loop.
		while(source.ReadFieldHeader() > 0) {
			switch(source.FieldNumber) {
			case 1:
				// Every branch repeats this lazy creation, so the object exists before its first
				// field is assigned. NoteObject registers it with the reader.
				if(obj==null) {ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InitResponse(), source);}
				AppProtos.InitResponse.Status tmp0 = default(AppProtos.InitResponse.Status);
				// The raw number is checked against the known members, so 1 to 4 map to a status
				// and anything else throws. A status number added on the sending side later would
				// therefore fail the whole read instead of being kept.
				int tmp0Raw = source.ReadInt32();
				switch(tmp0Raw) {
				case 1: tmp0 = AppProtos.InitResponse.Status.OK; break;
				case 2: tmp0 = AppProtos.InitResponse.Status.REQUIRE_APP_UPDATE; break;
				case 3: tmp0 = AppProtos.InitResponse.Status.UNDER_MAINTENANCE; break;
				case 4: tmp0 = AppProtos.InitResponse.Status.UNRECOGNIZED; break;
				default: source.ThrowEnumException(typeof(AppProtos.InitResponse.Status), tmp0Raw); break;
				}
				obj.@status = tmp0;
				break;
			case 2:
				if(obj==null) {ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InitResponse(), source);}
				string tmp1; tmp1 = source.ReadString();
				// Only a non-null result replaces the current value, so an existing string on a
				// merged object isn't cleared by this step.
				if(tmp1 != null) { obj.@apiUrlOverride = tmp1; }
				break;
			case 3:
				if(obj==null) {ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InitResponse(), source);}
				string tmp2; tmp2 = source.ReadString();
				if(tmp2 != null) { obj.@updateClientUrl = tmp2; }
				break;
			case 4:
				if(obj==null) {ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InitResponse(), source);}
				string tmp3; tmp3 = source.ReadString();
				if(tmp3 != null) { obj.@staticDataUrl = tmp3; }
				break;
			case 5:
				if(obj==null) {ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InitResponse(), source);}
				string tmp4; tmp4 = source.ReadString();
				if(tmp4 != null) { obj.@assetBaseUrl = tmp4; }
				break;
			case 6:
				if(obj==null) {ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InitResponse(), source);}
				string tmp5; tmp5 = source.ReadString();
				if(tmp5 != null) { obj.@staticVersion = tmp5; }
				break;
			case 7:
				if(obj==null) {ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InitResponse(), source);}
				bool tmp6; tmp6 = source.ReadBoolean();
				// If a field number appears more than once, each occurrence overwrites the last,
				// so the final value in the input wins.
				obj.@lowMemory = tmp6;;
				break;
			case 8:
				if(obj==null) {ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InitResponse(), source);}
				bool tmp7; tmp7 = source.ReadBoolean();
				obj.@lowCpu = tmp7;;
				break;
			case 9:
				if(obj==null) {ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InitResponse(), source);}
				int tmp8; tmp8 = source.ReadInt32();
				obj.@extraMbSpaceRequiredForApp = tmp8;;
				break;
			case 10:
				if(obj==null) {ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InitResponse(), source);}
				long tmp9; tmp9 = source.ReadInt64();
				obj.@serverTime = tmp9;;
				break;
			case 11:
				if(obj==null) {ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InitResponse(), source);}
				string tmp10; tmp10 = source.ReadString();
				if(tmp10 != null) { obj.@localeFile = tmp10; }
				break;
			case 12:
				if(obj==null) {ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InitResponse(), source);}
				int tmp11; tmp11 = source.ReadInt32();
				obj.@localeFileVersion = tmp11;;
				break;
			case 13: {
				if(obj==null) {ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InitResponse(), source);}
				// The current asset is passed into ReadAsset, so a second field 13, or a read into
				// an existing object, merges into that asset instead of replacing it.
				AppProtos.Asset tmp12 = obj.@assetLoadingScreen;
				// The token limits ReadAsset to the nested message's bytes, and EndSubItem must be
				// called with it before outer fields can be read again.
				var tmp13_token = ProtoBuf.ProtoReader.StartSubItem(source);
				var tmp13 = ReadAsset(tmp12, source);
				ProtoBuf.ProtoReader.EndSubItem(tmp13_token, source);
				// The asset is replaced only when ReadAsset returns an object, so a null result
				// leaves the previous asset in place.
				if(tmp13!=null) {obj.@assetLoadingScreen = tmp13;}
			}	break;
			case 14:
				if(obj==null) {ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InitResponse(), source);}
				bool tmp14; tmp14 = source.ReadBoolean();
				obj.@enablePacketZoom = tmp14;;
				break;
			case 15:
				if(obj==null) {ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InitResponse(), source);}
				string tmp15; tmp15 = source.ReadString();
				if(tmp15 != null) { obj.@newsBaseUrl = tmp15; }
				break;
			case 16:
				if(obj==null) {ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InitResponse(), source);}
				string tmp16; tmp16 = source.ReadString();
				if(tmp16 != null) { obj.@locationAssetS3Path = tmp16; }
				break;
			default:
				if(obj==null) {ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InitResponse(), source);}
				// Field numbers outside 1 to 16 are stored on the object as extension data and are
				// written back later by AppendExtensionData.
				source.AppendExtensionData(obj);
				break;
			}
		}
		// Empty input never enters the loop, so this line still returns a fresh object instead of
		// null.
		if(obj==null) {ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InitResponse(), source);}
		return obj;
	}
	/// <summary>
	/// Unlike the status branch inside WriteInitResponse, this writes field 1 every time, including
	/// when the value is OK. Nothing is skipped as a default here.
	/// </summary>
	private static void WriteStatus(AppProtos.InitResponse.Status val, ProtoBuf.ProtoWriter dest) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		switch(val)
		{
		case AppProtos.InitResponse.Status.OK: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InitResponse.Status.OK, dest); break; // 1
		case AppProtos.InitResponse.Status.REQUIRE_APP_UPDATE: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InitResponse.Status.REQUIRE_APP_UPDATE, dest); break; // 2
		case AppProtos.InitResponse.Status.UNDER_MAINTENANCE: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InitResponse.Status.UNDER_MAINTENANCE, dest); break; // 3
		case AppProtos.InitResponse.Status.UNRECOGNIZED: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InitResponse.Status.UNRECOGNIZED, dest); break; // 4
		default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)val); break;
		}
	}
	/// <summary>
	/// The val argument isn't read. Only the bare value is read, because the caller has already
	/// consumed the field header, and unknown numbers throw just as they do in ReadInitResponse.
	/// </summary>
	private static AppProtos.InitResponse.Status ReadStatus(AppProtos.InitResponse.Status val, ProtoBuf.ProtoReader source) {
		AppProtos.InitResponse.Status result = default(AppProtos.InitResponse.Status);
		int raw = source.ReadInt32();
		switch(raw)
		{
		case 1: result = AppProtos.InitResponse.Status.OK; break;
		case 2: result = AppProtos.InitResponse.Status.REQUIRE_APP_UPDATE; break;
		case 3: result = AppProtos.InitResponse.Status.UNDER_MAINTENANCE; break;
		case 4: result = AppProtos.InitResponse.Status.UNRECOGNIZED; break;
		default: source.ThrowEnumException(typeof(AppProtos.InitResponse.Status), raw); break;
		}
		return result;
	}
	/// <summary>
	/// Writes an id, a type and a display name. The same subclass check, default skipping and
	/// extension-data handling apply as in WriteInitResponse.
	/// </summary>
	private static void WriteInspirationTopic(AppProtos.InspirationTopic obj, ProtoBuf.ProtoWriter dest) {
		if(obj.GetType()!=typeof(AppProtos.InspirationTopic)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.InspirationTopic), obj.GetType());
		uint tmp1 = obj.@id;
		// An id of zero is left off, so a reader can't tell a zero id from a missing one.
		if(tmp1 != 0U) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32((uint)tmp1, dest);
		}
		AppProtos.InspirationTypeEnum tmp2 = obj.@inspirationType;
		switch(tmp2) {
		// As with the status enum, the member treated as the default is None, whose
		// number is 1. Only the types 2 to 8 produce field 2.
		case AppProtos.InspirationTypeEnum.None: // 1
			break; // default value, no-op
		default:
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			switch(tmp2) {
			case AppProtos.InspirationTypeEnum.None: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InspirationTypeEnum.None, dest); break; // 1
			case AppProtos.InspirationTypeEnum.Love: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InspirationTypeEnum.Love, dest); break; // 2
			case AppProtos.InspirationTypeEnum.Adventure: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InspirationTypeEnum.Adventure, dest); break; // 3
			case AppProtos.InspirationTypeEnum.Rage: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InspirationTypeEnum.Rage, dest); break; // 4
			case AppProtos.InspirationTypeEnum.Power: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InspirationTypeEnum.Power, dest); break; // 5
			case AppProtos.InspirationTypeEnum.Beauty: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InspirationTypeEnum.Beauty, dest); break; // 6
			case AppProtos.InspirationTypeEnum.Magic: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InspirationTypeEnum.Magic, dest); break; // 7
			case AppProtos.InspirationTypeEnum.Fun: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InspirationTypeEnum.Fun, dest); break; // 8
			// Numbers outside 1 to 8 throw instead of being written.
			default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)tmp2); break;
			}
			break;
		}
		string tmp3 = obj.@displayName;
		if(tmp3!=null) {
			switch(tmp3) {
			case "": break; // default value, no-op
			default:
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString((string)tmp3, dest);
				break;
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Has the same shape as ReadInitResponse: the object is created lazily, later duplicates win,
	/// and unknown fields are kept. An empty input still returns a new topic.
	/// </summary>
	private static AppProtos.InspirationTopic ReadInspirationTopic(AppProtos.InspirationTopic obj, ProtoBuf.ProtoReader source) {
		while(source.ReadFieldHeader() > 0) {
			switch(source.FieldNumber) {
			case 1:
				if(obj==null) {ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InspirationTopic(), source);}
				uint tmp0; tmp0 = source.ReadUInt32();
				obj.@id = tmp0;;
				break;
			case 2:
				if(obj==null) {ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InspirationTopic(), source);}
				AppProtos.InspirationTypeEnum tmp1 = default(AppProtos.InspirationTypeEnum);
				int tmp1Raw = source.ReadInt32();
				// The raw numbers 1 to 8 map one-to-one onto the enum, and any other number aborts
				// the read.
				switch(tmp1Raw) {
				case 1: tmp1 = AppProtos.InspirationTypeEnum.None; break;
				case 2: tmp1 = AppProtos.InspirationTypeEnum.Love; break;
				case 3: tmp1 = AppProtos.InspirationTypeEnum.Adventure; break;
				case 4: tmp1 = AppProtos.InspirationTypeEnum.Rage; break;
				case 5: tmp1 = AppProtos.InspirationTypeEnum.Power; break;
				case 6: tmp1 = AppProtos.InspirationTypeEnum.Beauty; break;
				case 7: tmp1 = AppProtos.InspirationTypeEnum.Magic; break;
				case 8: tmp1 = AppProtos.InspirationTypeEnum.Fun; break;
				default: source.ThrowEnumException(typeof(AppProtos.InspirationTypeEnum), tmp1Raw); break;
				}
				obj.@inspirationType = tmp1;
				break;
			case 3:
				if(obj==null) {ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InspirationTopic(), source);}
				string tmp2; tmp2 = source.ReadString();
				// The display name is assigned only when the read returns non-null, so a merged
				// object keeps its earlier name otherwise.
				if(tmp2 != null) { obj.@displayName = tmp2; }
				break;
			default:
				if(obj==null) {ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InspirationTopic(), source);}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if(obj==null) {ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InspirationTopic(), source);}
		return obj;
	}
	/// <summary>
	/// Writes up to four fields. The enum is field 1 here, not field 2 as in InspirationTopic, so
	/// the two messages don't share a wire layout even though they use the same enum.
	/// </summary>
	private static void WriteInspirationType(AppProtos.InspirationType obj, ProtoBuf.ProtoWriter dest) {
		if(obj.GetType()!=typeof(AppProtos.InspirationType)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.InspirationType), obj.GetType());
		AppProtos.InspirationTypeEnum tmp1 = obj.@type;
		switch(tmp1) {
		case AppProtos.InspirationTypeEnum.None: // 1
			break; // default value, no-op
		default:
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			switch(tmp1) {
			case AppProtos.InspirationTypeEnum.None: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InspirationTypeEnum.None, dest); break; // 1
			case AppProtos.InspirationTypeEnum.Love: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InspirationTypeEnum.Love, dest); break; // 2
			case AppProtos.InspirationTypeEnum.Adventure: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InspirationTypeEnum.Adventure, dest); break; // 3
			case AppProtos.InspirationTypeEnum.Rage: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InspirationTypeEnum.Rage, dest); break; // 4
			case AppProtos.InspirationTypeEnum.Power: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InspirationTypeEnum.Power, dest); break; // 5
			case AppProtos.InspirationTypeEnum.Beauty: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InspirationTypeEnum.Beauty, dest); break; // 6
			case AppProtos.InspirationTypeEnum.Magic: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InspirationTypeEnum.Magic, dest); break; // 7
			case AppProtos.InspirationTypeEnum.Fun: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InspirationTypeEnum.Fun, dest); break; // 8
			default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)tmp1); break;
			}
			break;
		}
		// Null and empty strings are both skipped, for name and iconAsset alike.
		string tmp2 = obj.@name;
		if(tmp2!=null) {
			switch(tmp2) {
			case "": break; // default value, no-op
			default:
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString((string)tmp2, dest);
				break;
			}
		}
		string tmp3 = obj.@iconAsset;
		if(tmp3!=null) {
			switch(tmp3) {
			case "": break; // default value, no-op
			default:
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString((string)tmp3, dest);
				break;
			}
		}
		// A zero value is omitted. An unsigned value is written as an unsigned varint of up to
		// five bytes, so a value with its top bit set costs five bytes, not ten.
		uint tmp4 = obj.@colorARGB;
		if(tmp4 != 0U) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32((uint)tmp4, dest);
		}
		// Stored unknown fields go last, after field 4.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads the four known fields. Any other field number is kept as extension data, and an empty
	/// input still returns a new object.
	/// </summary>
	private static AppProtos.InspirationType ReadInspirationType(AppProtos.InspirationType obj, ProtoBuf.ProtoReader source) {
		while(source.ReadFieldHeader() > 0) {
			switch(source.FieldNumber) {
			case 1:
				if(obj==null) {ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InspirationType(), source);}
				AppProtos.InspirationTypeEnum tmp0 = default(AppProtos.InspirationTypeEnum);
				int tmp0Raw = source.ReadInt32();
				switch(tmp0Raw) {
				case 1: tmp0 = AppProtos.InspirationTypeEnum.None; break;
				case 2: tmp0 = AppProtos.InspirationTypeEnum.Love; break;
				case 3: tmp0 = AppProtos.InspirationTypeEnum.Adventure; break;
				case 4: tmp0 = AppProtos.InspirationTypeEnum.Rage; break;
				case 5: tmp0 = AppProtos.InspirationTypeEnum.Power; break;
				case 6: tmp0 = AppProtos.InspirationTypeEnum.Beauty; break;
				case 7: tmp0 = AppProtos.InspirationTypeEnum.Magic; break;
				case 8: tmp0 = AppProtos.InspirationTypeEnum.Fun; break;
				default: source.ThrowEnumException(typeof(AppProtos.InspirationTypeEnum), tmp0Raw); break;
				}
				obj.@type = tmp0;
				break;
			case 2:
				if(obj==null) {ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InspirationType(), source);}
				string tmp1; tmp1 = source.ReadString();
				if(tmp1 != null) { obj.@name = tmp1; }
				break;
			case 3:
				if(obj==null) {ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InspirationType(), source);}
				string tmp2; tmp2 = source.ReadString();
				if(tmp2 != null) { obj.@iconAsset = tmp2; }
				break;
			case 4:
				if(obj==null) {ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InspirationType(), source);}
				// This is read as unsigned, matching the writer, so a value with its top bit set
				// round-trips without turning negative.
				uint tmp3; tmp3 = source.ReadUInt32();
				obj.@colorARGB = tmp3;;
				break;
			default:
				if(obj==null) {ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InspirationType(), source);}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if(obj==null) {ProtoBuf.ProtoReader.NoteObject(obj = new AppProtos.InspirationType(), source);}
		return obj;
	}
	/// <summary>
	/// Writes field 1 every time, including for None, because no default check is
	/// made here.
	/// </summary>
	private static void WriteInspirationTypeEnum(AppProtos.InspirationTypeEnum val, ProtoBuf.ProtoWriter dest) {
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		switch(val)
		{
		case AppProtos.InspirationTypeEnum.None: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InspirationTypeEnum.None, dest); break; // 1
		case AppProtos.InspirationTypeEnum.Love: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InspirationTypeEnum.Love, dest); break; // 2
		case AppProtos.InspirationTypeEnum.Adventure: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InspirationTypeEnum.Adventure, dest); break; // 3
		case AppProtos.InspirationTypeEnum.Rage: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InspirationTypeEnum.Rage, dest); break; // 4
		case AppProtos.InspirationTypeEnum.Power: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InspirationTypeEnum.Power, dest); break; // 5
		case AppProtos.InspirationTypeEnum.Beauty: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InspirationTypeEnum.Beauty, dest); break; // 6
		case AppProtos.InspirationTypeEnum.Magic: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InspirationTypeEnum.Magic, dest); break; // 7
		case AppProtos.InspirationTypeEnum.Fun: ProtoBuf.ProtoWriter.WriteInt32((int)AppProtos.InspirationTypeEnum.Fun, dest); break; // 8
		default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)val); break;
		}
	}
	/// <summary>
	/// The val argument is ignored, and the result comes only from the raw number just read.
	/// Unknown numbers throw.
	/// </summary>
	private static AppProtos.InspirationTypeEnum ReadInspirationTypeEnum(AppProtos.InspirationTypeEnum val, ProtoBuf.ProtoReader source) {
		AppProtos.InspirationTypeEnum result = default(AppProtos.InspirationTypeEnum);
		int raw = source.ReadInt32();
		switch(raw)
		{
		case 1: result = AppProtos.InspirationTypeEnum.None; break;
		case 2: result = AppProtos.InspirationTypeEnum.Love; break;
		case 3: result = AppProtos.InspirationTypeEnum.Adventure; break;
		case 4: result = AppProtos.InspirationTypeEnum.Rage; break;
		case 5: result = AppProtos.InspirationTypeEnum.Power; break;
		case 6: result = AppProtos.InspirationTypeEnum.Beauty; break;
		case 7: result = AppProtos.InspirationTypeEnum.Magic; break;
		case 8: result = AppProtos.InspirationTypeEnum.Fun; break;
		default: source.ThrowEnumException(typeof(AppProtos.InspirationTypeEnum), raw); break;
		}
		return result;
	}
	/// <summary>
	/// Writes a category id and a list of item ids. The subclass check and extension-data handling
	/// are the same as in the other writers.
	/// </summary>
	private static void WriteInventoryCategory(AppProtos.InventoryCategory obj, ProtoBuf.ProtoWriter dest) {
		if(obj.GetType()!=typeof(AppProtos.InventoryCategory)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.InventoryCategory), obj.GetType());
		int tmp1 = obj.@categoryId;
		// A category id of zero is omitted, like the other integer fields.
		if(tmp1 != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32((int)tmp1, dest);
		}
		// A null list and an empty list both write nothing.
		List<int> tmp2 = obj.@itemRefIds;
		if(tmp2!=null) {
			var tmp3 = tmp2.GetEnumerator();
			while (tmp3.MoveNext()) {
				int tmp4 = tmp3.Current;
				// Each element gets its own header instead of one packed block. The list [5, 7] is
				// written as 10 05 10 07, because (2 << 3) | 0 = 16 = 0x10. A zero element is
				// still written, since no default check is made per element.
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32((int)tmp4, dest);
			}
		}
		// Unknown fields are appended after the last list element.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
