/*
 * Reads and writes the game's song-title, user-song-leaderboard and video-payout messages in the
 * protobuf wire format, one pair of static Write/Read methods per message type plus stand-alone
 * enum helpers. Each writer emits fields in ascending field-number order, nests sub-messages
 * through StartSubItem/EndSubItem around a call to the matching WriteX helper, and finishes with
 * the object's stored unknown fields. Each reader loops over field headers, creates the target
 * object lazily on the first field it sees, and mirrors the writer's explicit enum tables,
 * throwing on any number outside them. Enum fields whose value is 1 and integer fields equal to 0
 * are left off the wire.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using AppProtos;

public sealed partial class MySerializer : TypeModel {
	/// <summary>
	/// Writes a bare GetSongLeaderboardResponse.Status as field 1. Unlike the status field inside
	/// the message writers, it writes value 1 too, and it throws for anything other than 1, 2 or 3.
	/// </summary>
	static void WriteStatus(GetSongLeaderboardResponse.Status value, ProtoBuf.ProtoWriter writer) {
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch((GetSongLeaderboardResponse.Status)((int)value)) {
			case (GetSongLeaderboardResponse.Status) 1: ProtoWriter.WriteInt32((int) 1, writer); break;
			case (GetSongLeaderboardResponse.Status) 2: ProtoWriter.WriteInt32((int) 2, writer); break;
			case (GetSongLeaderboardResponse.Status) 3: ProtoWriter.WriteInt32((int) 3, writer); break;
			default: ProtoWriter.ThrowEnumException(writer, (object)value); break;
		}
	}
	/// <summary>
	/// The value argument is not used; the result comes only from the varint read here. For
	/// example, a raw 2 becomes Status 2, while a raw 0 or 4 throws.
	/// </summary>
	static GetSongLeaderboardResponse.Status ReadStatus(GetSongLeaderboardResponse.Status value, ProtoBuf.ProtoReader reader) {
		GetSongLeaderboardResponse.Status result = default(GetSongLeaderboardResponse.Status);
		int key = reader.ReadInt32();
		switch(key) {
			case 1: result = (GetSongLeaderboardResponse.Status)1; break;
			case 2: result = (GetSongLeaderboardResponse.Status)2; break;
			case 3: result = (GetSongLeaderboardResponse.Status)3; break;
			default: reader.ThrowEnumException(typeof(GetSongLeaderboardResponse.Status), key); break;
		}
		return result;
	}
	static void WriteGetSongTitlesRequest(GetSongTitlesRequest item, ProtoBuf.ProtoWriter writer) {
		// Only the exact type is accepted. A subclass instance throws rather than being written as
		// its base, because this writer knows only the base type's fields.
		if (((object) item).GetType() != typeof(GetSongTitlesRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(GetSongTitlesRequest), ((object)item).GetType());
		{
			PayloadSecurity val = item.payloadSecurity;
			// A null payloadSecurity writes nothing at all, not even a field header. The reader
			// then leaves the property as it was.
			if(val != null) {
				// Sub-messages are length-delimited. StartSubItem reserves room for the length and
				// EndSubItem fills it in once WritePayloadSecurity has written the body.
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(val, writer);
				WritePayloadSecurity(val, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		{
			InspirationTypeEnum val = item.inspirationType;
			// Value 1 is treated as the default and omitted. For example, inspirationType 1
			// produces no bytes, while 5 produces header 2 followed by varint 5.
			if(((int)val) != 1) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				// Each known member maps to its own number. Any other cast value, such as 0 or 9,
				// reaches ThrowEnumException instead of being written.
				switch((InspirationTypeEnum)((int)val)) {
					case (InspirationTypeEnum) 1: ProtoWriter.WriteInt32((int) 1, writer); break;
					case (InspirationTypeEnum) 2: ProtoWriter.WriteInt32((int) 2, writer); break;
					case (InspirationTypeEnum) 3: ProtoWriter.WriteInt32((int) 3, writer); break;
					case (InspirationTypeEnum) 4: ProtoWriter.WriteInt32((int) 4, writer); break;
					case (InspirationTypeEnum) 5: ProtoWriter.WriteInt32((int) 5, writer); break;
					case (InspirationTypeEnum) 6: ProtoWriter.WriteInt32((int) 6, writer); break;
					case (InspirationTypeEnum) 7: ProtoWriter.WriteInt32((int) 7, writer); break;
					case (InspirationTypeEnum) 8: ProtoWriter.WriteInt32((int) 8, writer); break;
					default: ProtoWriter.ThrowEnumException(writer, (object)val); break;
				}
			}
		}
		// Unknown fields that the reader stored on this object are written back last, so a message
		// passed through unchanged keeps fields this code does not know about.
		ProtoWriter.AppendExtensionData(item, writer);
	}
	/// <summary>
	/// Passing null for item makes the reader build a new request. Passing an existing object
	/// merges the decoded fields into it, and a field missing from the input leaves that property
	/// unchanged.
	/// </summary>
	static GetSongTitlesRequest ReadGetSongTitlesRequest(GetSongTitlesRequest item, ProtoBuf.ProtoReader reader) {
		int key;
		// ReadFieldHeader returns 0 at the end of the current message or sub-message, which ends
		// the loop. Fields may arrive in any order, and a repeated field number overwrites the
		// earlier value.
		while((key = reader.ReadFieldHeader()) > 0) {
			switch(key) {
				case 1: {
					// The object is created only when the first field arrives. NoteObject
					// registers it with the reader as soon as it exists, before any of its fields
					// are filled in.
					if(item == null) {
						item = new GetSongTitlesRequest();
						ProtoReader.NoteObject(item, reader);
					}
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// The current payloadSecurity is passed in so that its fields are merged into
					// that object. The property is replaced only when ReadPayloadSecurity returns
					// a non-null result.
					PayloadSecurity security = ReadPayloadSecurity(item.payloadSecurity, reader);
					ProtoReader.EndSubItem(token, reader);
					if(security != null) item.payloadSecurity = security;
					break;
				}
				case 2: {
					if(item == null) {
						item = new GetSongTitlesRequest();
						ProtoReader.NoteObject(item, reader);
					}
					InspirationTypeEnum val = default(InspirationTypeEnum);
					// The wire value is read as a 32-bit varint and validated against the same
					// eight numbers that WriteGetSongTitlesRequest emits.
					int raw = reader.ReadInt32();
					switch(raw) {
						case 1: val = (InspirationTypeEnum)1; break;
						case 2: val = (InspirationTypeEnum)2; break;
						case 3: val = (InspirationTypeEnum)3; break;
						case 4: val = (InspirationTypeEnum)4; break;
						case 5: val = (InspirationTypeEnum)5; break;
						case 6: val = (InspirationTypeEnum)6; break;
						case 7: val = (InspirationTypeEnum)7; break;
						case 8: val = (InspirationTypeEnum)8; break;
						// An out-of-range number such as 0 or 12 throws here, so a malformed value
						// aborts the whole read instead of being stored.
						default: reader.ThrowEnumException(typeof(InspirationTypeEnum), raw); break;
					}
					item.inspirationType = val; break;
				}
				// Any field number other than 1 or 2 is kept as extension data on the item rather
				// than discarded. This is what lets AppendExtensionData in the writer round-trip
				// it.
				default: {
					if(item == null) {
						item = new GetSongTitlesRequest();
						ProtoReader.NoteObject(item, reader);
					}
					reader.AppendExtensionData(item); break;
				}
			}
		}
		// An empty input, with no fields at all, still yields a new, registered object, so this
		// method never returns null.
		if(item == null) {
			item = new GetSongTitlesRequest();
			ProtoReader.NoteObject(item, reader);
		}
		return item;
	}
	static void WriteGetSongTitlesResponse(GetSongTitlesResponse item, ProtoBuf.ProtoWriter writer) {
		if (((object) item).GetType() != typeof(GetSongTitlesResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(GetSongTitlesResponse), ((object)item).GetType());
		{
			PayloadSecurity val = item.payloadSecurity;
			if(val != null) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(val, writer);
				WritePayloadSecurity(val, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		{
			GetSongTitlesResponse.Status val = item.status;
			// Status 1 is omitted as the default, and the writer accepts only 1 and 2. For
			// example, status 2 is written as header 2 followed by varint 2.
			if(((int)val) != 1) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				switch((GetSongTitlesResponse.Status)((int)val)) {
					case (GetSongTitlesResponse.Status) 1: ProtoWriter.WriteInt32((int) 1, writer); break;
					case (GetSongTitlesResponse.Status) 2: ProtoWriter.WriteInt32((int) 2, writer); break;
					default: ProtoWriter.ThrowEnumException(writer, (object)val); break;
				}
			}
		}
		{
			List<SongTitle> val = item.titles;
			if(val != null) {
				// Each title is written as its own field-3 entry with its own header and length
				// prefix, so an empty or null list produces no bytes.
				foreach(SongTitle s in (List<SongTitle>)val) {
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(s, writer);
					WriteSongTitle(s, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		ProtoWriter.AppendExtensionData(item, writer);
	}
	static GetSongTitlesResponse ReadGetSongTitlesResponse(GetSongTitlesResponse item, ProtoBuf.ProtoReader reader) {
		int key;
		while((key = reader.ReadFieldHeader()) > 0) {
			switch(key) {
				case 1: {
					if(item == null) {
						item = new GetSongTitlesResponse();
						ProtoReader.NoteObject(item, reader);
					}
					SubItemToken token = ProtoReader.StartSubItem(reader);
					PayloadSecurity security = ReadPayloadSecurity(item.payloadSecurity, reader);
					ProtoReader.EndSubItem(token, reader);
					if(security != null) item.payloadSecurity = security;
					break;
				}
				case 2: {
					if(item == null) {
						item = new GetSongTitlesResponse();
						ProtoReader.NoteObject(item, reader);
					}
					GetSongTitlesResponse.Status val = default(GetSongTitlesResponse.Status);
					int raw = reader.ReadInt32();
					switch(raw) {
						case 1: val = (GetSongTitlesResponse.Status)1; break;
						case 2: val = (GetSongTitlesResponse.Status)2; break;
						default: reader.ThrowEnumException(typeof(GetSongTitlesResponse.Status), raw); break;
					}
					item.status = val; break;
				}
				// This case reads a run of consecutive field-3 entries in one pass. Entries for
				// field 3 that appear later, after some other field, come back through this case
				// again.
				case 3: {
					if(item == null) {
						item = new GetSongTitlesResponse();
						ProtoReader.NoteObject(item, reader);
					}
					List<SongTitle> val = item.titles;
					if(val == null) val = new List<SongTitle>();
					// FieldNumber is saved into key so that TryReadFieldHeader can check whether
					// the next header is field 3 again.
					key = reader.FieldNumber;
					// The loop runs at least once because the header for the first entry has
					// already been consumed. TryReadFieldHeader consumes the next header only when
					// it matches key, otherwise leaving it for the outer loop.
					do {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Each title is read into a new object by passing null, so entries are
						// never merged into one another.
						SongTitle title = ReadSongTitle(null, reader);
						ProtoReader.EndSubItem(token, reader);
						val.Add(title);
					} while(reader.TryReadFieldHeader(key));
					break;
				}
				default: {
					if(item == null) {
						item = new GetSongTitlesResponse();
						ProtoReader.NoteObject(item, reader);
					}
					reader.AppendExtensionData(item); break;
				}
			}
		}
		if(item == null) {
			item = new GetSongTitlesResponse();
			ProtoReader.NoteObject(item, reader);
		}
		return item;
	}
	/// <summary>
	/// This is the stand-alone form of GetSongTitlesResponse.Status. It always writes header 1,
	/// including for value 1, and throws for anything other than 1 or 2.
	/// </summary>
	static void WriteStatus(GetSongTitlesResponse.Status value, ProtoBuf.ProtoWriter writer) {
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch((GetSongTitlesResponse.Status)((int)value)) {
			case (GetSongTitlesResponse.Status) 1: ProtoWriter.WriteInt32((int) 1, writer); break;
			case (GetSongTitlesResponse.Status) 2: ProtoWriter.WriteInt32((int) 2, writer); break;
			default: ProtoWriter.ThrowEnumException(writer, (object)value); break;
		}
	}
	/// <summary>
	/// The value argument is ignored. Only raw 1 and 2 are accepted, and anything else throws.
	/// </summary>
	static GetSongTitlesResponse.Status ReadStatus(GetSongTitlesResponse.Status value, ProtoBuf.ProtoReader reader) {
		GetSongTitlesResponse.Status result = default(GetSongTitlesResponse.Status);
		int key = reader.ReadInt32();
		switch(key) {
			case 1: result = (GetSongTitlesResponse.Status)1; break;
			case 2: result = (GetSongTitlesResponse.Status)2; break;
			default: reader.ThrowEnumException(typeof(GetSongTitlesResponse.Status), key); break;
		}
		return result;
	}
	static void WriteGetUserSongsResponse(GetUserSongsResponse item, ProtoBuf.ProtoWriter writer) {
		if (((object) item).GetType() != typeof(GetUserSongsResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(GetUserSongsResponse), ((object)item).GetType());
		{
			PayloadSecurity val = item.payloadSecurity;
			if(val != null) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(val, writer);
				WritePayloadSecurity(val, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		{
			GetUserSongsResponse.Status val = item.status;
			// Status 1 is omitted as the default. The only other value the writer accepts is 3, so
			// status 2 throws here even though the other response types allow it.
			if(((int)val) != 1) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				switch((GetUserSongsResponse.Status)((int)val)) {
					case (GetUserSongsResponse.Status) 1: ProtoWriter.WriteInt32((int) 1, writer); break;
					case (GetUserSongsResponse.Status) 3: ProtoWriter.WriteInt32((int) 3, writer); break;
					default: ProtoWriter.ThrowEnumException(writer, (object)val); break;
				}
			}
		}
		{
			List<SongLeaderboardPosition> val = item.songs;
			if(val != null) {
				foreach(SongLeaderboardPosition s in (List<SongLeaderboardPosition>)val) {
					// Each leaderboard position becomes a separate field-3 sub-message, written in
					// list order.
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(s, writer);
					WriteSongLeaderboardPosition(s, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		ProtoWriter.AppendExtensionData(item, writer);
	}
	static GetUserSongsResponse ReadGetUserSongsResponse(GetUserSongsResponse item, ProtoBuf.ProtoReader reader) {
		int key;
		while((key = reader.ReadFieldHeader()) > 0) {
			switch(key) {
				case 1: {
					if(item == null) {
						item = new GetUserSongsResponse();
						ProtoReader.NoteObject(item, reader);
					}
					SubItemToken token = ProtoReader.StartSubItem(reader);
					PayloadSecurity security = ReadPayloadSecurity(item.payloadSecurity, reader);
					ProtoReader.EndSubItem(token, reader);
					if(security != null) item.payloadSecurity = security;
					break;
				}
				case 2: {
					if(item == null) {
						item = new GetUserSongsResponse();
						ProtoReader.NoteObject(item, reader);
					}
					GetUserSongsResponse.Status val = default(GetUserSongsResponse.Status);
					int raw = reader.ReadInt32();
					// The reader matches the writer's set exactly. A wire value of 2 throws, just
					// as 0 or 4 would, so only 1 and 3 can come back from this case.
					switch(raw) {
						case 1: val = (GetUserSongsResponse.Status)1; break;
						case 3: val = (GetUserSongsResponse.Status)3; break;
						default: reader.ThrowEnumException(typeof(GetUserSongsResponse.Status), raw); break;
					}
					item.status = val; break;
				}
				case 3: {
					if(item == null) {
						item = new GetUserSongsResponse();
						ProtoReader.NoteObject(item, reader);
					}
					// The reading pattern is the same as for titles: a run of consecutive field-3
					// entries is read in one pass, each into a new SongLeaderboardPosition.
					List<SongLeaderboardPosition> val = item.songs;
					if(val == null) val = new List<SongLeaderboardPosition>();
					key = reader.FieldNumber;
					do {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						SongLeaderboardPosition position = ReadSongLeaderboardPosition(null, reader);
						ProtoReader.EndSubItem(token, reader);
						val.Add(position);
					} while(reader.TryReadFieldHeader(key));
					break;
				}
				default: {
					if(item == null) {
						item = new GetUserSongsResponse();
						ProtoReader.NoteObject(item, reader);
					}
					reader.AppendExtensionData(item); break;
				}
			}
		}
		if(item == null) {
			item = new GetUserSongsResponse();
			ProtoReader.NoteObject(item, reader);
		}
		return item;
	}
	/// <summary>
	/// Writes a bare GetUserSongsResponse.Status as field 1, with no default-skipping. Only 1 and 3
	/// are written; any other value throws.
	/// </summary>
	static void WriteStatus(GetUserSongsResponse.Status value, ProtoBuf.ProtoWriter writer) {
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch((GetUserSongsResponse.Status)((int)value)) {
			case (GetUserSongsResponse.Status) 1: ProtoWriter.WriteInt32((int) 1, writer); break;
			case (GetUserSongsResponse.Status) 3: ProtoWriter.WriteInt32((int) 3, writer); break;
			default: ProtoWriter.ThrowEnumException(writer, (object)value); break;
		}
	}
	/// <summary>
	/// The value argument is ignored. A raw 1 or 3 is returned as the matching member, and any
	/// other number throws.
	/// </summary>
	static GetUserSongsResponse.Status ReadStatus(GetUserSongsResponse.Status value, ProtoBuf.ProtoReader reader) {
		GetUserSongsResponse.Status result = default(GetUserSongsResponse.Status);
		int key = reader.ReadInt32();
		switch(key) {
			case 1: result = (GetUserSongsResponse.Status)1; break;
			case 3: result = (GetUserSongsResponse.Status)3; break;
			default: reader.ThrowEnumException(typeof(GetUserSongsResponse.Status), key); break;
		}
		return result;
	}
	static void WriteGetVideoPayoutRequest(GetVideoPayoutRequest item, ProtoBuf.ProtoWriter writer) {
		if (((object) item).GetType() != typeof(GetVideoPayoutRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(GetVideoPayoutRequest), ((object)item).GetType());
		{
			PayloadSecurity val = item.payloadSecurity;
			if(val != null) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(val, writer);
				WritePayloadSecurity(val, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		{
			GetVideoPayoutRequest.Type val = item.type;
			// A type of 1 is left off the wire. Values 2, 3 and 4 are written as header 2 plus the
			// number, and anything else throws.
			if(((int)val) != 1) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				switch((GetVideoPayoutRequest.Type)((int)val)) {
					case (GetVideoPayoutRequest.Type) 1: ProtoWriter.WriteInt32((int) 1, writer); break;
					case (GetVideoPayoutRequest.Type) 2: ProtoWriter.WriteInt32((int) 2, writer); break;
					case (GetVideoPayoutRequest.Type) 3: ProtoWriter.WriteInt32((int) 3, writer); break;
					case (GetVideoPayoutRequest.Type) 4: ProtoWriter.WriteInt32((int) 4, writer); break;
					default: ProtoWriter.ThrowEnumException(writer, (object)val); break;
				}
			}
		}
		ProtoWriter.AppendExtensionData(item, writer);
	}
	static GetVideoPayoutRequest ReadGetVideoPayoutRequest(GetVideoPayoutRequest item, ProtoBuf.ProtoReader reader) {
		int key;
		while((key = reader.ReadFieldHeader()) > 0) {
			switch(key) {
				case 1: {
					if(item == null) {
						item = new GetVideoPayoutRequest();
						ProtoReader.NoteObject(item, reader);
					}
					SubItemToken token = ProtoReader.StartSubItem(reader);
					PayloadSecurity security = ReadPayloadSecurity(item.payloadSecurity, reader);
					ProtoReader.EndSubItem(token, reader);
					if(security != null) item.payloadSecurity = security;
					break;
				}
				case 2: {
					if(item == null) {
						item = new GetVideoPayoutRequest();
						ProtoReader.NoteObject(item, reader);
					}
					// The accepted range here is 1 to 4, matching the writer. The result is stored
					// in item.type only after it passes the check.
					GetVideoPayoutRequest.Type val = default(GetVideoPayoutRequest.Type);
					int raw = reader.ReadInt32();
					switch(raw) {
						case 1: val = (GetVideoPayoutRequest.Type)1; break;
						case 2: val = (GetVideoPayoutRequest.Type)2; break;
						case 3: val = (GetVideoPayoutRequest.Type)3; break;
						case 4: val = (GetVideoPayoutRequest.Type)4; break;
						default: reader.ThrowEnumException(typeof(GetVideoPayoutRequest.Type), raw); break;
					}
					item.type = val; break;
				}
				default: {
					if(item == null) {
						item = new GetVideoPayoutRequest();
						ProtoReader.NoteObject(item, reader);
					}
					reader.AppendExtensionData(item); break;
				}
			}
		}
		if(item == null) {
			item = new GetVideoPayoutRequest();
			ProtoReader.NoteObject(item, reader);
		}
		return item;
	}
	/// <summary>
	/// Writes a stand-alone GetVideoPayoutRequest.Type as field 1 for any of the values 1 to 4,
	/// including 1.
	/// </summary>
	static void WriteType(GetVideoPayoutRequest.Type value, ProtoBuf.ProtoWriter writer) {
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch((GetVideoPayoutRequest.Type)((int)value)) {
			case (GetVideoPayoutRequest.Type) 1: ProtoWriter.WriteInt32((int) 1, writer); break;
			case (GetVideoPayoutRequest.Type) 2: ProtoWriter.WriteInt32((int) 2, writer); break;
			case (GetVideoPayoutRequest.Type) 3: ProtoWriter.WriteInt32((int) 3, writer); break;
			case (GetVideoPayoutRequest.Type) 4: ProtoWriter.WriteInt32((int) 4, writer); break;
			default: ProtoWriter.ThrowEnumException(writer, (object)value); break;
		}
	}
	/// <summary>
	/// The value argument is not used. For example, raw 4 returns Type 4, while raw 5 throws.
	/// </summary>
	static GetVideoPayoutRequest.Type ReadType(GetVideoPayoutRequest.Type value, ProtoBuf.ProtoReader reader) {
		GetVideoPayoutRequest.Type result = default(GetVideoPayoutRequest.Type);
		int key = reader.ReadInt32();
		switch(key) {
			case 1: result = (GetVideoPayoutRequest.Type)1; break;
			case 2: result = (GetVideoPayoutRequest.Type)2; break;
			case 3: result = (GetVideoPayoutRequest.Type)3; break;
			case 4: result = (GetVideoPayoutRequest.Type)4; break;
			default: reader.ThrowEnumException(typeof(GetVideoPayoutRequest.Type), key); break;
		}
		return result;
	}
	static void WriteGetVideoPayoutResponse(GetVideoPayoutResponse item, ProtoBuf.ProtoWriter writer) {
		// This follows the same exact-type rule as the other writers: a subclass instance throws
		// before any bytes are written.
		if (((object) item).GetType() != typeof(GetVideoPayoutResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(GetVideoPayoutResponse), ((object)item).GetType());
		{
			PayloadSecurity val = item.payloadSecurity;
			if(val != null) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(val, writer);
				WritePayloadSecurity(val, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		{
			GetVideoPayoutResponse.Status val = item.status;
			// Status 1 is omitted as the default. Values 2, 3 and 4 are written under field 2, and
			// any other value throws.
			if(((int)val) != 1) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				switch((GetVideoPayoutResponse.Status)((int)val)) {
					case (GetVideoPayoutResponse.Status) 1: ProtoWriter.WriteInt32((int) 1, writer); break;
					case (GetVideoPayoutResponse.Status) 2: ProtoWriter.WriteInt32((int) 2, writer); break;
					case (GetVideoPayoutResponse.Status) 3: ProtoWriter.WriteInt32((int) 3, writer); break;
					case (GetVideoPayoutResponse.Status) 4: ProtoWriter.WriteInt32((int) 4, writer); break;
					default: ProtoWriter.ThrowEnumException(writer, (object)val); break;
				}
			}
		}
		{
			ItemAwarded val = item.award;
			// The award is written as a length-delimited field-3 sub-message by WriteItemAwarded
			// only when it is non-null. A null award produces no bytes.
			if(val != null) {
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(val, writer);
				WriteItemAwarded(val, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		{
			int val = item.videosWatchedToday;
			// Zero counts are skipped. For example, videosWatchedToday 0 writes nothing, while 3
			// writes header 4 followed by varint 3. Negative values are still written, through
			// WriteInt32.
			if(val != 0) {
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(val, writer);
			}
		}
		{
			int val = item.unverifiedVideoCount;
			// This uses the same zero-skipping rule for unverifiedVideoCount under field 5, so a
			// count of 0 and an absent field look the same on the wire.
			if(val != 0) {
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(val, writer);
			}
		}
		// Stored unknown fields are written after the known fields 1 to 5, as in the other
		// writers.
		ProtoWriter.AppendExtensionData(item, writer);
	}
}
