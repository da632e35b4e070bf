/*
 * Reads and writes server messages in protocol buffer wire format with protobuf-net's ProtoReader
 * and ProtoWriter: a social network link reply, task update requests and replies, and tutorial
 * progress requests and replies. Each Read method loops over field headers until the reader
 * returns zero. It creates its target only when a field arrives or at the end, so a caller that
 * passes an existing object gets that object filled in place. Nested PayloadSecurity, User and
 * Task messages go through ReadPayloadSecurity, ReadUser, ReadTask and their Write counterparts,
 * between StartSubItem and EndSubItem calls that must always be paired. Enum values are checked
 * against a fixed list in both directions, and field numbers the code does not handle are kept as
 * extension data and written back after the known fields.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
public sealed partial class MySerializer : global::ProtoBuf.Meta.TypeModel
{
  #pragma warning disable CS0169
	/// <summary>
	/// Merges one UpdateSocialNetworkResponse from the reader into obj, or into a new instance when
	/// obj is null. Fields 1 and 4 hold nested messages and field 2 the status; any other number,
	/// including 3, is stored as extension data so it survives a later write.
	/// </summary>
	private static AppProtos.UpdateSocialNetworkResponse ReadUpdateSocialNetworkResponse(AppProtos.UpdateSocialNetworkResponse obj, global::ProtoBuf.ProtoReader source)
	{
		// Holds the mapped status; it reaches obj.status only after a raw value has matched,
		// because unlisted values throw first.
		AppProtos.UpdateSocialNetworkResponse.Status value = default(AppProtos.UpdateSocialNetworkResponse.Status);
		// ReadFieldHeader returns zero at the end of the message or sub-message, which ends the
		// loop; fields may arrive in any order and may repeat, a repeated status overwriting the
		// earlier one and a repeated nested field merging into it.
		for (int field = source.ReadFieldHeader(); field > 0; field = source.ReadFieldHeader())
		{
			switch (field)
			{
			case 1:
			{
				// The object is created lazily in every branch, so an obj passed in by the caller
				// is filled in place rather than replaced.
				if (obj == null)
				{
					global::System.Object created;
					global::System.Object noted = (created = new AppProtos.UpdateSocialNetworkResponse());
					// Registers the new instance with the reader before any of its fields are set.
					global::ProtoBuf.ProtoReader.NoteObject(noted, source);
					obj = (AppProtos.UpdateSocialNetworkResponse)created;
				}
				// The current payloadSecurity is passed on, so a second field 1 in the stream
				// merges into the first instead of replacing it.
				AppProtos.PayloadSecurity payloadSecurity = obj.payloadSecurity;
				// StartSubItem reads the length prefix and limits the reader to the nested
				// message; EndSubItem with the same token must follow to restore the outer limit,
				// or the next header would be read from the wrong position.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				AppProtos.PayloadSecurity readSecurity = MySerializer.ReadPayloadSecurity(payloadSecurity, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				AppProtos.PayloadSecurity newSecurity = readSecurity;
				// A null result leaves the existing security block untouched.
				if (newSecurity != null)
				{
					obj.payloadSecurity = newSecurity;
				}
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					global::System.Object created;
					global::System.Object noted = (created = new AppProtos.UpdateSocialNetworkResponse());
					global::ProtoBuf.ProtoReader.NoteObject(noted, source);
					obj = (AppProtos.UpdateSocialNetworkResponse)created;
				}
				// Only 1, 2 and 3 are accepted; for example a raw 0 or 4 reaches
				// ThrowEnumException, which throws, so obj.status never receives an unlisted
				// value.
				int rawValue = source.ReadInt32();
				if (rawValue == 1)
				{
					value = (AppProtos.UpdateSocialNetworkResponse.Status)1;
				}
				else if (rawValue == 2)
				{
					value = (AppProtos.UpdateSocialNetworkResponse.Status)2;
				}
				else if (rawValue == 3)
				{
					value = (AppProtos.UpdateSocialNetworkResponse.Status)3;
				}
				else
				{
					source.ThrowEnumException(typeof(AppProtos.UpdateSocialNetworkResponse.Status), rawValue);
				}
				obj.status = value;
				break;
			}
			case 4:
			{
				if (obj == null)
				{
					global::System.Object created;
					global::System.Object noted = (created = new AppProtos.UpdateSocialNetworkResponse());
					global::ProtoBuf.ProtoReader.NoteObject(noted, source);
					obj = (AppProtos.UpdateSocialNetworkResponse)created;
				}
				// Same merge pattern as field 1: the existing user is read into and only replaced
				// by a non-null result.
				AppProtos.User user = obj.user;
				global::ProtoBuf.SubItemToken userToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
				AppProtos.User readUser = MySerializer.ReadUser(user, source);
				global::ProtoBuf.ProtoReader.EndSubItem(userToken, source);
				AppProtos.User newUser = readUser;
				if (newUser != null)
				{
					obj.user = newUser;
				}
				break;
			}
			default:
			{
				if (obj == null)
				{
					global::System.Object created;
					global::System.Object noted = (created = new AppProtos.UpdateSocialNetworkResponse());
					global::ProtoBuf.ProtoReader.NoteObject(noted, source);
					obj = (AppProtos.UpdateSocialNetworkResponse)created;
				}
				// Copies the raw bytes of the unhandled field onto obj so a later write can send
				// them back unchanged.
				source.AppendExtensionData(obj);
				break;
			}
			}
		}
		// A stream with no fields at all still yields a fresh, registered instance, so the method
		// never returns null.
		if (obj == null)
		{
			global::System.Object created;
			global::System.Object noted = (created = new AppProtos.UpdateSocialNetworkResponse());
			global::ProtoBuf.ProtoReader.NoteObject(noted, source);
			obj = (AppProtos.UpdateSocialNetworkResponse)created;
		}
		return obj;
	}
	/// <summary>
	/// Writes a bare Status as field 1 with varint wire type, value 1 included, unlike the message
	/// writers that skip defaults. Any value other than 1, 2 or 3 throws after the header is
	/// already written, leaving a header without a value in dest.
	/// </summary>
	private static void WriteStatus(AppProtos.UpdateSocialNetworkResponse.Status obj, global::ProtoBuf.ProtoWriter dest)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		if (obj == (AppProtos.UpdateSocialNetworkResponse.Status)1)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
			return;
		}
		if (obj == (AppProtos.UpdateSocialNetworkResponse.Status)2)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
			return;
		}
		if (obj == (AppProtos.UpdateSocialNetworkResponse.Status)3)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
			return;
		}
		global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
	}
	/// <summary>
	/// Reads a single varint and maps it to Status, accepting only 1, 2 and 3; the
	/// default-initialised result is returned only after one of those matched, because the else
	/// branch throws.
	/// </summary>
	private static AppProtos.UpdateSocialNetworkResponse.Status ReadStatus(AppProtos.UpdateSocialNetworkResponse.Status value, global::ProtoBuf.ProtoReader source)
	{
		AppProtos.UpdateSocialNetworkResponse.Status result = default(AppProtos.UpdateSocialNetworkResponse.Status);
		int rawValue = source.ReadInt32();
		if (rawValue == 1)
		{
			result = (AppProtos.UpdateSocialNetworkResponse.Status)1;
		}
		else if (rawValue == 2)
		{
			result = (AppProtos.UpdateSocialNetworkResponse.Status)2;
		}
		else if (rawValue == 3)
		{
			result = (AppProtos.UpdateSocialNetworkResponse.Status)3;
		}
		else
		{
			source.ThrowEnumException(typeof(AppProtos.UpdateSocialNetworkResponse.Status), rawValue);
		}
		return result;
	}
	/// <summary>
	/// Writes an UpdateTaskRequest: operation as field 1, each task as its own field 2, then any
	/// retained extension data.
	/// </summary>
	private static void WriteUpdateTaskRequest(AppProtos.UpdateTaskRequest obj, global::ProtoBuf.ProtoWriter dest)
	{
		// An instance of a derived type is not written field by field but falls through to
		// ThrowUnexpectedSubtype.
		if (global::System.Object.ReferenceEquals(obj.GetType(), typeof(AppProtos.UpdateTaskRequest)))
		{
			AppProtos.UpdateTaskRequest.Operation operation = obj.operation;
			// Operation 1 is omitted from the output. A reader then leaves operation at the value
			// its target starts with, so a new UpdateTaskRequest keeps 1 only if that is its
			// starting value, and an existing object keeps its old operation.
			if (operation != (AppProtos.UpdateTaskRequest.Operation)1)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
				AppProtos.UpdateTaskRequest.Operation current = operation;
				if (current == (AppProtos.UpdateTaskRequest.Operation)1)
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				}
				else if (current == (AppProtos.UpdateTaskRequest.Operation)2)
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
				}
				else
				{
					global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, current);
				}
			}
			// A null list writes nothing, the same as an empty one. Each task gets its own header
			// and length-prefixed body, so three tasks produce three field-2 entries rather than
			// one packed block.
			List<AppProtos.Task> list = obj.tasks;
			if (list != null)
			{
				foreach (AppProtos.Task task in list)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					// EndSubItem completes the length-prefixed entry begun here once WriteTask has
					// written the body.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(task, dest);
					MySerializer.WriteTask(task, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			// Retained unknown fields are written last, after the known ones.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
			return;
		}
		global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.UpdateTaskRequest), obj.GetType());
	}
	/// <summary>
	/// Merges an UpdateTaskRequest from the reader: field 1 is the operation, field 2 a task, and
	/// anything else is kept as extension data.
	/// </summary>
	private static AppProtos.UpdateTaskRequest ReadUpdateTaskRequest(AppProtos.UpdateTaskRequest obj, global::ProtoBuf.ProtoReader source)
	{
		AppProtos.UpdateTaskRequest.Operation value = default(AppProtos.UpdateTaskRequest.Operation);
		for (int field = source.ReadFieldHeader(); field > 0; field = source.ReadFieldHeader())
		{
			int tag = field;
			if (tag != 1)
			{
				if (tag != 2)
				{
					if (obj == null)
					{
						global::System.Object created;
						global::System.Object noted = (created = new AppProtos.UpdateTaskRequest());
						global::ProtoBuf.ProtoReader.NoteObject(noted, source);
						obj = (AppProtos.UpdateTaskRequest)created;
					}
					source.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						global::System.Object created;
						global::System.Object noted = (created = new AppProtos.UpdateTaskRequest());
						global::ProtoBuf.ProtoReader.NoteObject(noted, source);
						obj = (AppProtos.UpdateTaskRequest)created;
					}
					// When obj already holds a list, tasks are appended to it; an object with two
					// tasks that receives three more ends with five.
					List<AppProtos.Task> list = obj.tasks;
					if (list == null)
					{
						list = new List<AppProtos.Task>();
					}
					// Remembers the current field number so the inner loop can consume consecutive
					// entries with that number without returning to the outer loop.
					int fieldNumber = source.FieldNumber;
					do
					{
						List<AppProtos.Task> target = list;
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// Each task is read into a new object rather than merged, so every entry
						// becomes its own list element.
						AppProtos.Task task = MySerializer.ReadTask(null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						target.Add(task);
					}
					while (source.TryReadFieldHeader(fieldNumber));
				}
			}
			else
			{
				if (obj == null)
				{
					global::System.Object created;
					global::System.Object noted = (created = new AppProtos.UpdateTaskRequest());
					global::ProtoBuf.ProtoReader.NoteObject(noted, source);
					obj = (AppProtos.UpdateTaskRequest)created;
				}
				// Only 1 and 2 are valid operations; any other raw value throws before
				// obj.operation is touched.
				int rawValue = source.ReadInt32();
				if (rawValue == 1)
				{
					value = (AppProtos.UpdateTaskRequest.Operation)1;
				}
				else if (rawValue == 2)
				{
					value = (AppProtos.UpdateTaskRequest.Operation)2;
				}
				else
				{
					source.ThrowEnumException(typeof(AppProtos.UpdateTaskRequest.Operation), rawValue);
				}
				obj.operation = value;
			}
		}
		// Guarantees a non-null result even for an empty stream.
		if (obj == null)
		{
			global::System.Object created;
			global::System.Object noted = (created = new AppProtos.UpdateTaskRequest());
			global::ProtoBuf.ProtoReader.NoteObject(noted, source);
			obj = (AppProtos.UpdateTaskRequest)created;
		}
		return obj;
	}
	/// <summary>
	/// Writes a bare Operation as field 1, value 1 included, and throws after the header for
	/// anything other than 1 or 2.
	/// </summary>
	private static void WriteOperation(AppProtos.UpdateTaskRequest.Operation obj, global::ProtoBuf.ProtoWriter dest)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		if (obj == (AppProtos.UpdateTaskRequest.Operation)1)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
			return;
		}
		if (obj == (AppProtos.UpdateTaskRequest.Operation)2)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
			return;
		}
		global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
	}
	/// <summary>
	/// Maps a single varint to Operation; 1 and 2 pass and everything else throws, so the
	/// default-initialised result is never returned on its own.
	/// </summary>
	private static AppProtos.UpdateTaskRequest.Operation ReadOperation(AppProtos.UpdateTaskRequest.Operation value, global::ProtoBuf.ProtoReader source)
	{
		AppProtos.UpdateTaskRequest.Operation result = default(AppProtos.UpdateTaskRequest.Operation);
		int rawValue = source.ReadInt32();
		if (rawValue == 1)
		{
			result = (AppProtos.UpdateTaskRequest.Operation)1;
		}
		else if (rawValue == 2)
		{
			result = (AppProtos.UpdateTaskRequest.Operation)2;
		}
		else
		{
			source.ThrowEnumException(typeof(AppProtos.UpdateTaskRequest.Operation), rawValue);
		}
		return result;
	}
	/// <summary>
	/// Writes an UpdateTaskResponse: status as field 1, message as field 2, each task as a separate
	/// field 3, then retained extension data.
	/// </summary>
	private static void WriteUpdateTaskResponse(AppProtos.UpdateTaskResponse obj, global::ProtoBuf.ProtoWriter dest)
	{
		if (global::System.Object.ReferenceEquals(obj.GetType(), typeof(AppProtos.UpdateTaskResponse)))
		{
			AppProtos.UpdateTaskResponse.Status status = obj.status;
			// Status 1 is left out, and a reader then keeps whatever status its target already
			// has; value 2 is written as a varint and any other value throws after the header.
			if (status != (AppProtos.UpdateTaskResponse.Status)1)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
				AppProtos.UpdateTaskResponse.Status current = status;
				if (current == (AppProtos.UpdateTaskResponse.Status)1)
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				}
				else if (current == (AppProtos.UpdateTaskResponse.Status)2)
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
				}
				else
				{
					global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, current);
				}
			}
			// Null and empty messages are both skipped, so a reader cannot tell them apart and
			// keeps its prior message in either case.
			string text = obj.message;
			if (text != null)
			{
				if (text != "")
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.ProtoWriter.WriteString(text, dest);
				}
			}
			// Same per-task layout as the request, under field 3 instead of field 2.
			List<AppProtos.Task> list = obj.tasks;
			if (list != null)
			{
				foreach (AppProtos.Task task in list)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(task, dest);
					MySerializer.WriteTask(task, dest);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
			return;
		}
		global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.UpdateTaskResponse), obj.GetType());
	}
	/// <summary>
	/// Merges an UpdateTaskResponse: field 1 is the status, field 2 the message, field 3 a task;
	/// other numbers go to extension data.
	/// </summary>
	private static AppProtos.UpdateTaskResponse ReadUpdateTaskResponse(AppProtos.UpdateTaskResponse obj, global::ProtoBuf.ProtoReader source)
	{
		AppProtos.UpdateTaskResponse.Status value = default(AppProtos.UpdateTaskResponse.Status);
		for (int field = source.ReadFieldHeader(); field > 0; field = source.ReadFieldHeader())
		{
			int tag = field;
			if (tag != 1)
			{
				if (tag != 2)
				{
					if (tag != 3)
					{
						if (obj == null)
						{
							global::System.Object created;
							global::System.Object noted = (created = new AppProtos.UpdateTaskResponse());
							global::ProtoBuf.ProtoReader.NoteObject(noted, source);
							obj = (AppProtos.UpdateTaskResponse)created;
						}
						source.AppendExtensionData(obj);
					}
					else
					{
						if (obj == null)
						{
							global::System.Object created;
							global::System.Object noted = (created = new AppProtos.UpdateTaskResponse());
							global::ProtoBuf.ProtoReader.NoteObject(noted, source);
							obj = (AppProtos.UpdateTaskResponse)created;
						}
						List<AppProtos.Task> list = obj.tasks;
						if (list == null)
						{
							list = new List<AppProtos.Task>();
						}
						// TryReadFieldHeader advances only when the next header carries this same
						// number, so consecutive field-3 entries are all consumed here.
						int fieldNumber = source.FieldNumber;
						do
						{
							List<AppProtos.Task> target = list;
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
							AppProtos.Task task = MySerializer.ReadTask(null, source);
							global::ProtoBuf.ProtoReader.EndSubItem(token, source);
							target.Add(task);
						}
						while (source.TryReadFieldHeader(fieldNumber));
					}
				}
				else
				{
					if (obj == null)
					{
						global::System.Object created;
						global::System.Object noted = (created = new AppProtos.UpdateTaskResponse());
						global::ProtoBuf.ProtoReader.NoteObject(noted, source);
						obj = (AppProtos.UpdateTaskResponse)created;
					}
					// Only a non-null result replaces the existing message.
					string text = source.ReadString();
					if (text != null)
					{
						obj.message = text;
					}
				}
			}
			else
			{
				if (obj == null)
				{
					global::System.Object created;
					global::System.Object noted = (created = new AppProtos.UpdateTaskResponse());
					global::ProtoBuf.ProtoReader.NoteObject(noted, source);
					obj = (AppProtos.UpdateTaskResponse)created;
				}
				// This status accepts only 1 or 2; for example raw 3 throws here even though the
				// social network status allows 3, since each enum is checked against its own list.
				int rawValue = source.ReadInt32();
				if (rawValue == 1)
				{
					value = (AppProtos.UpdateTaskResponse.Status)1;
				}
				else if (rawValue == 2)
				{
					value = (AppProtos.UpdateTaskResponse.Status)2;
				}
				else
				{
					source.ThrowEnumException(typeof(AppProtos.UpdateTaskResponse.Status), rawValue);
				}
				obj.status = value;
			}
		}
		if (obj == null)
		{
			global::System.Object created;
			global::System.Object noted = (created = new AppProtos.UpdateTaskResponse());
			global::ProtoBuf.ProtoReader.NoteObject(noted, source);
			obj = (AppProtos.UpdateTaskResponse)created;
		}
		return obj;
	}
	/// <summary>
	/// Writes a bare UpdateTaskResponse.Status as field 1, value 1 included, and throws for
	/// anything but 1 or 2.
	/// </summary>
	private static void WriteStatus(AppProtos.UpdateTaskResponse.Status obj, global::ProtoBuf.ProtoWriter dest)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		if (obj == (AppProtos.UpdateTaskResponse.Status)1)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
			return;
		}
		if (obj == (AppProtos.UpdateTaskResponse.Status)2)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
			return;
		}
		global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
	}
	/// <summary>
	/// Reads a single varint as UpdateTaskResponse.Status, accepting 1 and 2 and throwing for
	/// everything else.
	/// </summary>
	private static AppProtos.UpdateTaskResponse.Status ReadStatus(AppProtos.UpdateTaskResponse.Status value, global::ProtoBuf.ProtoReader source)
	{
		AppProtos.UpdateTaskResponse.Status result = default(AppProtos.UpdateTaskResponse.Status);
		int rawValue = source.ReadInt32();
		if (rawValue == 1)
		{
			result = (AppProtos.UpdateTaskResponse.Status)1;
		}
		else if (rawValue == 2)
		{
			result = (AppProtos.UpdateTaskResponse.Status)2;
		}
		else
		{
			source.ThrowEnumException(typeof(AppProtos.UpdateTaskResponse.Status), rawValue);
		}
		return result;
	}
	/// <summary>
	/// Writes an UpdateTutorialProgressRequest: the security block as field 1 when present, the
	/// progress number as field 2 when non-zero, then retained extension data.
	/// </summary>
	private static void WriteUpdateTutorialProgressRequest(AppProtos.UpdateTutorialProgressRequest obj, global::ProtoBuf.ProtoWriter dest)
	{
		if (global::System.Object.ReferenceEquals(obj.GetType(), typeof(AppProtos.UpdateTutorialProgressRequest)))
		{
			AppProtos.PayloadSecurity payloadSecurity = obj.payloadSecurity;
			// A null payloadSecurity writes no field, so a reader keeps whatever security block
			// its target already holds.
			if (payloadSecurity != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(payloadSecurity, dest);
				MySerializer.WritePayloadSecurity(payloadSecurity, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
			int tutorialProgress = obj.tutorialProgress;
			// Zero is omitted, so a progress of 0 arrives as an absent field and a reader leaves
			// tutorialProgress as it was. A negative value is written as a ten-byte varint,
			// because a negative int32 is sign-extended on the wire.
			if (tutorialProgress != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(tutorialProgress, dest);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
			return;
		}
		global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.UpdateTutorialProgressRequest), obj.GetType());
	}
	/// <summary>
	/// Merges an UpdateTutorialProgressRequest: field 1 merges into the existing security block,
	/// field 2 sets the progress directly, and other numbers are kept as extension data.
	/// </summary>
	private static AppProtos.UpdateTutorialProgressRequest ReadUpdateTutorialProgressRequest(AppProtos.UpdateTutorialProgressRequest obj, global::ProtoBuf.ProtoReader source)
	{
		for (int field = source.ReadFieldHeader(); field > 0; field = source.ReadFieldHeader())
		{
			int tag = field;
			if (tag != 1)
			{
				if (tag != 2)
				{
					if (obj == null)
					{
						global::System.Object created;
						global::System.Object noted = (created = new AppProtos.UpdateTutorialProgressRequest());
						global::ProtoBuf.ProtoReader.NoteObject(noted, source);
						obj = (AppProtos.UpdateTutorialProgressRequest)created;
					}
					source.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						global::System.Object created;
						global::System.Object noted = (created = new AppProtos.UpdateTutorialProgressRequest());
						global::ProtoBuf.ProtoReader.NoteObject(noted, source);
						obj = (AppProtos.UpdateTutorialProgressRequest)created;
					}
					// Any int32 is accepted with no range check; if field 2 repeats, the last
					// value wins.
					int tutorialProgress = source.ReadInt32();
					obj.tutorialProgress = tutorialProgress;
				}
			}
			else
			{
				if (obj == null)
				{
					global::System.Object created;
					global::System.Object noted = (created = new AppProtos.UpdateTutorialProgressRequest());
					global::ProtoBuf.ProtoReader.NoteObject(noted, source);
					obj = (AppProtos.UpdateTutorialProgressRequest)created;
				}
				// The current block is read into and only a non-null result replaces it, as in the
				// other security fields.
				AppProtos.PayloadSecurity payloadSecurity = obj.payloadSecurity;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				AppProtos.PayloadSecurity readSecurity = MySerializer.ReadPayloadSecurity(payloadSecurity, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				AppProtos.PayloadSecurity newSecurity = readSecurity;
				if (newSecurity != null)
				{
					obj.payloadSecurity = newSecurity;
				}
			}
		}
		if (obj == null)
		{
			global::System.Object created;
			global::System.Object noted = (created = new AppProtos.UpdateTutorialProgressRequest());
			global::ProtoBuf.ProtoReader.NoteObject(noted, source);
			obj = (AppProtos.UpdateTutorialProgressRequest)created;
		}
		return obj;
	}
	/// <summary>
	/// Writes an UpdateTutorialProgressResponse: the security block as field 1 when present and the
	/// status as field 2, followed by retained extension data.
	/// </summary>
	private static void WriteUpdateTutorialProgressResponse(AppProtos.UpdateTutorialProgressResponse obj, global::ProtoBuf.ProtoWriter dest)
	{
		if (global::System.Object.ReferenceEquals(obj.GetType(), typeof(AppProtos.UpdateTutorialProgressResponse)))
		{
			AppProtos.PayloadSecurity payloadSecurity = obj.payloadSecurity;
			if (payloadSecurity != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(payloadSecurity, dest);
				MySerializer.WritePayloadSecurity(payloadSecurity, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
			AppProtos.UpdateTutorialProgressResponse.Status status = obj.status;
			// The skipped value here is 2, not 1 as in the task messages: status 2 is not written,
			// status 1 is written under field 2, and any other value throws after the header.
			if (status != (AppProtos.UpdateTutorialProgressResponse.Status)2)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
				AppProtos.UpdateTutorialProgressResponse.Status current = status;
				if (current == (AppProtos.UpdateTutorialProgressResponse.Status)1)
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				}
				else if (current == (AppProtos.UpdateTutorialProgressResponse.Status)2)
				{
					global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
				}
				else
				{
					global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, current);
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
			return;
		}
		global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.UpdateTutorialProgressResponse), obj.GetType());
	}
	/// <summary>
	/// Merges an UpdateTutorialProgressResponse; status travels in field 2 here, whereas the task
	/// response carries it in field 1.
	/// </summary>
	private static AppProtos.UpdateTutorialProgressResponse ReadUpdateTutorialProgressResponse(AppProtos.UpdateTutorialProgressResponse obj, global::ProtoBuf.ProtoReader source)
	{
		AppProtos.UpdateTutorialProgressResponse.Status value = default(AppProtos.UpdateTutorialProgressResponse.Status);
		for (int field = source.ReadFieldHeader(); field > 0; field = source.ReadFieldHeader())
		{
			int tag = field;
			if (tag != 1)
			{
				if (tag != 2)
				{
					if (obj == null)
					{
						global::System.Object created;
						global::System.Object noted = (created = new AppProtos.UpdateTutorialProgressResponse());
						global::ProtoBuf.ProtoReader.NoteObject(noted, source);
						obj = (AppProtos.UpdateTutorialProgressResponse)created;
					}
					source.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						global::System.Object created;
						global::System.Object noted = (created = new AppProtos.UpdateTutorialProgressResponse());
						global::ProtoBuf.ProtoReader.NoteObject(noted, source);
						obj = (AppProtos.UpdateTutorialProgressResponse)created;
					}
					// Raw 1 or 2 sets status and anything else throws; because the writer omits 2,
					// a message without field 2 leaves status unchanged.
					int rawValue = source.ReadInt32();
					if (rawValue == 1)
					{
						value = (AppProtos.UpdateTutorialProgressResponse.Status)1;
					}
					else if (rawValue == 2)
					{
						value = (AppProtos.UpdateTutorialProgressResponse.Status)2;
					}
					else
					{
						source.ThrowEnumException(typeof(AppProtos.UpdateTutorialProgressResponse.Status), rawValue);
					}
					obj.status = value;
				}
			}
			else
			{
				if (obj == null)
				{
					global::System.Object created;
					global::System.Object noted = (created = new AppProtos.UpdateTutorialProgressResponse());
					global::ProtoBuf.ProtoReader.NoteObject(noted, source);
					obj = (AppProtos.UpdateTutorialProgressResponse)created;
				}
				// The existing security block is merged into, as in the request reader.
				AppProtos.PayloadSecurity payloadSecurity = obj.payloadSecurity;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				AppProtos.PayloadSecurity readSecurity = MySerializer.ReadPayloadSecurity(payloadSecurity, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				AppProtos.PayloadSecurity newSecurity = readSecurity;
				if (newSecurity != null)
				{
					obj.payloadSecurity = newSecurity;
				}
			}
		}
		if (obj == null)
		{
			global::System.Object created;
			global::System.Object noted = (created = new AppProtos.UpdateTutorialProgressResponse());
			global::ProtoBuf.ProtoReader.NoteObject(noted, source);
			obj = (AppProtos.UpdateTutorialProgressResponse)created;
		}
		return obj;
	}
	/// <summary>
	/// Writes a bare tutorial Status under field 1, although the response message carries it under
	/// field 2; value 2 is written here even though the message writer skips it.
	/// </summary>
	private static void WriteStatus(AppProtos.UpdateTutorialProgressResponse.Status obj, global::ProtoBuf.ProtoWriter dest)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		if (obj == (AppProtos.UpdateTutorialProgressResponse.Status)1)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
			return;
		}
		if (obj == (AppProtos.UpdateTutorialProgressResponse.Status)2)
		{
			global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
			return;
		}
		global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
	}
	/// <summary>
	/// Reads one varint as the tutorial Status; only 1 and 2 pass and others throw.
	/// </summary>
	private static AppProtos.UpdateTutorialProgressResponse.Status ReadStatus(AppProtos.UpdateTutorialProgressResponse.Status value, global::ProtoBuf.ProtoReader source)
	{
		AppProtos.UpdateTutorialProgressResponse.Status result = default(AppProtos.UpdateTutorialProgressResponse.Status);
		int rawValue = source.ReadInt32();
		if (rawValue == 1)
		{
			result = (AppProtos.UpdateTutorialProgressResponse.Status)1;
		}
		else if (rawValue == 2)
		{
			result = (AppProtos.UpdateTutorialProgressResponse.Status)2;
		}
		else
		{
			source.ThrowEnumException(typeof(AppProtos.UpdateTutorialProgressResponse.Status), rawValue);
		}
		return result;
	}
    #pragma warning restore CS0169
}
