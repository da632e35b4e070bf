/*
 * Converts task categories, batched task-click requests and responses, task-completion awards and
 * task groups to and from the protobuf wire format using protobuf-net's ProtoReader and
 * ProtoWriter. Each Read method loops over field headers until the reader reports the end of the
 * message. It creates its target object only when needed and registers it with NoteObject,
 * dispatches on the field number, and stores unrecognised fields as extension data. Each Write
 * method first checks the exact runtime type, then emits the known fields in ascending
 * field-number order, wrapping every nested message in a paired StartSubItem and EndSubItem, and
 * appends the stored extension data last. Nested types are handled by the other Read and Write
 * methods of this partial class, such as ReadPayloadSecurity or WriteDisplayedTask, which rely on
 * that same framing.
 */
using System.Collections.Generic;
using AppProtos;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MySerializer : TypeModel {
	/// <summary>
	/// Merges fields into the given category, or into a new one when value is null: field 1 is a
	/// uint id, field 2 is the name, and every other field is kept as extension data.
	/// </summary>
	private static TaskCategory ReadTaskCategory(TaskCategory value, ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
				// The object is created only when the first field arrives, so a value passed in is
				// updated rather than replaced; NoteObject registers the new object with the
				// reader before any of its content is read.
				if (value == null)
				{
					TaskCategory obj = new TaskCategory();
					ProtoReader.NoteObject(obj, source);
					value = obj;
				}
				// Unknown field numbers are copied into the object's extension store, so a later
				// write with AppendExtensionData emits them again.
				source.AppendExtensionData(value);
				continue;
			case 1:
				if (value == null)
				{
					TaskCategory obj2 = new TaskCategory();
					ProtoReader.NoteObject(obj2, source);
					value = obj2;
				}
				value.id = source.ReadUInt32();
				continue;
			case 2:
				if (value == null)
				{
					TaskCategory obj3 = new TaskCategory();
					ProtoReader.NoteObject(obj3, source);
					value = obj3;
				}
				// If the read string is null, the current name is kept, so merging never clears
				// categoryName this way.
				value.categoryName = source.ReadString() ?? value.categoryName;
				continue;
			}
		}
		// An empty message still yields a new, registered TaskCategory, so the result is never
		// null.
		if (value == null)
		{
			TaskCategory obj4 = new TaskCategory();
			ProtoReader.NoteObject(obj4, source);
			value = obj4;
		}
		return value;
	}

	/// <summary>
	/// Writes field 1 (payloadSecurity) as a length-delimited sub-message and field 2 as one varint
	/// per task id, not packed. For example, taskIds [3, 7] produces header 0x10, value 3, header
	/// 0x10, value 7.
	/// </summary>
	private static void WriteTaskClickBatchRequest(TaskClickBatchRequest instance, ProtoWriter dest)
	{
		// Only the exact TaskClickBatchRequest type is accepted; a derived instance throws before
		// any bytes are written.
		if (instance.GetType() != typeof(TaskClickBatchRequest))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(TaskClickBatchRequest), instance.GetType());
		}
		PayloadSecurity payloadSecurity = instance.payloadSecurity;
		if (payloadSecurity != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			// StartSubItem and EndSubItem frame the nested bytes and produce their length prefix,
			// so they must stay paired around WritePayloadSecurity.
			SubItemToken token = ProtoWriter.StartSubItem(payloadSecurity, dest);
			WritePayloadSecurity(payloadSecurity, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		List<int> list = instance.taskIds;
		// A null list writes nothing, and so does an empty list, so a reader cannot tell the two
		// apart.
		if (list != null)
		{
			List<int>.Enumerator enumerator = list.GetEnumerator();
			while (enumerator.MoveNext())
			{
				int current = enumerator.Current;
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteInt32(current, dest);
			}
		}
		// Extension data goes after all known fields, so unknown fields round-trip at the end of
		// the message.
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads a request by merging fields into instance, or into a new object when instance is null;
	/// field 1 is the security sub-message, field 2 the task ids, and anything else is kept as
	/// extension data.
	/// </summary>
	private static TaskClickBatchRequest ReadTaskClickBatchRequest(TaskClickBatchRequest instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
				if (instance == null)
				{
					TaskClickBatchRequest obj2 = new TaskClickBatchRequest();
					ProtoReader.NoteObject(obj2, source);
					instance = obj2;
				}
				source.AppendExtensionData(instance);
				continue;
			case 1:
			{
				if (instance == null)
				{
					TaskClickBatchRequest obj3 = new TaskClickBatchRequest();
					ProtoReader.NoteObject(obj3, source);
					instance = obj3;
				}
				// The existing payloadSecurity is passed to ReadPayloadSecurity, so repeated
				// field-1 occurrences merge into one object; the field is assigned only when the
				// result is non-null.
				PayloadSecurity payloadSecurity = instance.payloadSecurity;
				SubItemToken token = ProtoReader.StartSubItem(source);
				PayloadSecurity payloadSecurity2 = ReadPayloadSecurity(payloadSecurity, source);
				ProtoReader.EndSubItem(token, source);
				payloadSecurity = payloadSecurity2;
				if (payloadSecurity != null)
				{
					instance.payloadSecurity = payloadSecurity;
				}
				continue;
			}
			case 2:
			{
				if (instance == null)
				{
					TaskClickBatchRequest obj = new TaskClickBatchRequest();
					ProtoReader.NoteObject(obj, source);
					instance = obj;
				}
				// Starts from the existing taskIds list when one is present, so ids read here are
				// appended after the ones already there.
				List<int> list = instance.taskIds ?? new List<int>();
				// Both encodings are accepted. A non-String wire type means plain varints:
				// TryReadFieldHeader consumes the next header only if it is field 2 again, so a
				// run of consecutive ids is read in one pass. A String wire type means a packed
				// block, read until HasSubValue reports its end.
				if (source.WireType != WireType.String)
				{
					int field = source.FieldNumber;
					do
					{
						list.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(field));
				}
				else
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(WireType.Variant, source))
					{
						list.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(token, source);
				}
				continue;
			}
			}
		}
		if (instance == null)
		{
			TaskClickBatchRequest obj4 = new TaskClickBatchRequest();
			ProtoReader.NoteObject(obj4, source);
			instance = obj4;
		}
		return instance;
	}

	/// <summary>
	/// Writes the response fields in order 1 to 8: the optional security sub-message, the status,
	/// then six repeated sub-message lists, followed by extension data.
	/// </summary>
	private static void WriteTaskClickBatchResponse(TaskClickBatchResponse instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(TaskClickBatchResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(TaskClickBatchResponse), instance.GetType());
		}
		PayloadSecurity payloadSecurity = instance.payloadSecurity;
		if (payloadSecurity != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(payloadSecurity, dest);
			WritePayloadSecurity(payloadSecurity, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		TaskClickBatchResponse.Status status = instance.status;
		// The status field is always written. Only values 1 through 11 are accepted, and any other
		// value, including 0, reaches ThrowEnumException after this header has already been
		// written to dest.
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		switch (status)
		{
		case (TaskClickBatchResponse.Status)1:
			ProtoWriter.WriteInt32(1, dest);
			break;
		case (TaskClickBatchResponse.Status)2:
			ProtoWriter.WriteInt32(2, dest);
			break;
		case (TaskClickBatchResponse.Status)3:
			ProtoWriter.WriteInt32(3, dest);
			break;
		case (TaskClickBatchResponse.Status)4:
			ProtoWriter.WriteInt32(4, dest);
			break;
		case (TaskClickBatchResponse.Status)5:
			ProtoWriter.WriteInt32(5, dest);
			break;
		case (TaskClickBatchResponse.Status)6:
			ProtoWriter.WriteInt32(6, dest);
			break;
		case (TaskClickBatchResponse.Status)7:
			ProtoWriter.WriteInt32(7, dest);
			break;
		case (TaskClickBatchResponse.Status)8:
			ProtoWriter.WriteInt32(8, dest);
			break;
		case (TaskClickBatchResponse.Status)9:
			ProtoWriter.WriteInt32(9, dest);
			break;
		case (TaskClickBatchResponse.Status)10:
			ProtoWriter.WriteInt32(10, dest);
			break;
		case (TaskClickBatchResponse.Status)11:
			ProtoWriter.WriteInt32(11, dest);
			break;
		default:
			ProtoWriter.ThrowEnumException(dest, status);
			break;
		}
		// Each element becomes its own field-3 sub-message. Fields 4 to 8 below repeat this
		// pattern with their matching element writers; a null list writes nothing.
		List<DisplayedTask> list = instance.displayedTasks;
		if (list != null)
		{
			List<DisplayedTask>.Enumerator enumerator = list.GetEnumerator();
			while (enumerator.MoveNext())
			{
				DisplayedTask current = enumerator.Current;
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(current, dest);
				WriteDisplayedTask(current, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		List<LevelAward> list2 = instance.levelAwards;
		if (list2 != null)
		{
			List<LevelAward>.Enumerator enumerator2 = list2.GetEnumerator();
			while (enumerator2.MoveNext())
			{
				LevelAward current2 = enumerator2.Current;
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(current2, dest);
				WriteLevelAward(current2, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		List<SkillAward> list3 = instance.skillAwards;
		if (list3 != null)
		{
			List<SkillAward>.Enumerator enumerator3 = list3.GetEnumerator();
			while (enumerator3.MoveNext())
			{
				SkillAward current3 = enumerator3.Current;
				ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(current3, dest);
				WriteSkillAward(current3, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		List<TaskCompleteAward> list4 = instance.taskCompleteAwards;
		if (list4 != null)
		{
			List<TaskCompleteAward>.Enumerator enumerator4 = list4.GetEnumerator();
			while (enumerator4.MoveNext())
			{
				TaskCompleteAward current4 = enumerator4.Current;
				ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(current4, dest);
				WriteTaskCompleteAward(current4, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		List<UserSkill> list5 = instance.userSkillBalances;
		if (list5 != null)
		{
			List<UserSkill>.Enumerator enumerator5 = list5.GetEnumerator();
			while (enumerator5.MoveNext())
			{
				UserSkill current5 = enumerator5.Current;
				ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(current5, dest);
				WriteUserSkill(current5, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		List<NpcSkillBalance> list6 = instance.npcSkillBalances;
		if (list6 != null)
		{
			List<NpcSkillBalance>.Enumerator enumerator6 = list6.GetEnumerator();
			while (enumerator6.MoveNext())
			{
				NpcSkillBalance current6 = enumerator6.Current;
				ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(current6, dest);
				WriteNpcSkillBalance(current6, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads a response by merging fields into instance, or into a new object when instance is
	/// null; unknown field numbers go to extension data. The break statements here end the switch
	/// just as continue does in the other readers, so the loop moves on to the next header.
	/// </summary>
	private static TaskClickBatchResponse ReadTaskClickBatchResponse(TaskClickBatchResponse instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
				if (instance == null)
				{
					TaskClickBatchResponse obj2 = new TaskClickBatchResponse();
					ProtoReader.NoteObject(obj2, source);
					instance = obj2;
				}
				source.AppendExtensionData(instance);
				break;
			case 1:
			{
				if (instance == null)
				{
					TaskClickBatchResponse obj3 = new TaskClickBatchResponse();
					ProtoReader.NoteObject(obj3, source);
					instance = obj3;
				}
				// As in the request reader, an existing payloadSecurity is merged into and
				// replaced only by a non-null result.
				PayloadSecurity payloadSecurity = instance.payloadSecurity;
				SubItemToken token = ProtoReader.StartSubItem(source);
				PayloadSecurity payloadSecurity2 = ReadPayloadSecurity(payloadSecurity, source);
				ProtoReader.EndSubItem(token, source);
				payloadSecurity = payloadSecurity2;
				if (payloadSecurity != null)
				{
					instance.payloadSecurity = payloadSecurity;
				}
				break;
			}
			case 2:
			{
				if (instance == null)
				{
					TaskClickBatchResponse obj4 = new TaskClickBatchResponse();
					ProtoReader.NoteObject(obj4, source);
					instance = obj4;
				}
				// The raw integer is mapped onto the status values 1 to 11. Anything else becomes
				// the -1 sentinel and raises ThrowEnumException: a wire value of 5 sets status 5,
				// while 12 or 0 throws.
				int num2 = source.ReadInt32();
				TaskClickBatchResponse.Status status = num2 switch
				{
					1 => (TaskClickBatchResponse.Status)1, 
					2 => (TaskClickBatchResponse.Status)2, 
					3 => (TaskClickBatchResponse.Status)3, 
					4 => (TaskClickBatchResponse.Status)4, 
					5 => (TaskClickBatchResponse.Status)5, 
					6 => (TaskClickBatchResponse.Status)6, 
					7 => (TaskClickBatchResponse.Status)7, 
					8 => (TaskClickBatchResponse.Status)8, 
					9 => (TaskClickBatchResponse.Status)9, 
					10 => (TaskClickBatchResponse.Status)10, 
					11 => (TaskClickBatchResponse.Status)11, 
					_ => (TaskClickBatchResponse.Status)(-1), 
				};
				if ((int)status != -1)
				{
					instance.status = status;
				}
				else
				{
					source.ThrowEnumException(typeof(TaskClickBatchResponse.Status), num2);
				}
				break;
			}
			case 3:
			{
				if (instance == null)
				{
					TaskClickBatchResponse obj5 = new TaskClickBatchResponse();
					ProtoReader.NoteObject(obj5, source);
					instance = obj5;
				}
				// Starts from the existing list if present. Each element is read with a null
				// target, so every entry becomes a new DisplayedTask. The do-while uses
				// TryReadFieldHeader to take a run of consecutive field-3 entries together. Fields
				// 4 to 8 follow the same scheme with their own element readers.
				List<DisplayedTask> list2 = instance.displayedTasks ?? new List<DisplayedTask>();
				int field = source.FieldNumber;
				do
				{
					List<DisplayedTask> list3 = list2;
					SubItemToken token = ProtoReader.StartSubItem(source);
					DisplayedTask item = ReadDisplayedTask(null, source);
					ProtoReader.EndSubItem(token, source);
					list3.Add(item);
				}
				while (source.TryReadFieldHeader(field));
				break;
			}
			case 4:
			{
				if (instance == null)
				{
					TaskClickBatchResponse obj6 = new TaskClickBatchResponse();
					ProtoReader.NoteObject(obj6, source);
					instance = obj6;
				}
				List<LevelAward> list4 = instance.levelAwards ?? new List<LevelAward>();
				int field = source.FieldNumber;
				do
				{
					List<LevelAward> list5 = list4;
					SubItemToken token = ProtoReader.StartSubItem(source);
					LevelAward item2 = ReadLevelAward(null, source);
					ProtoReader.EndSubItem(token, source);
					list5.Add(item2);
				}
				while (source.TryReadFieldHeader(field));
				break;
			}
			case 5:
			{
				if (instance == null)
				{
					TaskClickBatchResponse obj7 = new TaskClickBatchResponse();
					ProtoReader.NoteObject(obj7, source);
					instance = obj7;
				}
				List<SkillAward> list6 = instance.skillAwards ?? new List<SkillAward>();
				int field = source.FieldNumber;
				do
				{
					List<SkillAward> list7 = list6;
					SubItemToken token = ProtoReader.StartSubItem(source);
					SkillAward item3 = ReadSkillAward(null, source);
					ProtoReader.EndSubItem(token, source);
					list7.Add(item3);
				}
				while (source.TryReadFieldHeader(field));
				break;
			}
			case 6:
			{
				if (instance == null)
				{
					TaskClickBatchResponse obj8 = new TaskClickBatchResponse();
					ProtoReader.NoteObject(obj8, source);
					instance = obj8;
				}
				List<TaskCompleteAward> list8 = instance.taskCompleteAwards ?? new List<TaskCompleteAward>();
				int field = source.FieldNumber;
				do
				{
					List<TaskCompleteAward> list9 = list8;
					SubItemToken token = ProtoReader.StartSubItem(source);
					TaskCompleteAward item4 = ReadTaskCompleteAward(null, source);
					ProtoReader.EndSubItem(token, source);
					list9.Add(item4);
				}
				while (source.TryReadFieldHeader(field));
				break;
			}
			case 7:
			{
				if (instance == null)
				{
					TaskClickBatchResponse obj9 = new TaskClickBatchResponse();
					ProtoReader.NoteObject(obj9, source);
					instance = obj9;
				}
				List<UserSkill> list10 = instance.userSkillBalances ?? new List<UserSkill>();
				int field = source.FieldNumber;
				do
				{
					List<UserSkill> list11 = list10;
					SubItemToken token = ProtoReader.StartSubItem(source);
					UserSkill item5 = ReadUserSkill(null, source);
					ProtoReader.EndSubItem(token, source);
					list11.Add(item5);
				}
				while (source.TryReadFieldHeader(field));
				break;
			}
			case 8:
			{
				if (instance == null)
				{
					TaskClickBatchResponse obj10 = new TaskClickBatchResponse();
					ProtoReader.NoteObject(obj10, source);
					instance = obj10;
				}
				List<NpcSkillBalance> list12 = instance.npcSkillBalances ?? new List<NpcSkillBalance>();
				int field = source.FieldNumber;
				do
				{
					List<NpcSkillBalance> list13 = list12;
					SubItemToken token = ProtoReader.StartSubItem(source);
					NpcSkillBalance item6 = ReadNpcSkillBalance(null, source);
					ProtoReader.EndSubItem(token, source);
					list13.Add(item6);
				}
				while (source.TryReadFieldHeader(field));
				break;
			}
			}
		}
		if (instance == null)
		{
			TaskClickBatchResponse obj11 = new TaskClickBatchResponse();
			ProtoReader.NoteObject(obj11, source);
			instance = obj11;
		}
		return instance;
	}

	/// <summary>
	/// Writes a status on its own as field 1, with the same accepted range of 1 to 11 as the
	/// response writer's field 2; other values go to ThrowEnumException.
	/// </summary>
	private static void WriteStatus(TaskClickBatchResponse.Status value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch (value)
		{
		case (TaskClickBatchResponse.Status)1:
			ProtoWriter.WriteInt32(1, dest);
			break;
		case (TaskClickBatchResponse.Status)2:
			ProtoWriter.WriteInt32(2, dest);
			break;
		case (TaskClickBatchResponse.Status)3:
			ProtoWriter.WriteInt32(3, dest);
			break;
		case (TaskClickBatchResponse.Status)4:
			ProtoWriter.WriteInt32(4, dest);
			break;
		case (TaskClickBatchResponse.Status)5:
			ProtoWriter.WriteInt32(5, dest);
			break;
		case (TaskClickBatchResponse.Status)6:
			ProtoWriter.WriteInt32(6, dest);
			break;
		case (TaskClickBatchResponse.Status)7:
			ProtoWriter.WriteInt32(7, dest);
			break;
		case (TaskClickBatchResponse.Status)8:
			ProtoWriter.WriteInt32(8, dest);
			break;
		case (TaskClickBatchResponse.Status)9:
			ProtoWriter.WriteInt32(9, dest);
			break;
		case (TaskClickBatchResponse.Status)10:
			ProtoWriter.WriteInt32(10, dest);
			break;
		case (TaskClickBatchResponse.Status)11:
			ProtoWriter.WriteInt32(11, dest);
			break;
		default:
			ProtoWriter.ThrowEnumException(dest, value);
			break;
		}
	}

	/// <summary>
	/// Reads a bare status integer and maps it like the response reader does. Values outside 1 to
	/// 11 become -1, which routes to ThrowEnumException instead of being returned.
	/// </summary>
	private static TaskClickBatchResponse.Status ReadStatus(TaskClickBatchResponse.Status value, ProtoReader source)
	{
		int num = source.ReadInt32();
		TaskClickBatchResponse.Status status = num switch
		{
			1 => (TaskClickBatchResponse.Status)1, 
			2 => (TaskClickBatchResponse.Status)2, 
			3 => (TaskClickBatchResponse.Status)3, 
			4 => (TaskClickBatchResponse.Status)4, 
			5 => (TaskClickBatchResponse.Status)5, 
			6 => (TaskClickBatchResponse.Status)6, 
			7 => (TaskClickBatchResponse.Status)7, 
			8 => (TaskClickBatchResponse.Status)8, 
			9 => (TaskClickBatchResponse.Status)9, 
			10 => (TaskClickBatchResponse.Status)10, 
			11 => (TaskClickBatchResponse.Status)11, 
			_ => (TaskClickBatchResponse.Status)(-1), 
		};
		if ((int)status != -1)
		{
			return status;
		}
		source.ThrowEnumException(typeof(TaskClickBatchResponse.Status), num);
		return default(TaskClickBatchResponse.Status);
	}

	/// <summary>
	/// Writes taskId as field 1 only when it is non-zero, so a zero id is read back as the default.
	/// Each award is written as its own field-2 sub-message, then extension data follows.
	/// </summary>
	private static void WriteTaskCompleteAward(TaskCompleteAward instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(TaskCompleteAward))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(TaskCompleteAward), instance.GetType());
		}
		int num = instance.taskId;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		// A null awards list writes nothing; otherwise the elements are written in list order.
		List<ItemAwarded> list = instance.awards;
		if (list != null)
		{
			List<ItemAwarded>.Enumerator enumerator = list.GetEnumerator();
			while (enumerator.MoveNext())
			{
				ItemAwarded current = enumerator.Current;
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(current, dest);
				WriteItemAwarded(current, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Merges a completion award into instance, or into a new one. A repeated field 1 overwrites
	/// taskId, so the last value wins.
	/// </summary>
	private static TaskCompleteAward ReadTaskCompleteAward(TaskCompleteAward instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
				if (instance == null)
				{
					TaskCompleteAward obj2 = new TaskCompleteAward();
					ProtoReader.NoteObject(obj2, source);
					instance = obj2;
				}
				source.AppendExtensionData(instance);
				continue;
			case 1:
				if (instance == null)
				{
					TaskCompleteAward obj3 = new TaskCompleteAward();
					ProtoReader.NoteObject(obj3, source);
					instance = obj3;
				}
				instance.taskId = source.ReadInt32();
				continue;
			case 2:
				if (instance == null)
				{
					TaskCompleteAward obj = new TaskCompleteAward();
					ProtoReader.NoteObject(obj, source);
					instance = obj;
				}
				// Awards read here are appended after any already in the existing list. Each one
				// comes from ReadItemAwarded with a null target, so it is a fresh object.
				List<ItemAwarded> list = instance.awards ?? new List<ItemAwarded>();
				int field = source.FieldNumber;
				do
				{
					List<ItemAwarded> list2 = list;
					SubItemToken token = ProtoReader.StartSubItem(source);
					ItemAwarded item = ReadItemAwarded(null, source);
					ProtoReader.EndSubItem(token, source);
					list2.Add(item);
				}
				while (source.TryReadFieldHeader(field));
				continue;
			}
		}
		if (instance == null)
		{
			TaskCompleteAward obj4 = new TaskCompleteAward();
			ProtoReader.NoteObject(obj4, source);
			instance = obj4;
		}
		return instance;
	}

	/// <summary>
	/// Writes the task group's fields 1 to 5 in order, skipping each one that holds its default:
	/// zero ids, a null or empty uniqueId, a null displayType and a zero displayTotal. A reader
	/// therefore sees defaults for anything omitted.
	/// </summary>
	private static void WriteTaskGroup(TaskGroup instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(TaskGroup))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(TaskGroup), instance.GetType());
		}
		uint num = instance.taskGroupId;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(num, dest);
		}
		uint num2 = instance.workingSceneId;
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteUInt32(num2, dest);
		}
		string text = instance.uniqueId;
		// Both null and the empty string count as unset, so neither writes field 3.
		if (text != null && text != "")
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}
		DisplayType displayType = instance.displayType;
		// The display type is written as a length-delimited sub-message through WriteDisplayType,
		// framed by the paired StartSubItem and EndSubItem.
		if (displayType != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(displayType, dest);
			WriteDisplayType(displayType, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		int num3 = instance.displayTotal;
		if (num3 != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num3, dest);
		}
		// Extension data is appended after field 5, the last known field.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
}
