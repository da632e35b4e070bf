/*
 * Converts several server reply messages and their status enums to and from the protobuf wire
 * format, with one write method and one read method per type. Each message writer checks the exact
 * runtime type, writes the status as field 1 unless it equals 1, and writes every list element as
 * its own length-prefixed field 2 sub-message through that element's writer. It then writes back
 * any kept unknown fields. Each reader loops over field headers in whatever order they arrive,
 * creates the target object on the first field if none was passed in, and stores unrecognized
 * fields as extension data so a later write sends them back. The standalone status helpers encode
 * or decode a single status value as field 1 and reject numbers outside the two that each enum
 * accepts.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MySerializer : TypeModel 
{
	/// <summary>
	/// Unlike the message writers, this helper writes the header even for value 1. Value 2 becomes
	/// the bytes 0x08 0x02, because the header is (1 &lt;&lt; 3) | 0 = 8, which is field 1 with
	/// wire type Varint.
	/// </summary>
	private static void WriteStatus(global::AppProtos.GetAllQuestsResponse.Status a, ProtoWriter b)
	{
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
		switch (a)
		{
		case (global::AppProtos.GetAllQuestsResponse.Status)1:
			ProtoWriter.WriteInt32((int)1, b);
			break;
		case (global::AppProtos.GetAllQuestsResponse.Status)2:
			ProtoWriter.WriteInt32((int)2, b);
			break;
		default:
			// Any other value, including 0 (the C# default of an enum), stops the write with an
			// exception instead of putting an undefined number on the wire.
			ProtoWriter.ThrowEnumException(b, a);
			break;
		}
	}
	
	/// <summary>
	/// The parameter a is never read. The result comes only from the varint at the reader's current
	/// position, so the field header must already have been consumed.
	/// </summary>
	private static global::AppProtos.GetAllQuestsResponse.Status ReadStatus(global::AppProtos.GetAllQuestsResponse.Status a, ProtoReader b)
	{
		global::AppProtos.GetAllQuestsResponse.Status result = default(global::AppProtos.GetAllQuestsResponse.Status);
		int num = b.ReadInt32();
		switch (num)
		{
		default:
			// A number other than 1 or 2 throws, so an unexpected server value can't pass through
			// as an undefined enum member.
			b.ThrowEnumException(typeof(global::AppProtos.GetAllQuestsResponse.Status), num);
			break;
		case 1:
			result = (global::AppProtos.GetAllQuestsResponse.Status)1;
			break;
		case 2:
			result = (global::AppProtos.GetAllQuestsResponse.Status)2;
			break;
		}
		return result;
	}
	
	/// <summary>
	/// Writes fields in number order: status, then each skill, then kept unknown fields. A response
	/// with status 1, no skills and no extension data encodes to zero bytes.
	/// </summary>
	private static void WriteGetAllSkillsResponse(global::AppProtos.GetAllSkillsResponse a, ProtoWriter b)
	{
		// Comparing the exact runtime type, rather than using is, makes even a derived class fail,
		// because this writer knows only the fields of the base type.
		if (a.GetType() != typeof(global::AppProtos.GetAllSkillsResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.GetAllSkillsResponse), a.GetType());
		}
		// Status 1 is the omitted default. Status 2 goes out as 0x08 0x02, and any value other
		// than 1 or 2, including 0, reaches ThrowEnumException.
		if (a.status != (global::AppProtos.GetAllSkillsResponse.Status)1)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
			switch (a.status)
			{
			case (global::AppProtos.GetAllSkillsResponse.Status)1:
				ProtoWriter.WriteInt32((int)1, b);
				break;
			case (global::AppProtos.GetAllSkillsResponse.Status)2:
				ProtoWriter.WriteInt32((int)2, b);
				break;
			default:
				ProtoWriter.ThrowEnumException(b, a.status);
				break;
			}
		}
		// A null list and an empty list both produce no field 2 at all, so a reader can't tell
		// them apart.
		if (a.skills != null)
		{
			global::System.Collections.Generic.List<global::AppProtos.Skill> skills = a.skills;
			foreach (global::AppProtos.Skill item in skills)
			{
				// Each skill gets its own length-delimited field 2 header, byte (2 << 3) | 2 =
				// 0x12. Two skills therefore produce 0x12, a length and the body, written twice;
				// the entries are never packed together.
				ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
				// The token from StartSubItem lets EndSubItem fill in the byte length of the
				// nested message after WriteSkill has written it. The two calls must always come
				// in pairs around exactly one element.
				global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, b);
				WriteSkill(item, b);
				ProtoWriter.EndSubItem(token, b);
			}
		}
		// Unknown fields captured by the reader are written back last, after the known fields, so
		// data this code doesn't model survives a read-then-write round trip.
		ProtoWriter.AppendExtensionData(a, b);
	}
	
	/// <summary>
	/// When a is null, the object is created on the first field. When a is passed in, the decoded
	/// fields are assigned into it. ReadFieldHeader returns 0 at the end of the message or
	/// sub-message, which ends the loop.
	/// </summary>
	private static global::AppProtos.GetAllSkillsResponse ReadGetAllSkillsResponse(global::AppProtos.GetAllSkillsResponse a, ProtoReader b)
	{
		// This local is copied into a.status only when field 1 arrives. Because the writer omits
		// status 1, such a reply keeps whatever status the object already held.
		global::AppProtos.GetAllSkillsResponse.Status status = default(global::AppProtos.GetAllSkillsResponse.Status);
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (a == null)
				{
					global::AppProtos.GetAllSkillsResponse obj = new global::AppProtos.GetAllSkillsResponse();
					// NoteObject registers the new instance with the reader before its fields are
					// filled, as protobuf-net's object tracking expects. Every creation path below
					// repeats this step.
					ProtoReader.NoteObject(obj, b);
					a = obj;
				}
				// Trace: the bytes 0x08 0x02 give field 1 above, then ReadInt32 returns 2 and
				// status becomes 2. A value of 0 or 3 throws instead of being stored.
				int num2 = b.ReadInt32();
				switch (num2)
				{
				default:
					b.ThrowEnumException(typeof(global::AppProtos.GetAllSkillsResponse.Status), num2);
					break;
				case 1:
					status = (global::AppProtos.GetAllSkillsResponse.Status)1;
					break;
				case 2:
					status = (global::AppProtos.GetAllSkillsResponse.Status)2;
					break;
				}
				// Field 1 may appear more than once; each occurrence overwrites a.status, so the
				// last one wins.
				a.status = status;
				break;
			}
			case 2:
			{
				if (a == null)
				{
					global::AppProtos.GetAllSkillsResponse obj2 = new global::AppProtos.GetAllSkillsResponse();
					ProtoReader.NoteObject(obj2, b);
					a = obj2;
				}
				global::System.Collections.Generic.List<global::AppProtos.Skill> skills = a.skills;
				if (skills == null)
				{
					skills = new global::System.Collections.Generic.List<global::AppProtos.Skill>();
				}
				// Saving the field number lets the do-while read adjacent field 2 entries without
				// going back through the outer switch. A later field 2 that isn't adjacent enters
				// this case again.
				int fieldNumber = b.FieldNumber;
				do
				{
					global::System.Collections.Generic.List<global::AppProtos.Skill> list = skills;
					// Each element is length-delimited. StartSubItem limits reading to that
					// element's bytes, and EndSubItem returns the reader to the outer message
					// before the next header is tried.
					global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(b);
					// Passing null requests a new element for every entry instead of merging into
					// an existing one, matching how these readers treat a null target.
					global::AppProtos.Skill item = ReadSkill(null, b);
					ProtoReader.EndSubItem(token, b);
					list.Add(item);
				}
				while (b.TryReadFieldHeader(fieldNumber));
				break;
			}
			default:
			{
				if (a == null)
				{
					global::AppProtos.GetAllSkillsResponse obj3 = new global::AppProtos.GetAllSkillsResponse();
					ProtoReader.NoteObject(obj3, b);
					a = obj3;
				}
				// Any field number other than 1 or 2 is stored on the object as extension data
				// instead of being skipped, which is what lets the writer replay it.
				b.AppendExtensionData(a);
				break;
			}
			}
		}
		// A message with no fields, such as a zero-length sub-message, still yields a new object,
		// so this method never returns null.
		if (a == null)
		{
			global::AppProtos.GetAllSkillsResponse obj4 = new global::AppProtos.GetAllSkillsResponse();
			ProtoReader.NoteObject(obj4, b);
			a = obj4;
		}
		return a;
	}
	
	/// <summary>
	/// Uses the same field 1 encoding as the quests helper, applied to the skills status enum: 1
	/// and 2 only, and 1 is written explicitly.
	/// </summary>
	private static void WriteStatus(global::AppProtos.GetAllSkillsResponse.Status a, ProtoWriter b)
	{
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
		switch (a)
		{
		case (global::AppProtos.GetAllSkillsResponse.Status)1:
			ProtoWriter.WriteInt32((int)1, b);
			break;
		case (global::AppProtos.GetAllSkillsResponse.Status)2:
			ProtoWriter.WriteInt32((int)2, b);
			break;
		default:
			ProtoWriter.ThrowEnumException(b, a);
			break;
		}
	}
	
	/// <summary>
	/// As with the quests helper, only 1 and 2 decode, and the argument a plays no part.
	/// </summary>
	private static global::AppProtos.GetAllSkillsResponse.Status ReadStatus(global::AppProtos.GetAllSkillsResponse.Status a, ProtoReader b)
	{
		global::AppProtos.GetAllSkillsResponse.Status result = default(global::AppProtos.GetAllSkillsResponse.Status);
		int num = b.ReadInt32();
		switch (num)
		{
		default:
			b.ThrowEnumException(typeof(global::AppProtos.GetAllSkillsResponse.Status), num);
			break;
		case 1:
			result = (global::AppProtos.GetAllSkillsResponse.Status)1;
			break;
		case 2:
			result = (global::AppProtos.GetAllSkillsResponse.Status)2;
			break;
		}
		return result;
	}
	
	/// <summary>
	/// Same layout as the skills writer (status in field 1, repeated song titles in field 2), but
	/// this status enum accepts 0 and 1.
	/// </summary>
	private static void WriteGetAllSongTitleBlacklistsReply(global::AppProtos.GetAllSongTitleBlacklistsReply a, ProtoWriter b)
	{
		if (a.GetType() != typeof(global::AppProtos.GetAllSongTitleBlacklistsReply))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.GetAllSongTitleBlacklistsReply), a.GetType());
		}
		// Here 1 is omitted while 0 is written explicitly as 0x08 0x00. Any value other than 0 or
		// 1 throws.
		if (a.status != (global::AppProtos.GetAllSongTitleBlacklistsReply.Status)1)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
			switch (a.status)
			{
			case (global::AppProtos.GetAllSongTitleBlacklistsReply.Status)0:
				ProtoWriter.WriteInt32((int)0, b);
				break;
			case (global::AppProtos.GetAllSongTitleBlacklistsReply.Status)1:
				ProtoWriter.WriteInt32((int)1, b);
				break;
			default:
				ProtoWriter.ThrowEnumException(b, a.status);
				break;
			}
		}
		// Each song title goes out as its own length-delimited field 2 entry through
		// WriteSongTitle, in list order.
		if (a.blacklist != null)
		{
			global::System.Collections.Generic.List<global::AppProtos.SongTitle> blacklist = a.blacklist;
			foreach (global::AppProtos.SongTitle item in blacklist)
			{
				ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, b);
				WriteSongTitle(item, b);
				ProtoWriter.EndSubItem(token, b);
			}
		}
		ProtoWriter.AppendExtensionData(a, b);
	}
	
	/// <summary>
	/// Mirrors the skills reader: the object is created on the first field, field 1 decodes to 0 or
	/// 1, field 2 is read as runs of SongTitle sub-messages, and other fields are kept as extension
	/// data.
	/// </summary>
	private static global::AppProtos.GetAllSongTitleBlacklistsReply ReadGetAllSongTitleBlacklistsReply(global::AppProtos.GetAllSongTitleBlacklistsReply a, ProtoReader b)
	{
		// The initial 0 is never stored unless field 1 arrives, so a reply whose status 1 was
		// omitted keeps the object's existing status.
		global::AppProtos.GetAllSongTitleBlacklistsReply.Status status = default(global::AppProtos.GetAllSongTitleBlacklistsReply.Status);
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (a == null)
				{
					global::AppProtos.GetAllSongTitleBlacklistsReply obj = new global::AppProtos.GetAllSongTitleBlacklistsReply();
					ProtoReader.NoteObject(obj, b);
					a = obj;
				}
				int num2 = b.ReadInt32();
				switch (num2)
				{
				default:
					// Only 0 and 1 are accepted here; a server value of 2, for example, stops the
					// read with an exception.
					b.ThrowEnumException(typeof(global::AppProtos.GetAllSongTitleBlacklistsReply.Status), num2);
					break;
				case 0:
					status = (global::AppProtos.GetAllSongTitleBlacklistsReply.Status)0;
					break;
				case 1:
					status = (global::AppProtos.GetAllSongTitleBlacklistsReply.Status)1;
					break;
				}
				a.status = status;
				break;
			}
			case 2:
			{
				if (a == null)
				{
					global::AppProtos.GetAllSongTitleBlacklistsReply obj2 = new global::AppProtos.GetAllSongTitleBlacklistsReply();
					ProtoReader.NoteObject(obj2, b);
					a = obj2;
				}
				global::System.Collections.Generic.List<global::AppProtos.SongTitle> blacklist = a.blacklist;
				if (blacklist == null)
				{
					blacklist = new global::System.Collections.Generic.List<global::AppProtos.SongTitle>();
				}
				// Adjacent field 2 entries are consumed in one run. TryReadFieldHeader advances
				// only when the next header has the same field number.
				int fieldNumber = b.FieldNumber;
				do
				{
					global::System.Collections.Generic.List<global::AppProtos.SongTitle> list = blacklist;
					global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(b);
					global::AppProtos.SongTitle item = ReadSongTitle(null, b);
					ProtoReader.EndSubItem(token, b);
					list.Add(item);
				}
				while (b.TryReadFieldHeader(fieldNumber));
				break;
			}
			default:
			{
				if (a == null)
				{
					global::AppProtos.GetAllSongTitleBlacklistsReply obj3 = new global::AppProtos.GetAllSongTitleBlacklistsReply();
					ProtoReader.NoteObject(obj3, b);
					a = obj3;
				}
				// Unknown fields are kept on the reply so that WriteGetAllSongTitleBlacklistsReply
				// can send them back after its known fields.
				b.AppendExtensionData(a);
				break;
			}
			}
		}
		// Reached for an empty message, where no case above ran.
		if (a == null)
		{
			global::AppProtos.GetAllSongTitleBlacklistsReply obj4 = new global::AppProtos.GetAllSongTitleBlacklistsReply();
			ProtoReader.NoteObject(obj4, b);
			a = obj4;
		}
		return a;
	}
	
	/// <summary>
	/// Writes field 1 even for value 1, unlike the message writer, so 1 becomes 0x08 0x01 and 0
	/// becomes 0x08 0x00.
	/// </summary>
	private static void WriteStatus(global::AppProtos.GetAllSongTitleBlacklistsReply.Status a, ProtoWriter b)
	{
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
		switch (a)
		{
		case (global::AppProtos.GetAllSongTitleBlacklistsReply.Status)0:
			ProtoWriter.WriteInt32((int)0, b);
			break;
		case (global::AppProtos.GetAllSongTitleBlacklistsReply.Status)1:
			ProtoWriter.WriteInt32((int)1, b);
			break;
		default:
			ProtoWriter.ThrowEnumException(b, a);
			break;
		}
	}
	
	/// <summary>
	/// Decodes 0 or 1 from the current varint; the argument is ignored and other numbers throw.
	/// </summary>
	private static global::AppProtos.GetAllSongTitleBlacklistsReply.Status ReadStatus(global::AppProtos.GetAllSongTitleBlacklistsReply.Status a, ProtoReader b)
	{
		global::AppProtos.GetAllSongTitleBlacklistsReply.Status result = default(global::AppProtos.GetAllSongTitleBlacklistsReply.Status);
		int num = b.ReadInt32();
		switch (num)
		{
		default:
			b.ThrowEnumException(typeof(global::AppProtos.GetAllSongTitleBlacklistsReply.Status), num);
			break;
		case 0:
			result = (global::AppProtos.GetAllSongTitleBlacklistsReply.Status)0;
			break;
		case 1:
			result = (global::AppProtos.GetAllSongTitleBlacklistsReply.Status)1;
			break;
		}
		return result;
	}
	
	/// <summary>
	/// Same structure as the blacklist writer, with SongTitleInspiration elements in field 2
	/// written by WriteSongTitleInspiration.
	/// </summary>
	private static void WriteGetAllSongTitleInspirationsReply(global::AppProtos.GetAllSongTitleInspirationsReply a, ProtoWriter b)
	{
		if (a.GetType() != typeof(global::AppProtos.GetAllSongTitleInspirationsReply))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.GetAllSongTitleInspirationsReply), a.GetType());
		}
		// Again 1 is the omitted default and 0 is written. For example, status 0 with three
		// inspirations writes 0x08 0x00 followed by three 0x12-prefixed sub-messages.
		if (a.status != (global::AppProtos.GetAllSongTitleInspirationsReply.Status)1)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
			switch (a.status)
			{
			case (global::AppProtos.GetAllSongTitleInspirationsReply.Status)0:
				ProtoWriter.WriteInt32((int)0, b);
				break;
			case (global::AppProtos.GetAllSongTitleInspirationsReply.Status)1:
				ProtoWriter.WriteInt32((int)1, b);
				break;
			default:
				ProtoWriter.ThrowEnumException(b, a.status);
				break;
			}
		}
		if (a.songTitleInspirations != null)
		{
			global::System.Collections.Generic.List<global::AppProtos.SongTitleInspiration> songTitleInspirations = a.songTitleInspirations;
			foreach (global::AppProtos.SongTitleInspiration item in songTitleInspirations)
			{
				ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, b);
				WriteSongTitleInspiration(item, b);
				ProtoWriter.EndSubItem(token, b);
			}
		}
		// Extension data goes last, after all inspiration entries.
		ProtoWriter.AppendExtensionData(a, b);
	}
	
	/// <summary>
	/// Uses the same reading scheme as the other reply readers; field 1 accepts only 0 and 1.
	/// </summary>
	private static global::AppProtos.GetAllSongTitleInspirationsReply ReadGetAllSongTitleInspirationsReply(global::AppProtos.GetAllSongTitleInspirationsReply a, ProtoReader b)
	{
		global::AppProtos.GetAllSongTitleInspirationsReply.Status status = default(global::AppProtos.GetAllSongTitleInspirationsReply.Status);
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (a == null)
				{
					global::AppProtos.GetAllSongTitleInspirationsReply obj = new global::AppProtos.GetAllSongTitleInspirationsReply();
					ProtoReader.NoteObject(obj, b);
					a = obj;
				}
				int num2 = b.ReadInt32();
				switch (num2)
				{
				default:
					b.ThrowEnumException(typeof(global::AppProtos.GetAllSongTitleInspirationsReply.Status), num2);
					break;
				case 0:
					status = (global::AppProtos.GetAllSongTitleInspirationsReply.Status)0;
					break;
				case 1:
					status = (global::AppProtos.GetAllSongTitleInspirationsReply.Status)1;
					break;
				}
				a.status = status;
				break;
			}
			case 2:
			{
				if (a == null)
				{
					global::AppProtos.GetAllSongTitleInspirationsReply obj2 = new global::AppProtos.GetAllSongTitleInspirationsReply();
					ProtoReader.NoteObject(obj2, b);
					a = obj2;
				}
				global::System.Collections.Generic.List<global::AppProtos.SongTitleInspiration> songTitleInspirations = a.songTitleInspirations;
				if (songTitleInspirations == null)
				{
					songTitleInspirations = new global::System.Collections.Generic.List<global::AppProtos.SongTitleInspiration>();
				}
				// One pass of the do-while handles each run of adjacent field 2 entries, and the
				// sub-item token bounds each entry by its length prefix.
				int fieldNumber = b.FieldNumber;
				do
				{
					global::System.Collections.Generic.List<global::AppProtos.SongTitleInspiration> list = songTitleInspirations;
					global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(b);
					global::AppProtos.SongTitleInspiration item = ReadSongTitleInspiration(null, b);
					ProtoReader.EndSubItem(token, b);
					list.Add(item);
				}
				while (b.TryReadFieldHeader(fieldNumber));
				break;
			}
			default:
			{
				if (a == null)
				{
					global::AppProtos.GetAllSongTitleInspirationsReply obj3 = new global::AppProtos.GetAllSongTitleInspirationsReply();
					ProtoReader.NoteObject(obj3, b);
					a = obj3;
				}
				b.AppendExtensionData(a);
				break;
			}
			}
		}
		// Guarantees a non-null result even when the stream held no fields.
		if (a == null)
		{
			global::AppProtos.GetAllSongTitleInspirationsReply obj4 = new global::AppProtos.GetAllSongTitleInspirationsReply();
			ProtoReader.NoteObject(obj4, b);
			a = obj4;
		}
		return a;
	}
	
	/// <summary>
	/// Field 1 encoding for the inspirations status: 0 and 1 only, and both are written.
	/// </summary>
	private static void WriteStatus(global::AppProtos.GetAllSongTitleInspirationsReply.Status a, ProtoWriter b)
	{
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
		switch (a)
		{
		case (global::AppProtos.GetAllSongTitleInspirationsReply.Status)0:
			ProtoWriter.WriteInt32((int)0, b);
			break;
		case (global::AppProtos.GetAllSongTitleInspirationsReply.Status)1:
			ProtoWriter.WriteInt32((int)1, b);
			break;
		default:
			ProtoWriter.ThrowEnumException(b, a);
			break;
		}
	}
	
	/// <summary>
	/// The argument is unused; 0 or 1 is decoded, and any other number throws.
	/// </summary>
	private static global::AppProtos.GetAllSongTitleInspirationsReply.Status ReadStatus(global::AppProtos.GetAllSongTitleInspirationsReply.Status a, ProtoReader b)
	{
		global::AppProtos.GetAllSongTitleInspirationsReply.Status result = default(global::AppProtos.GetAllSongTitleInspirationsReply.Status);
		int num = b.ReadInt32();
		switch (num)
		{
		default:
			b.ThrowEnumException(typeof(global::AppProtos.GetAllSongTitleInspirationsReply.Status), num);
			break;
		case 0:
			result = (global::AppProtos.GetAllSongTitleInspirationsReply.Status)0;
			break;
		case 1:
			result = (global::AppProtos.GetAllSongTitleInspirationsReply.Status)1;
			break;
		}
		return result;
	}
	
	/// <summary>
	/// Writes in the same order as the other writers: status, then SongTitleWord entries in field
	/// 2, then extension data.
	/// </summary>
	private static void WriteGetAllSongTitleWordsReply(global::AppProtos.GetAllSongTitleWordsReply a, ProtoWriter b)
	{
		if (a.GetType() != typeof(global::AppProtos.GetAllSongTitleWordsReply))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.GetAllSongTitleWordsReply), a.GetType());
		}
		// 1 is omitted and 0 is written as 0x08 0x00; any other status value throws.
		if (a.status != (global::AppProtos.GetAllSongTitleWordsReply.Status)1)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
			switch (a.status)
			{
			case (global::AppProtos.GetAllSongTitleWordsReply.Status)0:
				ProtoWriter.WriteInt32((int)0, b);
				break;
			case (global::AppProtos.GetAllSongTitleWordsReply.Status)1:
				ProtoWriter.WriteInt32((int)1, b);
				break;
			default:
				ProtoWriter.ThrowEnumException(b, a.status);
				break;
			}
		}
		if (a.songTitleWords != null)
		{
			global::System.Collections.Generic.List<global::AppProtos.SongTitleWord> songTitleWords = a.songTitleWords;
			foreach (global::AppProtos.SongTitleWord item in songTitleWords)
			{
				ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, b);
				WriteSongTitleWord(item, b);
				ProtoWriter.EndSubItem(token, b);
			}
		}
		ProtoWriter.AppendExtensionData(a, b);
	}
	
	/// <summary>
	/// Fields may arrive in any order, and a repeated field 1 overwrites the earlier status.
	/// </summary>
	private static global::AppProtos.GetAllSongTitleWordsReply ReadGetAllSongTitleWordsReply(global::AppProtos.GetAllSongTitleWordsReply a, ProtoReader b)
	{
		global::AppProtos.GetAllSongTitleWordsReply.Status status = default(global::AppProtos.GetAllSongTitleWordsReply.Status);
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (a == null)
				{
					global::AppProtos.GetAllSongTitleWordsReply obj = new global::AppProtos.GetAllSongTitleWordsReply();
					ProtoReader.NoteObject(obj, b);
					a = obj;
				}
				int num2 = b.ReadInt32();
				switch (num2)
				{
				default:
					b.ThrowEnumException(typeof(global::AppProtos.GetAllSongTitleWordsReply.Status), num2);
					break;
				case 0:
					status = (global::AppProtos.GetAllSongTitleWordsReply.Status)0;
					break;
				case 1:
					status = (global::AppProtos.GetAllSongTitleWordsReply.Status)1;
					break;
				}
				a.status = status;
				break;
			}
			case 2:
			{
				if (a == null)
				{
					global::AppProtos.GetAllSongTitleWordsReply obj2 = new global::AppProtos.GetAllSongTitleWordsReply();
					ProtoReader.NoteObject(obj2, b);
					a = obj2;
				}
				global::System.Collections.Generic.List<global::AppProtos.SongTitleWord> songTitleWords = a.songTitleWords;
				if (songTitleWords == null)
				{
					songTitleWords = new global::System.Collections.Generic.List<global::AppProtos.SongTitleWord>();
				}
				// FieldNumber is 2 at this point; saving it lets TryReadFieldHeader match the
				// headers that follow.
				int fieldNumber = b.FieldNumber;
				do
				{
					global::System.Collections.Generic.List<global::AppProtos.SongTitleWord> list = songTitleWords;
					global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(b);
					global::AppProtos.SongTitleWord item = ReadSongTitleWord(null, b);
					ProtoReader.EndSubItem(token, b);
					list.Add(item);
				}
				while (b.TryReadFieldHeader(fieldNumber));
				break;
			}
			default:
			{
				if (a == null)
				{
					global::AppProtos.GetAllSongTitleWordsReply obj3 = new global::AppProtos.GetAllSongTitleWordsReply();
					ProtoReader.NoteObject(obj3, b);
					a = obj3;
				}
				// The kept unknown fields are replayed by the final AppendExtensionData call in
				// WriteGetAllSongTitleWordsReply.
				b.AppendExtensionData(a);
				break;
			}
			}
		}
		if (a == null)
		{
			global::AppProtos.GetAllSongTitleWordsReply obj4 = new global::AppProtos.GetAllSongTitleWordsReply();
			ProtoReader.NoteObject(obj4, b);
			a = obj4;
		}
		return a;
	}
	
	/// <summary>
	/// Field 1 encoding for the words status; 0 and 1 are both written explicitly.
	/// </summary>
	private static void WriteStatus(global::AppProtos.GetAllSongTitleWordsReply.Status a, ProtoWriter b)
	{
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
		switch (a)
		{
		case (global::AppProtos.GetAllSongTitleWordsReply.Status)0:
			ProtoWriter.WriteInt32((int)0, b);
			break;
		case (global::AppProtos.GetAllSongTitleWordsReply.Status)1:
			ProtoWriter.WriteInt32((int)1, b);
			break;
		default:
			ProtoWriter.ThrowEnumException(b, a);
			break;
		}
	}
	
	/// <summary>
	/// The argument is unused; the current varint must be 0 or 1.
	/// </summary>
	private static global::AppProtos.GetAllSongTitleWordsReply.Status ReadStatus(global::AppProtos.GetAllSongTitleWordsReply.Status a, ProtoReader b)
	{
		global::AppProtos.GetAllSongTitleWordsReply.Status result = default(global::AppProtos.GetAllSongTitleWordsReply.Status);
		int num = b.ReadInt32();
		switch (num)
		{
		default:
			b.ThrowEnumException(typeof(global::AppProtos.GetAllSongTitleWordsReply.Status), num);
			break;
		case 0:
			result = (global::AppProtos.GetAllSongTitleWordsReply.Status)0;
			break;
		case 1:
			result = (global::AppProtos.GetAllSongTitleWordsReply.Status)1;
			break;
		}
		return result;
	}
	
	/// <summary>
	/// Uses the 1-and-2 status enum like the skills writer: status 1 is omitted, 2 is written as
	/// 0x08 0x02, and 0 throws.
	/// </summary>
	private static void WriteGetAllTasksResponse(global::AppProtos.GetAllTasksResponse a, ProtoWriter b)
	{
		if (a.GetType() != typeof(global::AppProtos.GetAllTasksResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.GetAllTasksResponse), a.GetType());
		}
		if (a.status != (global::AppProtos.GetAllTasksResponse.Status)1)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
			switch (a.status)
			{
			case (global::AppProtos.GetAllTasksResponse.Status)1:
				ProtoWriter.WriteInt32((int)1, b);
				break;
			case (global::AppProtos.GetAllTasksResponse.Status)2:
				ProtoWriter.WriteInt32((int)2, b);
				break;
			default:
				ProtoWriter.ThrowEnumException(b, a.status);
				break;
			}
		}
		// Each Task is written by WriteTask inside its own length-prefixed field 2 entry, in list
		// order.
		if (a.tasks != null)
		{
			global::System.Collections.Generic.List<global::AppProtos.Task> tasks = a.tasks;
			foreach (global::AppProtos.Task item in tasks)
			{
				ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
				global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(item, b);
				WriteTask(item, b);
				ProtoWriter.EndSubItem(token, b);
			}
		}
		ProtoWriter.AppendExtensionData(a, b);
	}
	
	/// <summary>
	/// Creates the object on the first field, assigns into a passed-in object and keeps extension
	/// data, as the skills reader does.
	/// </summary>
	private static global::AppProtos.GetAllTasksResponse ReadGetAllTasksResponse(global::AppProtos.GetAllTasksResponse a, ProtoReader b)
	{
		global::AppProtos.GetAllTasksResponse.Status status = default(global::AppProtos.GetAllTasksResponse.Status);
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (a == null)
				{
					global::AppProtos.GetAllTasksResponse obj = new global::AppProtos.GetAllTasksResponse();
					ProtoReader.NoteObject(obj, b);
					a = obj;
				}
				// Only 1 and 2 are accepted; 0x08 0x00, for example, throws because 0 isn't a
				// value this reader accepts.
				int num2 = b.ReadInt32();
				switch (num2)
				{
				default:
					b.ThrowEnumException(typeof(global::AppProtos.GetAllTasksResponse.Status), num2);
					break;
				case 1:
					status = (global::AppProtos.GetAllTasksResponse.Status)1;
					break;
				case 2:
					status = (global::AppProtos.GetAllTasksResponse.Status)2;
					break;
				}
				a.status = status;
				break;
			}
			case 2:
			{
				if (a == null)
				{
					global::AppProtos.GetAllTasksResponse obj2 = new global::AppProtos.GetAllTasksResponse();
					ProtoReader.NoteObject(obj2, b);
					a = obj2;
				}
				global::System.Collections.Generic.List<global::AppProtos.Task> tasks = a.tasks;
				if (tasks == null)
				{
					tasks = new global::System.Collections.Generic.List<global::AppProtos.Task>();
				}
				// Adjacent task entries are read in one run of the do-while.
				int fieldNumber = b.FieldNumber;
				do
				{
					global::System.Collections.Generic.List<global::AppProtos.Task> list = tasks;
					global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(b);
					global::AppProtos.Task item = ReadTask(null, b);
					ProtoReader.EndSubItem(token, b);
					list.Add(item);
				}
				while (b.TryReadFieldHeader(fieldNumber));
				break;
			}
			default:
			{
				if (a == null)
				{
					global::AppProtos.GetAllTasksResponse obj3 = new global::AppProtos.GetAllTasksResponse();
					ProtoReader.NoteObject(obj3, b);
					a = obj3;
				}
				// Kept unknown fields are written back by WriteGetAllTasksResponse after the
				// tasks.
				b.AppendExtensionData(a);
				break;
			}
			}
		}
		// An empty message still produces a new, registered object.
		if (a == null)
		{
			global::AppProtos.GetAllTasksResponse obj4 = new global::AppProtos.GetAllTasksResponse();
			ProtoReader.NoteObject(obj4, b);
			a = obj4;
		}
		return a;
	}
	
	/// <summary>
	/// Field 1 encoding for the tasks status: 1 and 2 only, and 1 is written explicitly.
	/// </summary>
	private static void WriteStatus(global::AppProtos.GetAllTasksResponse.Status a, ProtoWriter b)
	{
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
		switch (a)
		{
		case (global::AppProtos.GetAllTasksResponse.Status)1:
			ProtoWriter.WriteInt32((int)1, b);
			break;
		case (global::AppProtos.GetAllTasksResponse.Status)2:
			ProtoWriter.WriteInt32((int)2, b);
			break;
		default:
			ProtoWriter.ThrowEnumException(b, a);
			break;
		}
	}
	
	/// <summary>
	/// The argument is unused; only 1 and 2 decode, and any other number throws.
	/// </summary>
	private static global::AppProtos.GetAllTasksResponse.Status ReadStatus(global::AppProtos.GetAllTasksResponse.Status a, ProtoReader b)
	{
		global::AppProtos.GetAllTasksResponse.Status result = default(global::AppProtos.GetAllTasksResponse.Status);
		int num = b.ReadInt32();
		switch (num)
		{
		default:
			b.ThrowEnumException(typeof(global::AppProtos.GetAllTasksResponse.Status), num);
			break;
		case 1:
			result = (global::AppProtos.GetAllTasksResponse.Status)1;
			break;
		case 2:
			result = (global::AppProtos.GetAllTasksResponse.Status)2;
			break;
		}
		return result;
	}
}
