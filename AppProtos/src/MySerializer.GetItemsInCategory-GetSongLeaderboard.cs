/*
 * Translates game messages between their in-memory objects and protobuf's tagged binary encoding,
 * using protobuf-net's low-level ProtoWriter and ProtoReader. Each Write method emits its fields
 * in ascending field-number order and leaves out zero, null or SUCCESS values. It wraps nested
 * messages as length-prefixed sub-items and ends by appending any unknown fields kept from an
 * earlier read. Each Read method loops over field headers until the reader reports the end of the
 * current message, creates its target object on the first field, and dispatches on field number.
 * Status enums travel as small integers starting at 1, and both directions throw on any code
 * outside the listed members.
 */
using AppProtos;
using ProtoBuf.Meta;
using System;

public sealed partial class MySerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Maps the varint at the reader's current position to a fame-leaderboard status: 1 → ProtoResponseMappingError,
	/// 2 → UserNotOnLaaderboards, 3 → Success; any other code, such as 0 or 4, goes to
	/// ThrowEnumException with the enum type and the raw number. The caller must already have
	/// consumed the field header, because only the value is read here.
	/// </summary>
	static AppProtos.GetFameLeaderboardResponse.Status ReadStatus(AppProtos.GetFameLeaderboardResponse.Status value, ProtoBuf.ProtoReader reader)
	{
		// Starts at the enum default; a matched case overwrites it, and an unmatched code is
		// handed to ThrowEnumException instead.
		AppProtos.GetFameLeaderboardResponse.Status result = default;
		// ReadInt32 decodes a varint, so the single byte 0x03 gives 3 and selects
		// Success.
		int num = reader.ReadInt32();
		switch(num)
		{
			case 1:
				result = AppProtos.GetFameLeaderboardResponse.Status.ProtoResponseMappingError;
				break;
			case 2:
				result = AppProtos.GetFameLeaderboardResponse.Status.UserNotOnLaaderboards;
				break;
			case 3:
				result = AppProtos.GetFameLeaderboardResponse.Status.Success;
				break;
			default:
				reader.ThrowEnumException(typeof(AppProtos.GetFameLeaderboardResponse.Status), num);
				break;
		}
		return result;
	}

	/// <summary>
	/// Encodes a one-field request: categoryId as field 1 with varint wire type, followed by any
	/// extension data. For example, categoryId 5 becomes the header byte 0x08 ((1 &lt;&lt; 3) | 0)
	/// then 0x05, and 300 becomes 0x08 0xAC 0x02.
	/// </summary>
	static void WriteGetItemsInCategoryRequest(AppProtos.GetItemsInCategoryRequest message, ProtoBuf.ProtoWriter writer)
	{
		// Exact type match: an instance of a subclass is rejected rather than written as this
		// type, because any extra state it carries has no field here.
		if (((object)message.GetType() != (object)typeof(AppProtos.GetItemsInCategoryRequest))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.GetItemsInCategoryRequest), message.GetType());
		}
		uint num = message.categoryId;
		// Zero is the default and is left off the wire; when field 1 is absent, reading leaves
		// categoryId at whatever the target object already holds.
		if ((num == 0)) {
		}
		else {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
		}
		// Written last so that unknown fields stored by reader.AppendExtensionData during a read
		// are re-emitted and survive a read/write round trip.
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Merges fields into message, or into a new instance when message is null. ReadFieldHeader
	/// returns 0 at the end of the current message or sub-item, which ends the loop. A repeated
	/// field 1 simply overwrites categoryId, so the last value wins.
	/// </summary>
	static AppProtos.GetItemsInCategoryRequest ReadGetItemsInCategoryRequest(AppProtos.GetItemsInCategoryRequest message, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((0 < (num = reader.ReadFieldHeader()))) {
			switch(num)
			{
				case 1: {
					// The object is created on the first field rather than up front, so a
					// caller-supplied message is reused; NoteObject registers the new instance
					// with the reader before any field is stored on it.
					if ((message == null)) {
						AppProtos.GetItemsInCategoryRequest typedInstance = new AppProtos.GetItemsInCategoryRequest();
						ProtoBuf.ProtoReader.NoteObject(typedInstance, reader);
						message = typedInstance;
					}
					uint num2 = reader.ReadUInt32();
					message.categoryId = num2;
					continue;
				}
				// Unrecognised field numbers are stored on the message rather than skipped, so the
				// matching writer can append them again.
				default: {
					if ((message == null)) {
						AppProtos.GetItemsInCategoryRequest typedInstance2 = new AppProtos.GetItemsInCategoryRequest();
						ProtoBuf.ProtoReader.NoteObject(typedInstance2, reader);
						message = typedInstance2;
					}
					reader.AppendExtensionData(message);
					continue;
				}
			}
		}
		// Reached when the payload held no fields and no message was passed in; an empty input
		// therefore still returns a fresh instance, never null.
		if ((message == null)) {
			AppProtos.GetItemsInCategoryRequest typedInstance3 = new AppProtos.GetItemsInCategoryRequest();
			ProtoBuf.ProtoReader.NoteObject(typedInstance3, reader);
			message = typedInstance3;
		}
		return message;
	}

	/// <summary>
	/// Writes field 1 (payloadSecurity sub-message), field 2 (status, only when not ProtoResponseMappingError) and
	/// field 3 (one ItemAwarded per entry), then the extension data.
	/// </summary>
	static void WriteGetOfferWallPaymentsResponse(AppProtos.GetOfferWallPaymentsResponse message, ProtoBuf.ProtoWriter writer)
	{
		if (((object)message.GetType() != (object)typeof(AppProtos.GetOfferWallPaymentsResponse))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.GetOfferWallPaymentsResponse), message.GetType());
		}
		{
			// A null payloadSecurity is omitted entirely. A non-null one is length-delimited:
			// StartSubItem opens the nested message and EndSubItem closes it with the token, so
			// WritePayloadSecurity must write everything between that pair.
			AppProtos.PayloadSecurity tmp = message.payloadSecurity;
			if ((tmp == null)) {
			}
			else {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
				WritePayloadSecurity(tmp, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		AppProtos.GetOfferWallPaymentsResponse.Status value = message.status;
		// Only non-ProtoResponseMappingError statuses reach the wire; a reader that sees no field 2 keeps the
		// target's existing status. For example, Success is written as 0x10 ((2 <<
		// 3) | 0) followed by 0x02.
		if ((value != AppProtos.GetOfferWallPaymentsResponse.Status.ProtoResponseMappingError)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			switch(value)
			{
				case AppProtos.GetOfferWallPaymentsResponse.Status.ProtoResponseMappingError:
					ProtoBuf.ProtoWriter.WriteInt32(1, writer);
					break;
				case AppProtos.GetOfferWallPaymentsResponse.Status.Success:
					ProtoBuf.ProtoWriter.WriteInt32(2, writer);
					break;
				default:
					// An unlisted enum value throws here, after payloadSecurity has already been
					// written to the writer.
					ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
					break;
			}
		}
		{
			// Each entry gets its own field-3 header and length prefix, so the list is repeated
			// rather than packed. A null list and an empty list both produce no bytes.
			System.Collections.Generic.List<AppProtos.ItemAwarded> list = message.offerWallPayments;
			if ((list == null)) {
			}
			else {
				System.Collections.Generic.List<AppProtos.ItemAwarded>.Enumerator enumerator;
				using (enumerator = list.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						AppProtos.ItemAwarded item = enumerator.Current;
						ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
						WriteItemAwarded(item, writer);
						ProtoBuf.ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Field 1 merges into the existing payloadSecurity, field 2 decodes the status code, and field
	/// 3 reads each ItemAwarded as a length-delimited sub-item. Any other field is kept as
	/// extension data.
	/// </summary>
	static AppProtos.GetOfferWallPaymentsResponse ReadGetOfferWallPaymentsResponse(AppProtos.GetOfferWallPaymentsResponse message, ProtoBuf.ProtoReader reader)
	{
		AppProtos.GetOfferWallPaymentsResponse.Status result = default;
		int num;
		while ((0 < (num = reader.ReadFieldHeader()))) {
			switch(num)
			{
				case 1: {
					if ((message == null)) {
						AppProtos.GetOfferWallPaymentsResponse typedInstance = new AppProtos.GetOfferWallPaymentsResponse();
						ProtoBuf.ProtoReader.NoteObject(typedInstance, reader);
						message = typedInstance;
					}
					// The existing payloadSecurity is passed in, so a second field-1 occurrence
					// merges into the same object instead of replacing it.
					AppProtos.PayloadSecurity existing = message.payloadSecurity;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					AppProtos.PayloadSecurity payloadSecurity = ReadPayloadSecurity(existing, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					// The stored reference changes only when ReadPayloadSecurity returns non-null.
					if ((payloadSecurity != null)) {
						message.payloadSecurity = payloadSecurity;
					}
					continue;
				}
				case 2: {
					if ((message == null)) {
						AppProtos.GetOfferWallPaymentsResponse typedInstance2 = new AppProtos.GetOfferWallPaymentsResponse();
						ProtoBuf.ProtoReader.NoteObject(typedInstance2, reader);
						message = typedInstance2;
					}
					// Uses the same mapping as the standalone ReadStatus for this enum: 1 →
					// ProtoResponseMappingError, 2 → Success, anything else throws. An explicit 1 on
					// the wire therefore sets ProtoResponseMappingError, even though the writer never emits it.
					int num2 = reader.ReadInt32();
					switch(num2)
					{
						case 1:
							result = AppProtos.GetOfferWallPaymentsResponse.Status.ProtoResponseMappingError;
							break;
						case 2:
							result = AppProtos.GetOfferWallPaymentsResponse.Status.Success;
							break;
						default:
							reader.ThrowEnumException(typeof(AppProtos.GetOfferWallPaymentsResponse.Status), num2);
							break;
					}
					message.status = result;
					continue;
				}
				case 3: {
					if ((message == null)) {
						AppProtos.GetOfferWallPaymentsResponse typedInstance3 = new AppProtos.GetOfferWallPaymentsResponse();
						ProtoBuf.ProtoReader.NoteObject(typedInstance3, reader);
						message = typedInstance3;
					}
					System.Collections.Generic.List<AppProtos.ItemAwarded> list = message.offerWallPayments;
					if ((list == null)) {
						list = new System.Collections.Generic.List<AppProtos.ItemAwarded>();
					}
					// The field number is captured so that TryReadFieldHeader keeps consuming
					// consecutive field-3 entries in one pass; at a different number it stops, and
					// the outer loop takes over. With tags 3, 3, 2, 3, two items are read here,
					// then the status, then one more item on a later pass.
					int fieldNumber = reader.FieldNumber;
					do
					{
						ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
						// A null target means each element is built as a fresh ItemAwarded rather
						// than merged into an earlier one.
						AppProtos.ItemAwarded itemAwarded = ReadItemAwarded(null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token2, reader);
						list.Add(itemAwarded);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					continue;
				}
				default: {
					if ((message == null)) {
						AppProtos.GetOfferWallPaymentsResponse typedInstance4 = new AppProtos.GetOfferWallPaymentsResponse();
						ProtoBuf.ProtoReader.NoteObject(typedInstance4, reader);
						message = typedInstance4;
					}
					reader.AppendExtensionData(message);
					continue;
				}
			}
		}
		// An empty input still yields a new instance rather than null.
		if ((message == null)) {
			AppProtos.GetOfferWallPaymentsResponse typedInstance5 = new AppProtos.GetOfferWallPaymentsResponse();
			ProtoBuf.ProtoReader.NoteObject(typedInstance5, reader);
			message = typedInstance5;
		}
		return message;
	}

	/// <summary>
	/// Writes the status as a standalone field 1 varint and, unlike the message writer, always
	/// includes ProtoResponseMappingError (as 1). For example, Success becomes 0x08 0x02.
	/// </summary>
	static void WriteStatus(AppProtos.GetOfferWallPaymentsResponse.Status value, ProtoBuf.ProtoWriter writer)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		switch(value)
		{
			case AppProtos.GetOfferWallPaymentsResponse.Status.ProtoResponseMappingError:
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				break;
			case AppProtos.GetOfferWallPaymentsResponse.Status.Success:
				ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
				break;
		}
	}

	/// <summary>
	/// Reads only the varint value after a header the caller has already consumed, using the codes
	/// of WriteStatus: 1 → ProtoResponseMappingError, 2 → Success, any other code throws.
	/// </summary>
	static AppProtos.GetOfferWallPaymentsResponse.Status ReadStatus(AppProtos.GetOfferWallPaymentsResponse.Status value, ProtoBuf.ProtoReader reader)
	{
		AppProtos.GetOfferWallPaymentsResponse.Status result = default;
		int num = reader.ReadInt32();
		switch(num)
		{
			case 1:
				result = AppProtos.GetOfferWallPaymentsResponse.Status.ProtoResponseMappingError;
				break;
			case 2:
				result = AppProtos.GetOfferWallPaymentsResponse.Status.Success;
				break;
			default:
				reader.ThrowEnumException(typeof(AppProtos.GetOfferWallPaymentsResponse.Status), num);
				break;
		}
		return result;
	}

	/// <summary>
	/// Uses the same layout as the offer-wall response: payloadSecurity as field 1 and status as
	/// field 2, with field 3 carrying one QuestLine sub-message per entry in list order.
	/// </summary>
	static void WriteGetRandomQuestsResponse(AppProtos.GetRandomQuestsResponse message, ProtoBuf.ProtoWriter writer)
	{
		if (((object)message.GetType() != (object)typeof(AppProtos.GetRandomQuestsResponse))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.GetRandomQuestsResponse), message.GetType());
		}
		{
			AppProtos.PayloadSecurity tmp = message.payloadSecurity;
			if ((tmp == null)) {
			}
			else {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
				WritePayloadSecurity(tmp, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		AppProtos.GetRandomQuestsResponse.Status value = message.status;
		// ProtoResponseMappingError produces no bytes; Success produces 0x10 0x02.
		if ((value != AppProtos.GetRandomQuestsResponse.Status.ProtoResponseMappingError)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			switch(value)
			{
				case AppProtos.GetRandomQuestsResponse.Status.ProtoResponseMappingError:
					ProtoBuf.ProtoWriter.WriteInt32(1, writer);
					break;
				case AppProtos.GetRandomQuestsResponse.Status.Success:
					ProtoBuf.ProtoWriter.WriteInt32(2, writer);
					break;
				default:
					ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
					break;
			}
		}
		{
			System.Collections.Generic.List<AppProtos.QuestLine> list = message.quests;
			if ((list == null)) {
			}
			else {
				System.Collections.Generic.List<AppProtos.QuestLine>.Enumerator enumerator;
				using (enumerator = list.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						AppProtos.QuestLine item = enumerator.Current;
						// Entries go out in list order, and the reader adds them in the order it
						// meets them, so the order of quests is kept across the wire.
						ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
						WriteQuestLine(item, writer);
						ProtoBuf.ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Merges into message, or into a new instance created on the first field. Field 1 merges
	/// payloadSecurity, field 2 decodes the status, field 3 reads QuestLine entries, and unknown
	/// fields go to extension data.
	/// </summary>
	static AppProtos.GetRandomQuestsResponse ReadGetRandomQuestsResponse(AppProtos.GetRandomQuestsResponse message, ProtoBuf.ProtoReader reader)
	{
		AppProtos.GetRandomQuestsResponse.Status result = default;
		int num;
		while ((0 < (num = reader.ReadFieldHeader()))) {
			switch(num)
			{
				case 1: {
					if ((message == null)) {
						AppProtos.GetRandomQuestsResponse typedInstance = new AppProtos.GetRandomQuestsResponse();
						ProtoBuf.ProtoReader.NoteObject(typedInstance, reader);
						message = typedInstance;
					}
					// Passing the current payloadSecurity lets repeated occurrences of field 1
					// merge their contents into one object.
					AppProtos.PayloadSecurity existing = message.payloadSecurity;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					AppProtos.PayloadSecurity payloadSecurity = ReadPayloadSecurity(existing, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if ((payloadSecurity != null)) {
						message.payloadSecurity = payloadSecurity;
					}
					continue;
				}
				case 2: {
					if ((message == null)) {
						AppProtos.GetRandomQuestsResponse typedInstance2 = new AppProtos.GetRandomQuestsResponse();
						ProtoBuf.ProtoReader.NoteObject(typedInstance2, reader);
						message = typedInstance2;
					}
					// 1 → ProtoResponseMappingError and 2 → Success; a 0 or 3 from a mismatched peer
					// throws instead of producing a silent default.
					int num2 = reader.ReadInt32();
					switch(num2)
					{
						case 1:
							result = AppProtos.GetRandomQuestsResponse.Status.ProtoResponseMappingError;
							break;
						case 2:
							result = AppProtos.GetRandomQuestsResponse.Status.Success;
							break;
						default:
							reader.ThrowEnumException(typeof(AppProtos.GetRandomQuestsResponse.Status), num2);
							break;
					}
					message.status = result;
					continue;
				}
				case 3: {
					if ((message == null)) {
						AppProtos.GetRandomQuestsResponse typedInstance3 = new AppProtos.GetRandomQuestsResponse();
						ProtoBuf.ProtoReader.NoteObject(typedInstance3, reader);
						message = typedInstance3;
					}
					System.Collections.Generic.List<AppProtos.QuestLine> list = message.quests;
					if ((list == null)) {
						list = new System.Collections.Generic.List<AppProtos.QuestLine>();
					}
					// Consecutive field-3 headers are taken in this inner loop; a different field
					// number ends it without being consumed, and the outer switch handles that
					// field.
					int fieldNumber = reader.FieldNumber;
					do
					{
						ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
						AppProtos.QuestLine questLine = ReadQuestLine(null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token2, reader);
						list.Add(questLine);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					continue;
				}
				default: {
					if ((message == null)) {
						AppProtos.GetRandomQuestsResponse typedInstance4 = new AppProtos.GetRandomQuestsResponse();
						ProtoBuf.ProtoReader.NoteObject(typedInstance4, reader);
						message = typedInstance4;
					}
					reader.AppendExtensionData(message);
					continue;
				}
			}
		}
		// A message with no fields still produces an instance, so callers never get null back.
		if ((message == null)) {
			AppProtos.GetRandomQuestsResponse typedInstance5 = new AppProtos.GetRandomQuestsResponse();
			ProtoBuf.ProtoReader.NoteObject(typedInstance5, reader);
			message = typedInstance5;
		}
		return message;
	}

	/// <summary>
	/// Standalone form of the quest status: a field 1 header, then 1 for ProtoResponseMappingError or 2 for
	/// Success, and a throw for anything else.
	/// </summary>
	static void WriteStatus(AppProtos.GetRandomQuestsResponse.Status value, ProtoBuf.ProtoWriter writer)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		switch(value)
		{
			case AppProtos.GetRandomQuestsResponse.Status.ProtoResponseMappingError:
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				break;
			case AppProtos.GetRandomQuestsResponse.Status.Success:
				ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
				break;
		}
	}

	/// <summary>
	/// Inverse of the value part of WriteStatus for quest statuses; the header must already have
	/// been read by the caller.
	/// </summary>
	static AppProtos.GetRandomQuestsResponse.Status ReadStatus(AppProtos.GetRandomQuestsResponse.Status value, ProtoBuf.ProtoReader reader)
	{
		AppProtos.GetRandomQuestsResponse.Status result = default;
		int num = reader.ReadInt32();
		switch(num)
		{
			case 1:
				result = AppProtos.GetRandomQuestsResponse.Status.ProtoResponseMappingError;
				break;
			case 2:
				result = AppProtos.GetRandomQuestsResponse.Status.Success;
				break;
			default:
				reader.ThrowEnumException(typeof(AppProtos.GetRandomQuestsResponse.Status), num);
				break;
		}
		return result;
	}

	/// <summary>
	/// Writes payloadSecurity (field 1), status (field 2), then two repeated lists of the same
	/// element type: friends as field 3 and npcContacts as field 4. Only the field number tells the
	/// two lists apart on the wire, so swapping the numbers here and in the reader would swap the
	/// lists.
	/// </summary>
	static void WriteGetSocialDataResponse(AppProtos.GetSocialDataResponse message, ProtoBuf.ProtoWriter writer)
	{
		if (((object)message.GetType() != (object)typeof(AppProtos.GetSocialDataResponse))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.GetSocialDataResponse), message.GetType());
		}
		{
			AppProtos.PayloadSecurity tmp = message.payloadSecurity;
			if ((tmp == null)) {
			}
			else {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
				WritePayloadSecurity(tmp, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		AppProtos.GetSocialDataResponse.Status value = message.status;
		// ProtoResponseMappingError is omitted; Success is written as 0x10 0x02.
		if ((value != AppProtos.GetSocialDataResponse.Status.ProtoResponseMappingError)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			switch(value)
			{
				case AppProtos.GetSocialDataResponse.Status.ProtoResponseMappingError:
					ProtoBuf.ProtoWriter.WriteInt32(1, writer);
					break;
				case AppProtos.GetSocialDataResponse.Status.Success:
					ProtoBuf.ProtoWriter.WriteInt32(2, writer);
					break;
				default:
					ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
					break;
			}
		}
		{
			// Each friend is a separate length-delimited field-3 entry written by
			// WriteUserPublicData.
			System.Collections.Generic.List<AppProtos.UserPublicData> list = message.friends;
			if ((list == null)) {
			}
			else {
				System.Collections.Generic.List<AppProtos.UserPublicData>.Enumerator enumerator;
				using (enumerator = list.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						AppProtos.UserPublicData friend = enumerator.Current;
						ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(friend, writer);
						WriteUserPublicData(friend, writer);
						ProtoBuf.ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}
		{
			// All contacts are written after all friends as field-4 entries; the reader also
			// accepts the two lists interleaved.
			System.Collections.Generic.List<AppProtos.UserPublicData> list = message.npcContacts;
			if ((list == null)) {
			}
			else {
				System.Collections.Generic.List<AppProtos.UserPublicData>.Enumerator enumerator;
				using (enumerator = list.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						AppProtos.UserPublicData contact = enumerator.Current;
						ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(contact, writer);
						WriteUserPublicData(contact, writer);
						ProtoBuf.ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Dispatches on field number: 1 merges payloadSecurity, 2 decodes the status, 3 and 4 read
	/// UserPublicData entries for friends and npcContacts, and anything else is kept as extension
	/// data.
	/// </summary>
	static AppProtos.GetSocialDataResponse ReadGetSocialDataResponse(AppProtos.GetSocialDataResponse message, ProtoBuf.ProtoReader reader)
	{
		AppProtos.GetSocialDataResponse.Status result = default;
		int num;
		while ((0 < (num = reader.ReadFieldHeader()))) {
			switch(num)
			{
				case 1: {
					if ((message == null)) {
						AppProtos.GetSocialDataResponse typedInstance = new AppProtos.GetSocialDataResponse();
						ProtoBuf.ProtoReader.NoteObject(typedInstance, reader);
						message = typedInstance;
					}
					AppProtos.PayloadSecurity existing = message.payloadSecurity;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					AppProtos.PayloadSecurity payloadSecurity = ReadPayloadSecurity(existing, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if ((payloadSecurity != null)) {
						message.payloadSecurity = payloadSecurity;
					}
					continue;
				}
				case 2: {
					if ((message == null)) {
						AppProtos.GetSocialDataResponse typedInstance2 = new AppProtos.GetSocialDataResponse();
						ProtoBuf.ProtoReader.NoteObject(typedInstance2, reader);
						message = typedInstance2;
					}
					// 1 → ProtoResponseMappingError and 2 → Success; other codes throw.
					int num2 = reader.ReadInt32();
					switch(num2)
					{
						case 1:
							result = AppProtos.GetSocialDataResponse.Status.ProtoResponseMappingError;
							break;
						case 2:
							result = AppProtos.GetSocialDataResponse.Status.Success;
							break;
						default:
							reader.ThrowEnumException(typeof(AppProtos.GetSocialDataResponse.Status), num2);
							break;
					}
					message.status = result;
					continue;
				}
				case 3: {
					if ((message == null)) {
						AppProtos.GetSocialDataResponse typedInstance3 = new AppProtos.GetSocialDataResponse();
						ProtoBuf.ProtoReader.NoteObject(typedInstance3, reader);
						message = typedInstance3;
					}
					System.Collections.Generic.List<AppProtos.UserPublicData> list = message.friends;
					if ((list == null)) {
						list = new System.Collections.Generic.List<AppProtos.UserPublicData>();
					}
					// Gathers a run of consecutive field-3 entries; for the tag sequence 3, 4, 3
					// this loop runs twice, once per run, with the field-4 case handled in
					// between.
					int fieldNumber = reader.FieldNumber;
					do
					{
						ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
						AppProtos.UserPublicData userPublicData = ReadUserPublicData(null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token2, reader);
						list.Add(userPublicData);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					continue;
				}
				case 4: {
					if ((message == null)) {
						AppProtos.GetSocialDataResponse typedInstance4 = new AppProtos.GetSocialDataResponse();
						ProtoBuf.ProtoReader.NoteObject(typedInstance4, reader);
						message = typedInstance4;
					}
					System.Collections.Generic.List<AppProtos.UserPublicData> list2 = message.npcContacts;
					if ((list2 == null)) {
						list2 = new System.Collections.Generic.List<AppProtos.UserPublicData>();
					}
					// Same run-reading scheme as for friends, keyed on field 4, so contacts are
					// never mixed into friends.
					int fieldNumber2 = reader.FieldNumber;
					do
					{
						ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(reader);
						AppProtos.UserPublicData userPublicData2 = ReadUserPublicData(null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token3, reader);
						list2.Add(userPublicData2);
					}
					while (reader.TryReadFieldHeader(fieldNumber2));
					continue;
				}
				default: {
					if ((message == null)) {
						AppProtos.GetSocialDataResponse typedInstance5 = new AppProtos.GetSocialDataResponse();
						ProtoBuf.ProtoReader.NoteObject(typedInstance5, reader);
						message = typedInstance5;
					}
					reader.AppendExtensionData(message);
					continue;
				}
			}
		}
		// A message with no fields still returns a new instance rather than null.
		if ((message == null)) {
			AppProtos.GetSocialDataResponse typedInstance6 = new AppProtos.GetSocialDataResponse();
			ProtoBuf.ProtoReader.NoteObject(typedInstance6, reader);
			message = typedInstance6;
		}
		return message;
	}

	/// <summary>
	/// Standalone form of the social-data status: a field 1 header, then 1 for ProtoResponseMappingError or 2 for
	/// Success.
	/// </summary>
	static void WriteStatus(AppProtos.GetSocialDataResponse.Status value, ProtoBuf.ProtoWriter writer)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		switch(value)
		{
			case AppProtos.GetSocialDataResponse.Status.ProtoResponseMappingError:
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				break;
			case AppProtos.GetSocialDataResponse.Status.Success:
				ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
				break;
		}
	}

	/// <summary>
	/// Reads a social-data status code whose header the caller has already consumed; codes other
	/// than 1 or 2 throw.
	/// </summary>
	static AppProtos.GetSocialDataResponse.Status ReadStatus(AppProtos.GetSocialDataResponse.Status value, ProtoBuf.ProtoReader reader)
	{
		AppProtos.GetSocialDataResponse.Status result = default;
		int num = reader.ReadInt32();
		switch(num)
		{
			case 1:
				result = AppProtos.GetSocialDataResponse.Status.ProtoResponseMappingError;
				break;
			case 2:
				result = AppProtos.GetSocialDataResponse.Status.Success;
				break;
			default:
				reader.ThrowEnumException(typeof(AppProtos.GetSocialDataResponse.Status), num);
				break;
		}
		return result;
	}

	/// <summary>
	/// Writes payloadSecurity (field 1), status (field 2, which has three codes here) and one
	/// SongLeaderboardPosition sub-message per rank (field 3), then the extension data.
	/// </summary>
	static void WriteGetSongLeaderboardResponse(AppProtos.GetSongLeaderboardResponse message, ProtoBuf.ProtoWriter writer)
	{
		if (((object)message.GetType() != (object)typeof(AppProtos.GetSongLeaderboardResponse))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.GetSongLeaderboardResponse), message.GetType());
		}
		{
			AppProtos.PayloadSecurity tmp = message.payloadSecurity;
			if ((tmp == null)) {
			}
			else {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, writer);
				WritePayloadSecurity(tmp, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		AppProtos.GetSongLeaderboardResponse.Status value = message.status;
		// ProtoResponseMappingError is omitted. SongsNotOnLaaderboards is written as 0x10 0x02 and
		// Success as 0x10 0x03.
		if ((value != AppProtos.GetSongLeaderboardResponse.Status.ProtoResponseMappingError)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			switch(value)
			{
				case AppProtos.GetSongLeaderboardResponse.Status.ProtoResponseMappingError:
					ProtoBuf.ProtoWriter.WriteInt32(1, writer);
					break;
				case AppProtos.GetSongLeaderboardResponse.Status.SongsNotOnLaaderboards:
					ProtoBuf.ProtoWriter.WriteInt32(2, writer);
					break;
				case AppProtos.GetSongLeaderboardResponse.Status.Success:
					ProtoBuf.ProtoWriter.WriteInt32(3, writer);
					break;
				default:
					ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
					break;
			}
		}
		{
			// Ranks go out in list order, each with its own field-3 header and length prefix; a
			// null list writes nothing.
			System.Collections.Generic.List<AppProtos.SongLeaderboardPosition> list = message.ranks;
			if ((list == null)) {
			}
			else {
				System.Collections.Generic.List<AppProtos.SongLeaderboardPosition>.Enumerator enumerator;
				using (enumerator = list.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						AppProtos.SongLeaderboardPosition item = enumerator.Current;
						ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
						WriteSongLeaderboardPosition(item, writer);
						ProtoBuf.ProtoWriter.EndSubItem(token, writer);
					}
				}
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Merges into message, or into a new instance created on the first field. Field 1 merges
	/// payloadSecurity, field 2 maps codes 1–3 to a status, field 3 reads positions, and unknown
	/// fields are kept for re-emission.
	/// </summary>
	static AppProtos.GetSongLeaderboardResponse ReadGetSongLeaderboardResponse(AppProtos.GetSongLeaderboardResponse message, ProtoBuf.ProtoReader reader)
	{
		AppProtos.GetSongLeaderboardResponse.Status result = default;
		int num;
		while ((0 < (num = reader.ReadFieldHeader()))) {
			switch(num)
			{
				case 1: {
					if ((message == null)) {
						AppProtos.GetSongLeaderboardResponse typedInstance = new AppProtos.GetSongLeaderboardResponse();
						ProtoBuf.ProtoReader.NoteObject(typedInstance, reader);
						message = typedInstance;
					}
					AppProtos.PayloadSecurity existing = message.payloadSecurity;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					AppProtos.PayloadSecurity payloadSecurity = ReadPayloadSecurity(existing, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					if ((payloadSecurity != null)) {
						message.payloadSecurity = payloadSecurity;
					}
					continue;
				}
				case 2: {
					if ((message == null)) {
						AppProtos.GetSongLeaderboardResponse typedInstance2 = new AppProtos.GetSongLeaderboardResponse();
						ProtoBuf.ProtoReader.NoteObject(typedInstance2, reader);
						message = typedInstance2;
					}
					// 1 → ProtoResponseMappingError, 2 → SongsNotOnLaaderboards, 3 → Success; any other
					// code throws through ThrowEnumException.
					int num2 = reader.ReadInt32();
					switch(num2)
					{
						case 1:
							result = AppProtos.GetSongLeaderboardResponse.Status.ProtoResponseMappingError;
							break;
						case 2:
							result = AppProtos.GetSongLeaderboardResponse.Status.SongsNotOnLaaderboards;
							break;
						case 3:
							result = AppProtos.GetSongLeaderboardResponse.Status.Success;
							break;
						default:
							reader.ThrowEnumException(typeof(AppProtos.GetSongLeaderboardResponse.Status), num2);
							break;
					}
					message.status = result;
					continue;
				}
				case 3: {
					if ((message == null)) {
						AppProtos.GetSongLeaderboardResponse typedInstance3 = new AppProtos.GetSongLeaderboardResponse();
						ProtoBuf.ProtoReader.NoteObject(typedInstance3, reader);
						message = typedInstance3;
					}
					System.Collections.Generic.List<AppProtos.SongLeaderboardPosition> list = message.ranks;
					if ((list == null)) {
						list = new System.Collections.Generic.List<AppProtos.SongLeaderboardPosition>();
					}
					// Reads consecutive field-3 position entries in one pass; each is built fresh
					// with a null target and added in wire order.
					int fieldNumber = reader.FieldNumber;
					do
					{
						ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
						AppProtos.SongLeaderboardPosition songLeaderboardPosition = ReadSongLeaderboardPosition(null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token2, reader);
						list.Add(songLeaderboardPosition);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					continue;
				}
				default: {
					if ((message == null)) {
						AppProtos.GetSongLeaderboardResponse typedInstance4 = new AppProtos.GetSongLeaderboardResponse();
						ProtoBuf.ProtoReader.NoteObject(typedInstance4, reader);
						message = typedInstance4;
					}
					reader.AppendExtensionData(message);
					continue;
				}
			}
		}
		// An empty payload still yields a new instance, never null.
		if ((message == null)) {
			AppProtos.GetSongLeaderboardResponse typedInstance5 = new AppProtos.GetSongLeaderboardResponse();
			ProtoBuf.ProtoReader.NoteObject(typedInstance5, reader);
			message = typedInstance5;
		}
		return message;
	}
}
