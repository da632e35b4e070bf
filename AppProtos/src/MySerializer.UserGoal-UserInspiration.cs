/*
 * Hand-written protobuf-net serializers for four message types: a goal's progress counters, a
 * request to change a character's name and looks, the server's status-and-balance reply, and
 * inspiration points for one activity. Each Write method emits only non-default fields, each with
 * a field header, and finishes by re-emitting any unknown fields kept as extension data. Each Read
 * method loops over field headers, fills an existing or newly created object, and stores
 * unrecognised fields as extension data so a later write keeps them. Nested messages and list
 * items go through the shared PayloadSecurity and EquippedBodyItem readers and writers, bracketed
 * by sub-item tokens.
 */
using AppProtos;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class MySerializer : TypeModel
{
	/// <summary>
	/// Writes goalId, numTimesCompleted and numTimesRequiredByQuest as varint fields 1, 2 and 3,
	/// omitting any that are zero. For example, goalId 7, completed 0 and required 3 produce only
	/// fields 1 and 3, and a reader leaves the completed count at whatever its object already
	/// holds.
	/// </summary>
	private static void WriteUserGoal(UserGoal obj, ProtoWriter dest)
	{
		// Requires the exact type, so any subclass is refused, because only UserGoal's own fields
		// are written here.
		if (((global::System.Object)(obj)).GetType() != typeof(UserGoal)) TypeModel.ThrowUnexpectedSubtype(typeof(UserGoal), ((global::System.Object)(obj)).GetType());
		int num = obj.goalId;
		if(num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		num = obj.numTimesCompleted;
		if(num != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		num = obj.numTimesRequiredByQuest;
		if(num != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		// Fields that an earlier read stored under unknown numbers are written back after the
		// known ones, so a decode-then-encode round trip keeps them.
		ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads headers until ReadFieldHeader returns 0 at the end of the message or sub-item. The
	/// object is created on the first field if the caller passed null, and NoteObject registers it
	/// with the reader.
	/// </summary>
	private static UserGoal ReadUserGoal(UserGoal obj, ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		switch(num)
		{
			case 1:
				if(obj == null) { UserGoal newobj = new UserGoal(); ProtoReader.NoteObject(newobj, source); obj = newobj; }
				num = source.ReadInt32();
				obj.goalId = num;
				break;
			case 2:
				if(obj == null) { UserGoal newobj = new UserGoal(); ProtoReader.NoteObject(newobj, source); obj = newobj; }
				num = source.ReadInt32();
				obj.numTimesCompleted = num;
				break;
			case 3:
				if(obj == null) { UserGoal newobj = new UserGoal(); ProtoReader.NoteObject(newobj, source); obj = newobj; }
				num = source.ReadInt32();
				obj.numTimesRequiredByQuest = num;
				break;
			// Unknown field numbers are kept as extension data rather than dropped, so
			// WriteUserGoal can emit them again.
			default:
				if(obj == null) { UserGoal newobj = new UserGoal(); ProtoReader.NoteObject(newobj, source); obj = newobj; }
				source.AppendExtensionData((IExtensible)obj);
				break;
		}
		// Input with no fields still yields a new object, so this method never returns null.
		if(obj == null) { UserGoal newobj = new UserGoal(); ProtoReader.NoteObject(newobj, source); obj = newobj; }
		return obj;
	}
	/// <summary>
	/// Writes the nested security payload as field 1, the username as field 2, then gender, the
	/// equipped items and the five colour values as fields 3 to 9. Zero ints, a null username and a
	/// null payload are left out.
	/// </summary>
	private static void WriteUserIdentityUpdateRequest(UserIdentityUpdateRequest obj, ProtoWriter dest)
	{
		if (((global::System.Object)(obj)).GetType() != typeof(UserIdentityUpdateRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(UserIdentityUpdateRequest), ((global::System.Object)(obj)).GetType());
		PayloadSecurity subObj = obj.payloadSecurity;
		if(subObj != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			// The nested message is length-prefixed, so StartSubItem and EndSubItem must be paired
			// with the same token around the inner write.
			SubItemToken token = ProtoWriter.StartSubItem((object)subObj, dest);
			WritePayloadSecurity(subObj, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		string subObj0 = obj.username;
		// Null and empty names are both omitted, so a reader cannot tell one from the other.
		if(subObj0 != null && subObj0 != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(subObj0, dest);
		}
		int num = obj.gender;
		if(num != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		// Each item gets its own field-4 header and length prefix. For example, two items give two
		// separate tag-4 records, and an empty list writes nothing, the same as a null list.
		List<EquippedBodyItem> subObj1 = obj.equippedBodyItems;
		if (subObj1 != null)
		{
			List<EquippedBodyItem> list = subObj1;
			{
				foreach(EquippedBodyItem subItem in list)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
					SubItemToken token = ProtoWriter.StartSubItem((object)subItem, dest);
					WriteEquippedBodyItem(subItem, dest); 
					ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		num = obj.hairColor;
		if(num != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		num = obj.skinColor;
		if(num != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		num = obj.eyeColor;
		if(num != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		num = obj.lipColor;
		if(num != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		num = obj.eyeShadowColor;
		if(num != 0)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
	}
	/// <summary>
	/// Inverse of WriteUserIdentityUpdateRequest. Fields may arrive in any order, and a repeated
	/// scalar field overwrites the previous value.
	/// </summary>
	private static UserIdentityUpdateRequest ReadUserIdentityUpdateRequest(UserIdentityUpdateRequest obj, ProtoReader source)
	{
		int num;
		while((num = source.ReadFieldHeader()) > 0)
		switch(num)
		{
			case 1:
				if(obj == null) { UserIdentityUpdateRequest newobj = new UserIdentityUpdateRequest(); ProtoReader.NoteObject(newobj, source); obj = newobj; }
				{
					// The existing payload is passed in so that incoming fields merge into it. The
					// property is replaced only when the reader returns a non-null result.
					PayloadSecurity subObj = obj.payloadSecurity;
					SubItemToken token = ProtoReader.StartSubItem(source);
					PayloadSecurity item = ReadPayloadSecurity(subObj, source);
					ProtoReader.EndSubItem(token, source);
if (item != null) obj.payloadSecurity = item;}
				break;
			case 2:
				if(obj == null) { UserIdentityUpdateRequest newobj = new UserIdentityUpdateRequest(); ProtoReader.NoteObject(newobj, source); obj = newobj; }
				{
					string item = source.ReadString();
// A null string from the reader leaves the current username unchanged.
if (item != null) obj.username = item;}
				break;
			case 3:
				if(obj == null) { UserIdentityUpdateRequest newobj = new UserIdentityUpdateRequest(); ProtoReader.NoteObject(newobj, source); obj = newobj; }
				num = source.ReadInt32();
				obj.gender = num;
				break;
			case 4:
				if(obj == null) { UserIdentityUpdateRequest newobj = new UserIdentityUpdateRequest(); ProtoReader.NoteObject(newobj, source); obj = newobj; }
				{
		        // num2 keeps the current field number (4). TryReadFieldHeader moves on only when
		        // the next header carries that same number, so a run of consecutive items is read
		        // in one pass. A later, separate tag-4 record enters this case again.
		        List<EquippedBodyItem> subObj = obj.equippedBodyItems;
					if (subObj == null) subObj = new List<EquippedBodyItem>();
					int num2 = source.FieldNumber;
		
				do
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					// Each item is decoded into a fresh object (null is passed), so items never
					// share an instance.
					EquippedBodyItem item = ReadEquippedBodyItem(null, source);
					ProtoReader.EndSubItem(token, source);
		 subObj.Add(item);
		        } while (source.TryReadFieldHeader(num2));
				}
				break;
			case 5:
				if(obj == null) { UserIdentityUpdateRequest newobj = new UserIdentityUpdateRequest(); ProtoReader.NoteObject(newobj, source); obj = newobj; }
				num = source.ReadInt32();
				obj.hairColor = num;
				break;
			case 6:
				if(obj == null) { UserIdentityUpdateRequest newobj = new UserIdentityUpdateRequest(); ProtoReader.NoteObject(newobj, source); obj = newobj; }
				num = source.ReadInt32();
				obj.skinColor = num;
				break;
			case 7:
				if(obj == null) { UserIdentityUpdateRequest newobj = new UserIdentityUpdateRequest(); ProtoReader.NoteObject(newobj, source); obj = newobj; }
				num = source.ReadInt32();
				obj.eyeColor = num;
				break;
			case 8:
				if(obj == null) { UserIdentityUpdateRequest newobj = new UserIdentityUpdateRequest(); ProtoReader.NoteObject(newobj, source); obj = newobj; }
				num = source.ReadInt32();
				obj.lipColor = num;
				break;
			case 9:
				if(obj == null) { UserIdentityUpdateRequest newobj = new UserIdentityUpdateRequest(); ProtoReader.NoteObject(newobj, source); obj = newobj; }
				num = source.ReadInt32();
				obj.eyeShadowColor = num;
				break;
			default:
				if(obj == null) { UserIdentityUpdateRequest newobj = new UserIdentityUpdateRequest(); ProtoReader.NoteObject(newobj, source); obj = newobj; }
				source.AppendExtensionData((IExtensible)obj);
				break;
		}
		if(obj == null) { UserIdentityUpdateRequest newobj = new UserIdentityUpdateRequest(); ProtoReader.NoteObject(newobj, source); obj = newobj; }
		return obj;
	}
	/// <summary>
	/// Writes the security payload as field 1, the status as varint field 2 and the balance as
	/// varint field 3, skipping defaults.
	/// </summary>
	private static void WriteUserIdentityUpdateResponse(UserIdentityUpdateResponse obj, ProtoWriter dest)
	{
		if (((global::System.Object)(obj)).GetType() != typeof(UserIdentityUpdateResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(UserIdentityUpdateResponse), ((global::System.Object)(obj)).GetType());
		PayloadSecurity subObj = obj.payloadSecurity;
		if (subObj != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem((object)subObj, dest);
			WritePayloadSecurity(subObj, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		UserIdentityUpdateResponse.Status num = obj.status;
		// A status equal to the enum's default is not written. The switch sends the values 0 to 9
		// as the same integers, and any other value throws rather than sending an undefined
		// number.
		if(num != default(UserIdentityUpdateResponse.Status))
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			switch(num)
			{
				case (UserIdentityUpdateResponse.Status)0:
					ProtoWriter.WriteInt32(0, dest);
					break;
				case (UserIdentityUpdateResponse.Status)1:
					ProtoWriter.WriteInt32(1, dest);
					break;
				case (UserIdentityUpdateResponse.Status)2:
					ProtoWriter.WriteInt32(2, dest);
					break;
				case (UserIdentityUpdateResponse.Status)3:
					ProtoWriter.WriteInt32(3, dest);
					break;
				case (UserIdentityUpdateResponse.Status)4:
					ProtoWriter.WriteInt32(4, dest);
					break;
				case (UserIdentityUpdateResponse.Status)5:
					ProtoWriter.WriteInt32(5, dest);
					break;
				case (UserIdentityUpdateResponse.Status)6:
					ProtoWriter.WriteInt32(6, dest);
					break;
				case (UserIdentityUpdateResponse.Status)7:
					ProtoWriter.WriteInt32(7, dest);
					break;
				case (UserIdentityUpdateResponse.Status)8:
					ProtoWriter.WriteInt32(8, dest);
					break;
				case (UserIdentityUpdateResponse.Status)9:
					ProtoWriter.WriteInt32(9, dest);
					break;
				default:
					ProtoWriter.ThrowEnumException(dest, num);
					break;
			}
		}
		// The balance is a 64-bit varint, and zero is omitted.
		long num2 = obj.balanceHardCurrency;
		if(num2 != 0L)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt64(num2, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
	}
	/// <summary>
	/// num is declared outside the loop and is only assigned from recognised wire values, so every
	/// status stored comes from the 0 to 9 table.
	/// </summary>
	private static UserIdentityUpdateResponse ReadUserIdentityUpdateResponse(UserIdentityUpdateResponse obj, ProtoReader source)
	{
		UserIdentityUpdateResponse.Status num = default(UserIdentityUpdateResponse.Status);
		int num2;
		while((num2 = source.ReadFieldHeader()) > 0)
		switch(num2)
		{
			case 1:
				if(obj == null) { UserIdentityUpdateResponse newobj = new UserIdentityUpdateResponse(); ProtoReader.NoteObject(newobj, source); obj = newobj; }
				{
					PayloadSecurity subObj = obj.payloadSecurity;
					SubItemToken token = ProtoReader.StartSubItem(source);
					PayloadSecurity item = ReadPayloadSecurity(subObj, source);
					ProtoReader.EndSubItem(token, source);
if (item != null) obj.payloadSecurity = item;}
				break;
			case 2:
				if(obj == null) { UserIdentityUpdateResponse newobj = new UserIdentityUpdateResponse(); ProtoReader.NoteObject(newobj, source); obj = newobj; }
				{
					int value = source.ReadInt32();
					// For example, wire value 4 becomes (Status)4. A value such as 12 throws
					// through ThrowEnumException instead of being stored as an undefined enum
					// value.
					switch(value)
					{
						case 0: num = (UserIdentityUpdateResponse.Status)0; break;
						case 1: num = (UserIdentityUpdateResponse.Status)1; break;
						case 2: num = (UserIdentityUpdateResponse.Status)2; break;
						case 3: num = (UserIdentityUpdateResponse.Status)3; break;
						case 4: num = (UserIdentityUpdateResponse.Status)4; break;
						case 5: num = (UserIdentityUpdateResponse.Status)5; break;
						case 6: num = (UserIdentityUpdateResponse.Status)6; break;
						case 7: num = (UserIdentityUpdateResponse.Status)7; break;
						case 8: num = (UserIdentityUpdateResponse.Status)8; break;
						case 9: num = (UserIdentityUpdateResponse.Status)9; break;
						default: source.ThrowEnumException(typeof(UserIdentityUpdateResponse.Status), value); break;
					}
					obj.status = num;
				}
				break;
			case 3:
				if(obj == null) { UserIdentityUpdateResponse newobj = new UserIdentityUpdateResponse(); ProtoReader.NoteObject(newobj, source); obj = newobj; }
				{ long newvalue = (long)source.ReadInt64();
				obj.balanceHardCurrency = newvalue;}
				break;
			default:
				if(obj == null) { UserIdentityUpdateResponse newobj = new UserIdentityUpdateResponse(); ProtoReader.NoteObject(newobj, source); obj = newobj; }
				source.AppendExtensionData((IExtensible)obj);
				break;
		}
		if(obj == null) { UserIdentityUpdateResponse newobj = new UserIdentityUpdateResponse(); ProtoReader.NoteObject(newobj, source); obj = newobj; }
		return obj;
	}
	/// <summary>
	/// Writes a standalone status as field 1 with the same 0 to 9 mapping. Unlike the status field
	/// inside the message writer, this writes the default value too.
	/// </summary>
	private static void WriteStatus(UserIdentityUpdateResponse.Status value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch(value)
		{
			case (UserIdentityUpdateResponse.Status)0:
				ProtoWriter.WriteInt32(0, dest);
				break;
			case (UserIdentityUpdateResponse.Status)1:
				ProtoWriter.WriteInt32(1, dest);
				break;
			case (UserIdentityUpdateResponse.Status)2:
				ProtoWriter.WriteInt32(2, dest);
				break;
			case (UserIdentityUpdateResponse.Status)3:
				ProtoWriter.WriteInt32(3, dest);
				break;
			case (UserIdentityUpdateResponse.Status)4:
				ProtoWriter.WriteInt32(4, dest);
				break;
			case (UserIdentityUpdateResponse.Status)5:
				ProtoWriter.WriteInt32(5, dest);
				break;
			case (UserIdentityUpdateResponse.Status)6:
				ProtoWriter.WriteInt32(6, dest);
				break;
			case (UserIdentityUpdateResponse.Status)7:
				ProtoWriter.WriteInt32(7, dest);
				break;
			case (UserIdentityUpdateResponse.Status)8:
				ProtoWriter.WriteInt32(8, dest);
				break;
			case (UserIdentityUpdateResponse.Status)9:
				ProtoWriter.WriteInt32(9, dest);
				break;
			default:
				ProtoWriter.ThrowEnumException(dest, value);
				break;
		}
	}
	/// <summary>
	/// Reads only the raw integer with no header, so the caller must already have consumed the
	/// field header. Values outside 0 to 9 throw.
	/// </summary>
	private static UserIdentityUpdateResponse.Status ReadStatus(UserIdentityUpdateResponse.Status value, ProtoReader source)
	{
		UserIdentityUpdateResponse.Status num = default(UserIdentityUpdateResponse.Status);
		int raw = source.ReadInt32();
		switch(raw)
		{
			case 0: num = (UserIdentityUpdateResponse.Status)0; break;
			case 1: num = (UserIdentityUpdateResponse.Status)1; break;
			case 2: num = (UserIdentityUpdateResponse.Status)2; break;
			case 3: num = (UserIdentityUpdateResponse.Status)3; break;
			case 4: num = (UserIdentityUpdateResponse.Status)4; break;
			case 5: num = (UserIdentityUpdateResponse.Status)5; break;
			case 6: num = (UserIdentityUpdateResponse.Status)6; break;
			case 7: num = (UserIdentityUpdateResponse.Status)7; break;
			case 8: num = (UserIdentityUpdateResponse.Status)8; break;
			case 9: num = (UserIdentityUpdateResponse.Status)9; break;
			default: source.ThrowEnumException(typeof(UserIdentityUpdateResponse.Status), raw); break;
		}
		return num;
	}
	/// <summary>
	/// The activity type uses an explicit member-to-number table rather than the enum's own values.
	/// For example, Adventure is sent as 3 and Fun as 8.
	/// </summary>
	private static void WriteUserInspiration(UserInspiration obj, ProtoWriter dest)
	{
		if (((global::System.Object)(obj)).GetType() != typeof(UserInspiration)) TypeModel.ThrowUnexpectedSubtype(typeof(UserInspiration), ((global::System.Object)(obj)).GetType());
		InspirationTypeEnum num = obj.inspirationType;
		// A type of None is never written, so a reader keeps its own type value.
		if(num != InspirationTypeEnum.None)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			switch(num)
			{
				case InspirationTypeEnum.None:
					ProtoWriter.WriteInt32(1, dest);
					break;
				case InspirationTypeEnum.Love:
					ProtoWriter.WriteInt32(2, dest);
					break;
				case InspirationTypeEnum.Adventure:
					ProtoWriter.WriteInt32(3, dest);
					break;
				case InspirationTypeEnum.Rage:
					ProtoWriter.WriteInt32(4, dest);
					break;
				case InspirationTypeEnum.Power:
					ProtoWriter.WriteInt32(5, dest);
					break;
				case InspirationTypeEnum.Beauty:
					ProtoWriter.WriteInt32(6, dest);
					break;
				case InspirationTypeEnum.Magic:
					ProtoWriter.WriteInt32(7, dest);
					break;
				case InspirationTypeEnum.Fun:
					ProtoWriter.WriteInt32(8, dest);
					break;
				// Any value outside the listed members throws instead of writing a number the
				// reader would reject.
				default:
					ProtoWriter.ThrowEnumException(dest, num);
					break;
			}
		}
		// Points are a plain int varint in field 2, omitted when zero.
		int num2 = obj.points;
		if(num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
	}
	/// <summary>
	/// Inverse of WriteUserInspiration. Wire value 7 becomes Magic, 2 becomes Love, and
	/// so on. An unlisted type number throws, unlike unknown field numbers, which are kept as
	/// extension data.
	/// </summary>
	private static UserInspiration ReadUserInspiration(UserInspiration obj, ProtoReader source)
	{
		InspirationTypeEnum num = default(InspirationTypeEnum);
		int num2;
		while((num2 = source.ReadFieldHeader()) > 0)
		switch(num2)
		{
			case 1:
				if(obj == null) { UserInspiration newobj = new UserInspiration(); ProtoReader.NoteObject(newobj, source); obj = newobj; }
				{
					int value = source.ReadInt32();
					switch(value)
					{
						case 1: num = InspirationTypeEnum.None; break;
						case 2: num = InspirationTypeEnum.Love; break;
						case 3: num = InspirationTypeEnum.Adventure; break;
						case 4: num = InspirationTypeEnum.Rage; break;
						case 5: num = InspirationTypeEnum.Power; break;
						case 6: num = InspirationTypeEnum.Beauty; break;
						case 7: num = InspirationTypeEnum.Magic; break;
						case 8: num = InspirationTypeEnum.Fun; break;
						default: source.ThrowEnumException(typeof(InspirationTypeEnum), value); break;
					}
					obj.inspirationType = num;
				}
				break;
			case 2:
				if(obj == null) { UserInspiration newobj = new UserInspiration(); ProtoReader.NoteObject(newobj, source); obj = newobj; }
				num2 = source.ReadInt32();
				obj.points = num2;
				break;
			default:
				if(obj == null) { UserInspiration newobj = new UserInspiration(); ProtoReader.NoteObject(newobj, source); obj = newobj; }
				source.AppendExtensionData((IExtensible)obj);
				break;
		}
		// Empty input still produces a new object, never null.
		if(obj == null) { UserInspiration newobj = new UserInspiration(); ProtoReader.NoteObject(newobj, source); obj = newobj; }
		return obj;
	}
}
