/*
 * Encodes and decodes admin request and reply messages in protobuf wire format, with each message
 * getting a static writer and a static reader. A request carries an operation code in field 1 and
 * one nested payload in field 2: an NPC, a quest, a song title or a song title idea. A reply
 * carries a status code in field 1 and an NPC or quest in field 2. Writers emit field 1 only when
 * it differs from the value they skip, wrap the payload in a length-prefixed sub-item for that
 * payload's own writer, and finally append unknown fields kept from an earlier read. Readers walk
 * field headers until the message ends, create the target lazily, merge the payload into what the
 * target already holds, and keep unrecognised fields so they survive a round trip. The bare
 * operation and status methods use the same wire-number tables as the message methods.
 */
using System;
using AppProtos;
public sealed partial class MySerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Emits the request body in field-number order: the operation as a varint in field 1, then the
	/// NPC as a length-delimited field 2, then any kept unknown fields.
	/// </summary>
	private static void WriteManageNpcRequest(AppProtos.ManageNpcRequest a, ProtoBuf.ProtoWriter b)
	{
		// Only the exact declared type passes this check; an instance of any derived class makes
		// ThrowUnexpectedSubtype throw before a single byte is written.
		if (a.GetType() != typeof(AppProtos.ManageNpcRequest))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.ManageNpcRequest), a.GetType());
		}
		AppProtos.ManageNpcRequest.Operation operation = a.operation;
		// CREATE is never written here. A CREATE request with no NPC and no kept unknown fields
		// therefore encodes as an empty body.
		if (operation != AppProtos.ManageNpcRequest.Operation.GET)
		{
			// Field 1 as a varint has tag byte (1 << 3) | 0 = 0x08, so a DELETE request begins with
			// the two bytes 08 02.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			AppProtos.ManageNpcRequest.Operation operation2 = operation;
			// Maps the enum to its wire number: DELETE becomes 2. Any value outside CREATE and DELETE, such
			// as an integer cast to the enum, throws through ThrowEnumException.
			if (operation2 != AppProtos.ManageNpcRequest.Operation.GET)
			{
				if (operation2 != AppProtos.ManageNpcRequest.Operation.PUT)
				{
					ProtoBuf.ProtoWriter.ThrowEnumException(b, operation2);
				}
				else
				{
					ProtoBuf.ProtoWriter.WriteInt32(2, b);
				}
			}
			else
			{
				ProtoBuf.ProtoWriter.WriteInt32(1, b);
			}
		}
		AppProtos.Npc npc = a.npc;
		// A null NPC writes nothing for field 2, and a reader that sees no field 2 leaves npc as
		// it was.
		if (npc != null)
		{
			// The NPC is a nested message, so field 2 uses the length-delimited wire type, giving
			// tag (2 << 3) | 2 = 0x12.
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
			// StartSubItem opens a length-prefixed region and returns a token that must go back to
			// EndSubItem after WriteNpc, which lets the writer record how many bytes the NPC took.
			// The start and end calls must pair up and nest in order.
			ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(npc, b);
			WriteNpc(npc, b);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, b);
		}
		// Runs last, so unknown fields captured when this object was read are written again after
		// the known ones.
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Fills a, or a new request when a is null, until ReadFieldHeader returns 0 at the end of the
	/// message or enclosing sub-item. The result is never null.
	/// </summary>
	private static AppProtos.ManageNpcRequest ReadManageNpcRequest(AppProtos.ManageNpcRequest a, ProtoBuf.ProtoReader b)
	{
		// Holds the decoded operation; the initial CREATE never reaches a.operation, because a valid
		// wire value always overwrites it first and an invalid one throws.
		AppProtos.ManageNpcRequest.Operation operation = AppProtos.ManageNpcRequest.Operation.GET;
		int num;
		// Fields may arrive in any order and may repeat. Each is applied as it comes, so a later
		// field 1 overrides an earlier one.
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					// An unrecognised field still forces the object into being, so its bytes have
					// somewhere to be stored.
					if (a == null)
					{
						AppProtos.ManageNpcRequest manageNpcRequest = new AppProtos.ManageNpcRequest();
						// NoteObject registers the new instance with the reader as soon as it
						// exists, before any field is stored in it.
						ProtoBuf.ProtoReader.NoteObject(manageNpcRequest, b);
						a = manageNpcRequest;
					}
					// Stores the current field's raw bytes in a's extension data instead of
					// skipping them, which is what the writer's AppendExtensionData later emits.
					b.AppendExtensionData(a);
				}
				else
				{
					if (a == null)
					{
						AppProtos.ManageNpcRequest manageNpcRequest2 = new AppProtos.ManageNpcRequest();
						ProtoBuf.ProtoReader.NoteObject(manageNpcRequest2, b);
						a = manageNpcRequest2;
					}
					// The existing NPC is handed to ReadNpc, so a second field 2 merges into the
					// first instead of replacing it.
					AppProtos.Npc npc = a.npc;
					// StartSubItem reads the length prefix and bounds the reader, so ReadNpc sees
					// end of message exactly at the end of the NPC bytes. EndSubItem then checks
					// that bound and returns to the outer message.
					ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(b);
					AppProtos.Npc npc2 = ReadNpc(npc, b);
					ProtoBuf.ProtoReader.EndSubItem(subItemToken, b);
					AppProtos.Npc npc3 = npc2;
					// A null result leaves the NPC that was already there.
					if (npc3 != null)
					{
						a.npc = npc3;
					}
				}
			}
			else
			{
				if (a == null)
				{
					AppProtos.ManageNpcRequest manageNpcRequest3 = new AppProtos.ManageNpcRequest();
					ProtoBuf.ProtoReader.NoteObject(manageNpcRequest3, b);
					a = manageNpcRequest3;
				}
				// Wire value 1 decodes to CREATE and 2 to DELETE. Any other number, such as 0 or 3,
				// throws, even though a may already have been created above.
				int num2 = b.ReadInt32();
				if (num2 != 1)
				{
					if (num2 != 2)
					{
						b.ThrowEnumException(typeof(AppProtos.ManageNpcRequest.Operation), num2);
					}
					else
					{
						operation = AppProtos.ManageNpcRequest.Operation.PUT;
					}
				}
				else
				{
					operation = AppProtos.ManageNpcRequest.Operation.GET;
				}
				AppProtos.ManageNpcRequest.Operation operation2 = operation;
				a.operation = operation2;
			}
		}
		// A body with no fields at all still yields a fresh request, whose operation and npc are
		// whatever its constructor sets.
		if (a == null)
		{
			AppProtos.ManageNpcRequest manageNpcRequest4 = new AppProtos.ManageNpcRequest();
			ProtoBuf.ProtoReader.NoteObject(manageNpcRequest4, b);
			a = manageNpcRequest4;
		}
		return a;
	}

	/// <summary>
	/// Writes a bare operation as field 1 with the same table as the request writer, but it also
	/// writes CREATE, as the bytes 08 01.
	/// </summary>
	private static void WriteOperation(AppProtos.ManageNpcRequest.Operation a, ProtoBuf.ProtoWriter b)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		if (a != AppProtos.ManageNpcRequest.Operation.GET)
		{
			if (a != AppProtos.ManageNpcRequest.Operation.PUT)
			{
				ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
			}
			else
			{
				ProtoBuf.ProtoWriter.WriteInt32(2, b);
			}
		}
		else
		{
			ProtoBuf.ProtoWriter.WriteInt32(1, b);
		}
	}

	/// <summary>
	/// Expects the reader to sit just after a field-1 header and decodes one varint: 1 gives CREATE, 2
	/// gives DELETE, and anything else throws.
	/// </summary>
	private static AppProtos.ManageNpcRequest.Operation ReadOperation(AppProtos.ManageNpcRequest.Operation a, ProtoBuf.ProtoReader b)
	{
		AppProtos.ManageNpcRequest.Operation operation = AppProtos.ManageNpcRequest.Operation.GET;
		int num = b.ReadInt32();
		if (num != 1)
		{
			if (num != 2)
			{
				b.ThrowEnumException(typeof(AppProtos.ManageNpcRequest.Operation), num);
			}
			else
			{
				operation = AppProtos.ManageNpcRequest.Operation.PUT;
			}
		}
		else
		{
			operation = AppProtos.ManageNpcRequest.Operation.GET;
		}
		return operation;
	}

	/// <summary>
	/// Same layout as the NPC request, with the status code in field 1 instead of the operation.
	/// </summary>
	private static void WriteManageNpcResponse(AppProtos.ManageNpcResponse a, ProtoBuf.ProtoWriter b)
	{
		if (a.GetType() != typeof(AppProtos.ManageNpcResponse))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.ManageNpcResponse), a.GetType());
		}
		AppProtos.ManageNpcResponse.Status status = a.status;
		// The value left out here is UNSUCCESSFUL, not the lowest wire number. A SUCCESSFUL reply
		// therefore starts with 08 00, while an UNSUCCESSFUL one has no field 1 at all.
		if (status != AppProtos.ManageNpcResponse.Status.UNSUCCESSFUL)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			AppProtos.ManageNpcResponse.Status status2 = status;
			// SUCCESSFUL maps to wire value 0 and UNSUCCESSFUL to 1; any other enum value throws.
			if (status2 != AppProtos.ManageNpcResponse.Status.SUCCESSFUL)
			{
				if (status2 != AppProtos.ManageNpcResponse.Status.UNSUCCESSFUL)
				{
					ProtoBuf.ProtoWriter.ThrowEnumException(b, status2);
				}
				else
				{
					ProtoBuf.ProtoWriter.WriteInt32(1, b);
				}
			}
			else
			{
				ProtoBuf.ProtoWriter.WriteInt32(0, b);
			}
		}
		AppProtos.Npc npc = a.npc;
		// The NPC is optional in a reply, and a null one writes nothing for field 2.
		if (npc != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
			ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(npc, b);
			WriteNpc(npc, b);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Mirrors the request reader: the result is created lazily, field 2 merges into the existing
	/// NPC, and unrecognised fields are kept in extension data.
	/// </summary>
	private static AppProtos.ManageNpcResponse ReadManageNpcResponse(AppProtos.ManageNpcResponse a, ProtoBuf.ProtoReader b)
	{
		// Starts as SUCCESSFUL but reaches a.status only after a valid wire value replaces it.
		AppProtos.ManageNpcResponse.Status status = AppProtos.ManageNpcResponse.Status.SUCCESSFUL;
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (a == null)
					{
						AppProtos.ManageNpcResponse manageNpcResponse = new AppProtos.ManageNpcResponse();
						ProtoBuf.ProtoReader.NoteObject(manageNpcResponse, b);
						a = manageNpcResponse;
					}
					b.AppendExtensionData(a);
				}
				else
				{
					if (a == null)
					{
						AppProtos.ManageNpcResponse manageNpcResponse2 = new AppProtos.ManageNpcResponse();
						ProtoBuf.ProtoReader.NoteObject(manageNpcResponse2, b);
						a = manageNpcResponse2;
					}
					AppProtos.Npc npc = a.npc;
					ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(b);
					AppProtos.Npc npc2 = ReadNpc(npc, b);
					ProtoBuf.ProtoReader.EndSubItem(subItemToken, b);
					AppProtos.Npc npc3 = npc2;
					if (npc3 != null)
					{
						a.npc = npc3;
					}
				}
			}
			else
			{
				if (a == null)
				{
					AppProtos.ManageNpcResponse manageNpcResponse3 = new AppProtos.ManageNpcResponse();
					ProtoBuf.ProtoReader.NoteObject(manageNpcResponse3, b);
					a = manageNpcResponse3;
				}
				// Wire 0 decodes to SUCCESSFUL and 1 to UNSUCCESSFUL, while other numbers throw.
				// When field 1 is absent, as the writer arranges for UNSUCCESSFUL, a.status keeps
				// the value it had on entry or from the constructor.
				int num2 = b.ReadInt32();
				if (num2 != 0)
				{
					if (num2 != 1)
					{
						b.ThrowEnumException(typeof(AppProtos.ManageNpcResponse.Status), num2);
					}
					else
					{
						status = AppProtos.ManageNpcResponse.Status.UNSUCCESSFUL;
					}
				}
				else
				{
					status = AppProtos.ManageNpcResponse.Status.SUCCESSFUL;
				}
				AppProtos.ManageNpcResponse.Status status2 = status;
				a.status = status2;
			}
		}
		// An empty reply body still returns a new object, never null.
		if (a == null)
		{
			AppProtos.ManageNpcResponse manageNpcResponse4 = new AppProtos.ManageNpcResponse();
			ProtoBuf.ProtoReader.NoteObject(manageNpcResponse4, b);
			a = manageNpcResponse4;
		}
		return a;
	}

	/// <summary>
	/// Writes a bare status as field 1 with no value skipped: SUCCESSFUL gives 08 00 and
	/// UNSUCCESSFUL gives 08 01.
	/// </summary>
	private static void WriteStatus(AppProtos.ManageNpcResponse.Status a, ProtoBuf.ProtoWriter b)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		if (a != AppProtos.ManageNpcResponse.Status.SUCCESSFUL)
		{
			if (a != AppProtos.ManageNpcResponse.Status.UNSUCCESSFUL)
			{
				ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
			}
			else
			{
				ProtoBuf.ProtoWriter.WriteInt32(1, b);
			}
		}
		else
		{
			ProtoBuf.ProtoWriter.WriteInt32(0, b);
		}
	}

	/// <summary>
	/// Decodes one status varint positioned after its header: 0 gives SUCCESSFUL, 1 gives
	/// UNSUCCESSFUL, and any other number throws.
	/// </summary>
	private static AppProtos.ManageNpcResponse.Status ReadStatus(AppProtos.ManageNpcResponse.Status a, ProtoBuf.ProtoReader b)
	{
		AppProtos.ManageNpcResponse.Status status = AppProtos.ManageNpcResponse.Status.SUCCESSFUL;
		int num = b.ReadInt32();
		if (num != 0)
		{
			if (num != 1)
			{
				b.ThrowEnumException(typeof(AppProtos.ManageNpcResponse.Status), num);
			}
			else
			{
				status = AppProtos.ManageNpcResponse.Status.UNSUCCESSFUL;
			}
		}
		else
		{
			status = AppProtos.ManageNpcResponse.Status.SUCCESSFUL;
		}
		return status;
	}

	/// <summary>
	/// Quest counterpart of the NPC request writer: the operation goes in field 1 unless it is CREATE,
	/// and the quest is nested in field 2 through WriteQuest.
	/// </summary>
	private static void WriteManageQuestRequest(AppProtos.ManageQuestRequest a, ProtoBuf.ProtoWriter b)
	{
		if (a.GetType() != typeof(AppProtos.ManageQuestRequest))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.ManageQuestRequest), a.GetType());
		}
		AppProtos.ManageQuestRequest.Operation operation = a.operation;
		if (operation != AppProtos.ManageQuestRequest.Operation.GET)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			AppProtos.ManageQuestRequest.Operation operation2 = operation;
			if (operation2 != AppProtos.ManageQuestRequest.Operation.GET)
			{
				if (operation2 != AppProtos.ManageQuestRequest.Operation.PUT)
				{
					ProtoBuf.ProtoWriter.ThrowEnumException(b, operation2);
				}
				else
				{
					// DELETE is wire value 2, so a DELETE quest request starts with 08 02; values other
					// than CREATE and DELETE throw.
					ProtoBuf.ProtoWriter.WriteInt32(2, b);
				}
			}
			else
			{
				ProtoBuf.ProtoWriter.WriteInt32(1, b);
			}
		}
		AppProtos.Quest quest = a.quest;
		// A null quest omits field 2, leaving any quest the reader already holds unchanged.
		if (quest != null)
		{
			// The quest bytes follow tag 0x12 and a length that the writer settles at EndSubItem.
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
			ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(quest, b);
			WriteQuest(quest, b);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Reads a quest request the same way as the NPC request, with the quest merged through
	/// ReadQuest.
	/// </summary>
	private static AppProtos.ManageQuestRequest ReadManageQuestRequest(AppProtos.ManageQuestRequest a, ProtoBuf.ProtoReader b)
	{
		AppProtos.ManageQuestRequest.Operation operation = AppProtos.ManageQuestRequest.Operation.GET;
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (a == null)
					{
						AppProtos.ManageQuestRequest manageQuestRequest = new AppProtos.ManageQuestRequest();
						ProtoBuf.ProtoReader.NoteObject(manageQuestRequest, b);
						a = manageQuestRequest;
					}
					b.AppendExtensionData(a);
				}
				else
				{
					if (a == null)
					{
						AppProtos.ManageQuestRequest manageQuestRequest2 = new AppProtos.ManageQuestRequest();
						ProtoBuf.ProtoReader.NoteObject(manageQuestRequest2, b);
						a = manageQuestRequest2;
					}
					AppProtos.Quest quest = a.quest;
					ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(b);
					// ReadQuest receives the current quest so a repeated field 2 merges, and the
					// sub-item bounds it to this field's bytes.
					AppProtos.Quest quest2 = ReadQuest(quest, b);
					ProtoBuf.ProtoReader.EndSubItem(subItemToken, b);
					AppProtos.Quest quest3 = quest2;
					// A null result keeps the earlier quest.
					if (quest3 != null)
					{
						a.quest = quest3;
					}
				}
			}
			else
			{
				if (a == null)
				{
					AppProtos.ManageQuestRequest manageQuestRequest3 = new AppProtos.ManageQuestRequest();
					ProtoBuf.ProtoReader.NoteObject(manageQuestRequest3, b);
					a = manageQuestRequest3;
				}
				// Same table as the other operations, 1 for CREATE and 2 for DELETE; other numbers
				// throw.
				int num2 = b.ReadInt32();
				if (num2 != 1)
				{
					if (num2 != 2)
					{
						b.ThrowEnumException(typeof(AppProtos.ManageQuestRequest.Operation), num2);
					}
					else
					{
						operation = AppProtos.ManageQuestRequest.Operation.PUT;
					}
				}
				else
				{
					operation = AppProtos.ManageQuestRequest.Operation.GET;
				}
				AppProtos.ManageQuestRequest.Operation operation2 = operation;
				a.operation = operation2;
			}
		}
		// A request with no fields comes back as a new object with constructor defaults.
		if (a == null)
		{
			AppProtos.ManageQuestRequest manageQuestRequest4 = new AppProtos.ManageQuestRequest();
			ProtoBuf.ProtoReader.NoteObject(manageQuestRequest4, b);
			a = manageQuestRequest4;
		}
		return a;
	}

	/// <summary>
	/// Writes a bare quest operation and always emits the field, so CREATE gives 08 01 and DELETE gives
	/// 08 02.
	/// </summary>
	private static void WriteOperation(AppProtos.ManageQuestRequest.Operation a, ProtoBuf.ProtoWriter b)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		if (a != AppProtos.ManageQuestRequest.Operation.GET)
		{
			if (a != AppProtos.ManageQuestRequest.Operation.PUT)
			{
				ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
			}
			else
			{
				ProtoBuf.ProtoWriter.WriteInt32(2, b);
			}
		}
		else
		{
			ProtoBuf.ProtoWriter.WriteInt32(1, b);
		}
	}

	/// <summary>
	/// Decodes a quest operation from one varint: 1 gives CREATE, 2 gives DELETE, and anything else
	/// throws.
	/// </summary>
	private static AppProtos.ManageQuestRequest.Operation ReadOperation(AppProtos.ManageQuestRequest.Operation a, ProtoBuf.ProtoReader b)
	{
		AppProtos.ManageQuestRequest.Operation operation = AppProtos.ManageQuestRequest.Operation.GET;
		int num = b.ReadInt32();
		if (num != 1)
		{
			if (num != 2)
			{
				b.ThrowEnumException(typeof(AppProtos.ManageQuestRequest.Operation), num);
			}
			else
			{
				operation = AppProtos.ManageQuestRequest.Operation.PUT;
			}
		}
		else
		{
			operation = AppProtos.ManageQuestRequest.Operation.GET;
		}
		return operation;
	}

	/// <summary>
	/// Quest reply: the status goes in field 1 unless it is UNSUCCESSFUL, and the quest goes in
	/// field 2.
	/// </summary>
	private static void WriteManageQuestResponse(AppProtos.ManageQuestResponse a, ProtoBuf.ProtoWriter b)
	{
		if (a.GetType() != typeof(AppProtos.ManageQuestResponse))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.ManageQuestResponse), a.GetType());
		}
		AppProtos.ManageQuestResponse.Status status = a.status;
		// A SUCCESSFUL reply carrying a quest starts with 08 00 12, while an UNSUCCESSFUL one
		// starts directly with 12.
		if (status != AppProtos.ManageQuestResponse.Status.UNSUCCESSFUL)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			AppProtos.ManageQuestResponse.Status status2 = status;
			if (status2 != AppProtos.ManageQuestResponse.Status.SUCCESSFUL)
			{
				if (status2 != AppProtos.ManageQuestResponse.Status.UNSUCCESSFUL)
				{
					ProtoBuf.ProtoWriter.ThrowEnumException(b, status2);
				}
				else
				{
					ProtoBuf.ProtoWriter.WriteInt32(1, b);
				}
			}
			else
			{
				ProtoBuf.ProtoWriter.WriteInt32(0, b);
			}
		}
		AppProtos.Quest quest = a.quest;
		if (quest != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
			ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(quest, b);
			WriteQuest(quest, b);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Reads a quest reply with the same status table and merging rules as the NPC reply.
	/// </summary>
	private static AppProtos.ManageQuestResponse ReadManageQuestResponse(AppProtos.ManageQuestResponse a, ProtoBuf.ProtoReader b)
	{
		AppProtos.ManageQuestResponse.Status status = AppProtos.ManageQuestResponse.Status.SUCCESSFUL;
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (a == null)
					{
						AppProtos.ManageQuestResponse manageQuestResponse = new AppProtos.ManageQuestResponse();
						ProtoBuf.ProtoReader.NoteObject(manageQuestResponse, b);
						a = manageQuestResponse;
					}
					b.AppendExtensionData(a);
				}
				else
				{
					if (a == null)
					{
						AppProtos.ManageQuestResponse manageQuestResponse2 = new AppProtos.ManageQuestResponse();
						ProtoBuf.ProtoReader.NoteObject(manageQuestResponse2, b);
						a = manageQuestResponse2;
					}
					AppProtos.Quest quest = a.quest;
					ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(b);
					// Merges into any quest already on a; a null result leaves it untouched.
					AppProtos.Quest quest2 = ReadQuest(quest, b);
					ProtoBuf.ProtoReader.EndSubItem(subItemToken, b);
					AppProtos.Quest quest3 = quest2;
					if (quest3 != null)
					{
						a.quest = quest3;
					}
				}
			}
			else
			{
				if (a == null)
				{
					AppProtos.ManageQuestResponse manageQuestResponse3 = new AppProtos.ManageQuestResponse();
					ProtoBuf.ProtoReader.NoteObject(manageQuestResponse3, b);
					a = manageQuestResponse3;
				}
				// 0 becomes SUCCESSFUL and 1 becomes UNSUCCESSFUL, while other numbers throw. A
				// missing field 1 leaves the status as it was.
				int num2 = b.ReadInt32();
				if (num2 != 0)
				{
					if (num2 != 1)
					{
						b.ThrowEnumException(typeof(AppProtos.ManageQuestResponse.Status), num2);
					}
					else
					{
						status = AppProtos.ManageQuestResponse.Status.UNSUCCESSFUL;
					}
				}
				else
				{
					status = AppProtos.ManageQuestResponse.Status.SUCCESSFUL;
				}
				AppProtos.ManageQuestResponse.Status status2 = status;
				a.status = status2;
			}
		}
		// Guarantees a non-null reply even for an empty body.
		if (a == null)
		{
			AppProtos.ManageQuestResponse manageQuestResponse4 = new AppProtos.ManageQuestResponse();
			ProtoBuf.ProtoReader.NoteObject(manageQuestResponse4, b);
			a = manageQuestResponse4;
		}
		return a;
	}

	/// <summary>
	/// Writes a bare quest status: 08 00 for SUCCESSFUL and 08 01 for UNSUCCESSFUL.
	/// </summary>
	private static void WriteStatus(AppProtos.ManageQuestResponse.Status a, ProtoBuf.ProtoWriter b)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		if (a != AppProtos.ManageQuestResponse.Status.SUCCESSFUL)
		{
			if (a != AppProtos.ManageQuestResponse.Status.UNSUCCESSFUL)
			{
				ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
			}
			else
			{
				ProtoBuf.ProtoWriter.WriteInt32(1, b);
			}
		}
		else
		{
			ProtoBuf.ProtoWriter.WriteInt32(0, b);
		}
	}

	/// <summary>
	/// Decodes a quest status varint: 0 gives SUCCESSFUL, 1 gives UNSUCCESSFUL, and anything else
	/// throws.
	/// </summary>
	private static AppProtos.ManageQuestResponse.Status ReadStatus(AppProtos.ManageQuestResponse.Status a, ProtoBuf.ProtoReader b)
	{
		AppProtos.ManageQuestResponse.Status status = AppProtos.ManageQuestResponse.Status.SUCCESSFUL;
		int num = b.ReadInt32();
		if (num != 0)
		{
			if (num != 1)
			{
				b.ThrowEnumException(typeof(AppProtos.ManageQuestResponse.Status), num);
			}
			else
			{
				status = AppProtos.ManageQuestResponse.Status.UNSUCCESSFUL;
			}
		}
		else
		{
			status = AppProtos.ManageQuestResponse.Status.SUCCESSFUL;
		}
		return status;
	}

	/// <summary>
	/// Request for banned song titles: the operation goes in field 1 unless it is CREATE, and the song
	/// title is nested in field 2 through WriteSongTitle.
	/// </summary>
	private static void WriteManageSongTitleBlacklistRequest(AppProtos.ManageSongTitleBlacklistRequest a, ProtoBuf.ProtoWriter b)
	{
		if (a.GetType() != typeof(AppProtos.ManageSongTitleBlacklistRequest))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.ManageSongTitleBlacklistRequest), a.GetType());
		}
		AppProtos.ManageSongTitleBlacklistRequest.Operation operation = a.operation;
		if (operation != AppProtos.ManageSongTitleBlacklistRequest.Operation.GET)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			AppProtos.ManageSongTitleBlacklistRequest.Operation operation2 = operation;
			if (operation2 != AppProtos.ManageSongTitleBlacklistRequest.Operation.GET)
			{
				if (operation2 != AppProtos.ManageSongTitleBlacklistRequest.Operation.PUT)
				{
					ProtoBuf.ProtoWriter.ThrowEnumException(b, operation2);
				}
				else
				{
					// DELETE encodes as 08 02, and values other than CREATE and DELETE throw.
					ProtoBuf.ProtoWriter.WriteInt32(2, b);
				}
			}
			else
			{
				ProtoBuf.ProtoWriter.WriteInt32(1, b);
			}
		}
		AppProtos.SongTitle songTitle = a.songTitle;
		// A null song title leaves field 2 out. A CREATE request with no title and no kept unknown
		// fields therefore encodes to zero bytes.
		if (songTitle != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
			// The token from StartSubItem must reach EndSubItem after WriteSongTitle so the length
			// prefix matches the title's bytes.
			ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(songTitle, b);
			WriteSongTitle(songTitle, b);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Reads a banned-title request, creating the object lazily and merging any song title already
	/// on a.
	/// </summary>
	private static AppProtos.ManageSongTitleBlacklistRequest ReadManageSongTitleBlacklistRequest(AppProtos.ManageSongTitleBlacklistRequest a, ProtoBuf.ProtoReader b)
	{
		AppProtos.ManageSongTitleBlacklistRequest.Operation operation = AppProtos.ManageSongTitleBlacklistRequest.Operation.GET;
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (a == null)
					{
						AppProtos.ManageSongTitleBlacklistRequest manageSongTitleBlacklistRequest = new AppProtos.ManageSongTitleBlacklistRequest();
						ProtoBuf.ProtoReader.NoteObject(manageSongTitleBlacklistRequest, b);
						a = manageSongTitleBlacklistRequest;
					}
					// Unrecognised field numbers are stored on a, so they are written out again by
					// the writer.
					b.AppendExtensionData(a);
				}
				else
				{
					if (a == null)
					{
						AppProtos.ManageSongTitleBlacklistRequest manageSongTitleBlacklistRequest2 = new AppProtos.ManageSongTitleBlacklistRequest();
						ProtoBuf.ProtoReader.NoteObject(manageSongTitleBlacklistRequest2, b);
						a = manageSongTitleBlacklistRequest2;
					}
					AppProtos.SongTitle songTitle = a.songTitle;
					ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(b);
					// Passing the current title lets a repeated field 2 merge; the sub-item stops
					// ReadSongTitle at this field's end.
					AppProtos.SongTitle songTitle2 = ReadSongTitle(songTitle, b);
					ProtoBuf.ProtoReader.EndSubItem(subItemToken, b);
					AppProtos.SongTitle songTitle3 = songTitle2;
					if (songTitle3 != null)
					{
						a.songTitle = songTitle3;
					}
				}
			}
			else
			{
				if (a == null)
				{
					AppProtos.ManageSongTitleBlacklistRequest manageSongTitleBlacklistRequest3 = new AppProtos.ManageSongTitleBlacklistRequest();
					ProtoBuf.ProtoReader.NoteObject(manageSongTitleBlacklistRequest3, b);
					a = manageSongTitleBlacklistRequest3;
				}
				// 1 gives CREATE, 2 gives DELETE, and other numbers throw.
				int num2 = b.ReadInt32();
				if (num2 != 1)
				{
					if (num2 != 2)
					{
						b.ThrowEnumException(typeof(AppProtos.ManageSongTitleBlacklistRequest.Operation), num2);
					}
					else
					{
						operation = AppProtos.ManageSongTitleBlacklistRequest.Operation.PUT;
					}
				}
				else
				{
					operation = AppProtos.ManageSongTitleBlacklistRequest.Operation.GET;
				}
				AppProtos.ManageSongTitleBlacklistRequest.Operation operation2 = operation;
				a.operation = operation2;
			}
		}
		// An empty body returns a new request with constructor defaults.
		if (a == null)
		{
			AppProtos.ManageSongTitleBlacklistRequest manageSongTitleBlacklistRequest4 = new AppProtos.ManageSongTitleBlacklistRequest();
			ProtoBuf.ProtoReader.NoteObject(manageSongTitleBlacklistRequest4, b);
			a = manageSongTitleBlacklistRequest4;
		}
		return a;
	}

	/// <summary>
	/// Bare operation writer for the banned-title request; unlike the message writer it always
	/// writes CREATE.
	/// </summary>
	private static void WriteOperation(AppProtos.ManageSongTitleBlacklistRequest.Operation a, ProtoBuf.ProtoWriter b)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		if (a != AppProtos.ManageSongTitleBlacklistRequest.Operation.GET)
		{
			if (a != AppProtos.ManageSongTitleBlacklistRequest.Operation.PUT)
			{
				ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
			}
			else
			{
				ProtoBuf.ProtoWriter.WriteInt32(2, b);
			}
		}
		else
		{
			ProtoBuf.ProtoWriter.WriteInt32(1, b);
		}
	}

	/// <summary>
	/// Reads one banned-title operation varint: 1 gives CREATE, 2 gives DELETE, and anything else throws.
	/// </summary>
	private static AppProtos.ManageSongTitleBlacklistRequest.Operation ReadOperation(AppProtos.ManageSongTitleBlacklistRequest.Operation a, ProtoBuf.ProtoReader b)
	{
		AppProtos.ManageSongTitleBlacklistRequest.Operation operation = AppProtos.ManageSongTitleBlacklistRequest.Operation.GET;
		int num = b.ReadInt32();
		if (num != 1)
		{
			if (num != 2)
			{
				b.ThrowEnumException(typeof(AppProtos.ManageSongTitleBlacklistRequest.Operation), num);
			}
			else
			{
				operation = AppProtos.ManageSongTitleBlacklistRequest.Operation.PUT;
			}
		}
		else
		{
			operation = AppProtos.ManageSongTitleBlacklistRequest.Operation.GET;
		}
		return operation;
	}

	/// <summary>
	/// Request for song title ideas, laid out like the other requests, with the idea nested in
	/// field 2 through WriteSongTitleInspiration.
	/// </summary>
	private static void WriteManageSongTitleInspirationRequest(AppProtos.ManageSongTitleInspirationRequest a, ProtoBuf.ProtoWriter b)
	{
		if (a.GetType() != typeof(AppProtos.ManageSongTitleInspirationRequest))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.ManageSongTitleInspirationRequest), a.GetType());
		}
		AppProtos.ManageSongTitleInspirationRequest.Operation operation = a.operation;
		if (operation != AppProtos.ManageSongTitleInspirationRequest.Operation.CREATE)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			AppProtos.ManageSongTitleInspirationRequest.Operation operation2 = operation;
			if (operation2 != AppProtos.ManageSongTitleInspirationRequest.Operation.CREATE)
			{
				if (operation2 != AppProtos.ManageSongTitleInspirationRequest.Operation.DELETE)
				{
					ProtoBuf.ProtoWriter.ThrowEnumException(b, operation2);
				}
				else
				{
					// DELETE gives 08 02, and values other than CREATE and DELETE throw.
					ProtoBuf.ProtoWriter.WriteInt32(2, b);
				}
			}
			else
			{
				ProtoBuf.ProtoWriter.WriteInt32(1, b);
			}
		}
		AppProtos.SongTitleInspiration songTitleInspiration = a.songTitleInspiration;
		// A null idea writes no field 2, so the reader keeps whatever idea it already holds.
		if (songTitleInspiration != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
			// The sub-item token must be passed to EndSubItem once WriteSongTitleInspiration
			// returns, so the length prefix covers the idea's bytes.
			ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(songTitleInspiration, b);
			WriteSongTitleInspiration(songTitleInspiration, b);
			ProtoBuf.ProtoWriter.EndSubItem(subItemToken, b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Reads a song title idea request with the same lazy creation, merging and extension handling
	/// as the other readers.
	/// </summary>
	private static AppProtos.ManageSongTitleInspirationRequest ReadManageSongTitleInspirationRequest(AppProtos.ManageSongTitleInspirationRequest a, ProtoBuf.ProtoReader b)
	{
		AppProtos.ManageSongTitleInspirationRequest.Operation operation = AppProtos.ManageSongTitleInspirationRequest.Operation.CREATE;
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (a == null)
					{
						AppProtos.ManageSongTitleInspirationRequest manageSongTitleInspirationRequest = new AppProtos.ManageSongTitleInspirationRequest();
						ProtoBuf.ProtoReader.NoteObject(manageSongTitleInspirationRequest, b);
						a = manageSongTitleInspirationRequest;
					}
					b.AppendExtensionData(a);
				}
				else
				{
					if (a == null)
					{
						AppProtos.ManageSongTitleInspirationRequest manageSongTitleInspirationRequest2 = new AppProtos.ManageSongTitleInspirationRequest();
						ProtoBuf.ProtoReader.NoteObject(manageSongTitleInspirationRequest2, b);
						a = manageSongTitleInspirationRequest2;
					}
					AppProtos.SongTitleInspiration songTitleInspiration = a.songTitleInspiration;
					ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(b);
					// The existing idea is merged with the new field-2 bytes; a null result keeps
					// the old one.
					AppProtos.SongTitleInspiration songTitleInspiration2 = ReadSongTitleInspiration(songTitleInspiration, b);
					ProtoBuf.ProtoReader.EndSubItem(subItemToken, b);
					AppProtos.SongTitleInspiration songTitleInspiration3 = songTitleInspiration2;
					if (songTitleInspiration3 != null)
					{
						a.songTitleInspiration = songTitleInspiration3;
					}
				}
			}
			else
			{
				if (a == null)
				{
					AppProtos.ManageSongTitleInspirationRequest manageSongTitleInspirationRequest3 = new AppProtos.ManageSongTitleInspirationRequest();
					ProtoBuf.ProtoReader.NoteObject(manageSongTitleInspirationRequest3, b);
					a = manageSongTitleInspirationRequest3;
				}
				// Wire 1 gives CREATE and 2 gives DELETE; any other number throws.
				int num2 = b.ReadInt32();
				if (num2 != 1)
				{
					if (num2 != 2)
					{
						b.ThrowEnumException(typeof(AppProtos.ManageSongTitleInspirationRequest.Operation), num2);
					}
					else
					{
						operation = AppProtos.ManageSongTitleInspirationRequest.Operation.DELETE;
					}
				}
				else
				{
					operation = AppProtos.ManageSongTitleInspirationRequest.Operation.CREATE;
				}
				AppProtos.ManageSongTitleInspirationRequest.Operation operation2 = operation;
				a.operation = operation2;
			}
		}
		// Returns a fresh request when the body has no fields.
		if (a == null)
		{
			AppProtos.ManageSongTitleInspirationRequest manageSongTitleInspirationRequest4 = new AppProtos.ManageSongTitleInspirationRequest();
			ProtoBuf.ProtoReader.NoteObject(manageSongTitleInspirationRequest4, b);
			a = manageSongTitleInspirationRequest4;
		}
		return a;
	}

	/// <summary>
	/// Writes a bare song title idea operation as field 1, including CREATE as 08 01 and DELETE as 08 02.
	/// </summary>
	private static void WriteOperation(AppProtos.ManageSongTitleInspirationRequest.Operation a, ProtoBuf.ProtoWriter b)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		if (a != AppProtos.ManageSongTitleInspirationRequest.Operation.CREATE)
		{
			if (a != AppProtos.ManageSongTitleInspirationRequest.Operation.DELETE)
			{
				ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
			}
			else
			{
				ProtoBuf.ProtoWriter.WriteInt32(2, b);
			}
		}
		else
		{
			ProtoBuf.ProtoWriter.WriteInt32(1, b);
		}
	}
}
