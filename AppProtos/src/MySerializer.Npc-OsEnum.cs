/*
 * Converts Npc, NpcSkillBalance, OrderPackage and OrderPackageContent objects to and from protobuf
 * wire bytes, with one Write and one Read method per message type plus standalone helpers for two
 * enums. Writers emit fields in ascending tag order, skip zero, null or empty values, and then
 * append any extension data the object carries. Readers loop over field headers, create the target
 * object lazily on the first field, and divert unrecognised tags into extension data. Nested
 * messages pass through Start/EndSubItem pairs that wrap the matching Write or Read call, so an
 * NPC's skills and a package's contents reuse the same per-type methods.
 */
using AppProtos;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class MySerializer : TypeModel
{
	/// <summary>
	/// Writes every non-default Npc field as a tagged protobuf field; the caller must already have
	/// positioned the writer inside the enclosing message or sub-item.
	/// </summary>
	private static void WriteNpc(Npc value, ProtoWriter writer)
	{
		// Only exact Npc instances are accepted, because a derived type's extra members would be
		// silently dropped by this field-by-field writer.
		if (value.GetType() != typeof(Npc))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Npc), value.GetType());
		}
		uint npcId = value.npcId;
		// Zero is the proto3 default and is omitted. For example, npcId 5 is written as the header
		// byte 0x08 (tag 1 shifted left three bits, wire type 0) followed by 0x05, while npcId 0
		// writes nothing.
		if (npcId != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(npcId, writer);
		}
		// Null and empty strings are both omitted, so a reader cannot tell them apart and will
		// leave displayName at whatever the instance already holds.
		if (value.displayName != null && value.displayName != string.Empty)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(value.displayName, writer);
		}
		uint fame = value.fame;
		if (fame != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(fame, writer);
		}
		uint genderId = value.genderId;
		if (genderId != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(genderId, writer);
		}
		List<UserSkill> skills = value.skills;
		if (skills != null)
		{
			// The struct enumerator is disposed in finally. List<T>'s enumerator throws
			// InvalidOperationException if the list changes while it is being written.
			List<UserSkill>.Enumerator skillEnumerator = skills.GetEnumerator();
			try
			{
				while (skillEnumerator.MoveNext())
				{
					UserSkill skill = skillEnumerator.Current;
					// Each skill becomes a separate occurrence of field 5. StartSubItem reserves a
					// length prefix, and EndSubItem fills it once WriteUserSkill has finished, so
					// the token from one call must reach the other.
					ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(skill, writer);
					WriteUserSkill(skill, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			finally
			{
				skillEnumerator.Dispose();
			}
		}
		List<BodyItem> bodyItems = value.bodyItems;
		if (bodyItems != null)
		{
			List<BodyItem>.Enumerator bodyItemEnumerator = bodyItems.GetEnumerator();
			try
			{
				while (bodyItemEnumerator.MoveNext())
				{
					BodyItem bodyItem = bodyItemEnumerator.Current;
					ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(bodyItem, writer);
					WriteBodyItem(bodyItem, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			finally
			{
				bodyItemEnumerator.Dispose();
			}
		}
		// Colours are signed and use plain varint rather than zigzag, so a negative colour such as
		// -1 is sign-extended to ten bytes on the wire.
		int hairColor = value.hairColor;
		if (hairColor != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(hairColor, writer);
		}
		int skinColor = value.skinColor;
		if (skinColor != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt32(skinColor, writer);
		}
		int eyeColor = value.eyeColor;
		if (eyeColor != 0)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt32(eyeColor, writer);
		}
		int lipColor = value.lipColor;
		if (lipColor != 0)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteInt32(lipColor, writer);
		}
		int eyeShadowColor = value.eyeShadowColor;
		if (eyeShadowColor != 0)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteInt32(eyeShadowColor, writer);
		}
		if (value.imageUrl != null && value.imageUrl != string.Empty)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
			ProtoWriter.WriteString(value.imageUrl, writer);
		}
		uint version = value.version;
		if (version != 0)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(version, writer);
		}
		// none is treated as the default and is never written, so an absent field 14 on read
		// stands for that value.
		if (value.personality != PersonalityEnum.none)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
			// Enum members are mapped to explicit wire numbers 1 to 7 instead of casting, so the
			// wire format stays the same even if the C# enum's underlying values change.
			switch (value.personality)
			{
			case PersonalityEnum.none:
				ProtoWriter.WriteInt32(1, writer);
				break;
			case PersonalityEnum.adventurous:
				ProtoWriter.WriteInt32(2, writer);
				break;
			case PersonalityEnum.nerdy:
				ProtoWriter.WriteInt32(3, writer);
				break;
			case PersonalityEnum.confident:
				ProtoWriter.WriteInt32(4, writer);
				break;
			case PersonalityEnum.hopeless_romantic:
				ProtoWriter.WriteInt32(5, writer);
				break;
			case PersonalityEnum.rebel:
				ProtoWriter.WriteInt32(6, writer);
				break;
			case PersonalityEnum.hipster:
				ProtoWriter.WriteInt32(7, writer);
				break;
			// Any value outside the listed members is rejected, which stops an unmapped enum value
			// from reaching the stream.
			default:
				ProtoWriter.ThrowEnumException(writer, value.personality);
				break;
			}
		}
		// Extension data goes last, so unknown fields kept from an earlier read reappear after all
		// the known fields.
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Fills instance in place when one is passed, or builds a new Npc otherwise. Fields missing
	/// from the stream keep their current values, and repeated scalar fields overwrite each other
	/// so the last one wins.
	/// </summary>
	private static Npc ReadNpc(Npc instance, ProtoReader reader)
	{
		// Declared outside the loop and reused by every field-14 occurrence. Each known wire value
		// overwrites it before it is assigned.
		PersonalityEnum parsedPersonality = default(PersonalityEnum);
		int fieldNumber;
		// ReadFieldHeader returns zero at the end of the current message or sub-item, which ends
		// the loop without consuming the parent's next field.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				// The object is created on first use and registered with NoteObject so the reader
				// records it as the object being built. Every branch repeats this because any
				// field may arrive first.
				if (instance == null)
				{
					Npc npc = new Npc();
					ProtoReader.NoteObject(npc, reader);
					instance = npc;
				}
				uint npcId = reader.ReadUInt32();
				instance.npcId = npcId;
				continue;
			}
			case 2:
			{
				if (instance == null)
				{
					Npc npc = new Npc();
					ProtoReader.NoteObject(npc, reader);
					instance = npc;
				}
				string displayName = reader.ReadString();
				// A null string from the reader leaves the existing displayName untouched rather
				// than clearing it.
				if (displayName != null)
				{
					instance.displayName = displayName;
				}
				continue;
			}
			case 3:
			{
				if (instance == null)
				{
					Npc npc = new Npc();
					ProtoReader.NoteObject(npc, reader);
					instance = npc;
				}
				uint fame = reader.ReadUInt32();
				instance.fame = fame;
				continue;
			}
			case 4:
			{
				if (instance == null)
				{
					Npc npc = new Npc();
					ProtoReader.NoteObject(npc, reader);
					instance = npc;
				}
				uint genderId = reader.ReadUInt32();
				instance.genderId = genderId;
				continue;
			}
			case 5:
			{
				if (instance == null)
				{
					Npc npc = new Npc();
					ProtoReader.NoteObject(npc, reader);
					instance = npc;
				}
				List<UserSkill> skills = instance.skills;
				if (skills == null)
				{
					skills = new List<UserSkill>();
				}
				// The tag is captured before the loop so that TryReadFieldHeader consumes the next
				// header only when it repeats the same field, gathering adjacent occurrences in
				// one pass. A non-matching header is left for the outer loop.
				int skillsFieldNumber = reader.FieldNumber;
				do
				{
					List<UserSkill> targetSkills = skills;
					// Each element is its own length-delimited sub-message. EndSubItem checks that
					// ReadUserSkill consumed exactly that length before the next header is read.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					UserSkill skill = ReadUserSkill(null, reader);
					ProtoReader.EndSubItem(token, reader);
					targetSkills.Add(skill);
				}
				while (reader.TryReadFieldHeader(skillsFieldNumber));
				continue;
			}
			case 6:
			{
				if (instance == null)
				{
					Npc npc = new Npc();
					ProtoReader.NoteObject(npc, reader);
					instance = npc;
				}
				List<BodyItem> bodyItems = instance.bodyItems;
				if (bodyItems == null)
				{
					bodyItems = new List<BodyItem>();
				}
				int bodyItemsFieldNumber = reader.FieldNumber;
				do
				{
					List<BodyItem> targetBodyItems = bodyItems;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					BodyItem bodyItem = ReadBodyItem(null, reader);
					ProtoReader.EndSubItem(token, reader);
					targetBodyItems.Add(bodyItem);
				}
				while (reader.TryReadFieldHeader(bodyItemsFieldNumber));
				continue;
			}
			case 7:
			{
				if (instance == null)
				{
					Npc npc = new Npc();
					ProtoReader.NoteObject(npc, reader);
					instance = npc;
				}
				int hairColor = reader.ReadInt32();
				instance.hairColor = hairColor;
				continue;
			}
			case 8:
			{
				if (instance == null)
				{
					Npc npc = new Npc();
					ProtoReader.NoteObject(npc, reader);
					instance = npc;
				}
				int skinColor = reader.ReadInt32();
				instance.skinColor = skinColor;
				continue;
			}
			case 9:
			{
				if (instance == null)
				{
					Npc npc = new Npc();
					ProtoReader.NoteObject(npc, reader);
					instance = npc;
				}
				int eyeColor = reader.ReadInt32();
				instance.eyeColor = eyeColor;
				continue;
			}
			case 10:
			{
				if (instance == null)
				{
					Npc npc = new Npc();
					ProtoReader.NoteObject(npc, reader);
					instance = npc;
				}
				int lipColor = reader.ReadInt32();
				instance.lipColor = lipColor;
				continue;
			}
			case 11:
			{
				if (instance == null)
				{
					Npc npc = new Npc();
					ProtoReader.NoteObject(npc, reader);
					instance = npc;
				}
				int eyeShadowColor = reader.ReadInt32();
				instance.eyeShadowColor = eyeShadowColor;
				continue;
			}
			case 12:
			{
				if (instance == null)
				{
					Npc npc = new Npc();
					ProtoReader.NoteObject(npc, reader);
					instance = npc;
				}
				string imageUrl = reader.ReadString();
				if (imageUrl != null)
				{
					instance.imageUrl = imageUrl;
				}
				continue;
			}
			case 13:
			{
				if (instance == null)
				{
					Npc npc = new Npc();
					ProtoReader.NoteObject(npc, reader);
					instance = npc;
				}
				uint version = reader.ReadUInt32();
				instance.version = version;
				continue;
			}
			case 14:
			{
				if (instance == null)
				{
					Npc npc = new Npc();
					ProtoReader.NoteObject(npc, reader);
					instance = npc;
				}
				// Wire numbers map back to members with the inverse of the writer's table, so 3
				// becomes nerdy. A number outside 1 to 7 raises the reader's enum exception
				// instead of storing a raw value.
				int wireValue = reader.ReadInt32();
				switch (wireValue)
				{
				case 1:
					parsedPersonality = PersonalityEnum.none;
					break;
				case 2:
					parsedPersonality = PersonalityEnum.adventurous;
					break;
				case 3:
					parsedPersonality = PersonalityEnum.nerdy;
					break;
				case 4:
					parsedPersonality = PersonalityEnum.confident;
					break;
				case 5:
					parsedPersonality = PersonalityEnum.hopeless_romantic;
					break;
				case 6:
					parsedPersonality = PersonalityEnum.rebel;
					break;
				case 7:
					parsedPersonality = PersonalityEnum.hipster;
					break;
				default:
					reader.ThrowEnumException(typeof(PersonalityEnum), wireValue);
					break;
				}
				PersonalityEnum personality = parsedPersonality;
				instance.personality = personality;
				continue;
			}
			}
			// Only tags with no case reach this point, because every known case ends in continue.
			// Such a field is kept as extension data so a later write can emit it again.
			if (instance == null)
			{
				Npc npc = new Npc();
				ProtoReader.NoteObject(npc, reader);
				instance = npc;
			}
			reader.AppendExtensionData(instance);
		}
		// An empty message, with no fields at all, still produces a new default Npc, so this
		// method never returns null.
		if (instance == null)
		{
			Npc npc = new Npc();
			ProtoReader.NoteObject(npc, reader);
			instance = npc;
		}
		return instance;
	}

	/// <summary>
	/// Writes the NPC id and its skill list. The id is a signed int here, so a negative id is
	/// sign-extended, while a non-negative id encodes to the same bytes as Npc's unsigned field 1.
	/// </summary>
	private static void WriteNpcSkillBalance(NpcSkillBalance value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(NpcSkillBalance))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(NpcSkillBalance), value.GetType());
		}
		int npcId = value.npcId;
		if (npcId != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(npcId, writer);
		}
		List<UserSkill> skills = value.skills;
		if (skills != null)
		{
			List<UserSkill>.Enumerator skillEnumerator = skills.GetEnumerator();
			try
			{
				while (skillEnumerator.MoveNext())
				{
					UserSkill skill = skillEnumerator.Current;
					// Skills use field 2 here, not field 5 as in Npc, but each element goes
					// through the same WriteUserSkill nesting.
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(skill, writer);
					WriteUserSkill(skill, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			finally
			{
				skillEnumerator.Dispose();
			}
		}
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Same pattern as ReadNpc: lazy creation, adjacent repeated skills gathered through
	/// TryReadFieldHeader, and unknown tags kept as extension data.
	/// </summary>
	private static NpcSkillBalance ReadNpcSkillBalance(NpcSkillBalance instance, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				if (instance == null)
				{
					NpcSkillBalance npcSkillBalance = new NpcSkillBalance();
					ProtoReader.NoteObject(npcSkillBalance, reader);
					instance = npcSkillBalance;
				}
				// ReadInt32 accepts the ten-byte sign-extended form that WriteNpcSkillBalance
				// emits for negative ids.
				int npcId = reader.ReadInt32();
				instance.npcId = npcId;
				continue;
			}
			case 2:
			{
				if (instance == null)
				{
					NpcSkillBalance npcSkillBalance = new NpcSkillBalance();
					ProtoReader.NoteObject(npcSkillBalance, reader);
					instance = npcSkillBalance;
				}
				List<UserSkill> skills = instance.skills;
				if (skills == null)
				{
					skills = new List<UserSkill>();
				}
				int skillsFieldNumber = reader.FieldNumber;
				do
				{
					List<UserSkill> targetSkills = skills;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					UserSkill skill = ReadUserSkill(null, reader);
					ProtoReader.EndSubItem(token, reader);
					targetSkills.Add(skill);
				}
				while (reader.TryReadFieldHeader(skillsFieldNumber));
				continue;
			}
			}
			if (instance == null)
			{
				NpcSkillBalance npcSkillBalance = new NpcSkillBalance();
				ProtoReader.NoteObject(npcSkillBalance, reader);
				instance = npcSkillBalance;
			}
			reader.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			NpcSkillBalance npcSkillBalance = new NpcSkillBalance();
			ProtoReader.NoteObject(npcSkillBalance, reader);
			instance = npcSkillBalance;
		}
		return instance;
	}

	/// <summary>
	/// Writes a store package's scalar fields, its nested contents and its image URL in tag order 1
	/// to 10.
	/// </summary>
	private static void WriteOrderPackage(OrderPackage value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(OrderPackage))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(OrderPackage), value.GetType());
		}
		uint id = value.id;
		if (id != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(id, writer);
		}
		if (value.locIdName != null && value.locIdName != string.Empty)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(value.locIdName, writer);
		}
		uint order = value.order;
		if (order != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(order, writer);
		}
		float usdCost = value.usdCost;
		// A float comparison decides whether the cost is written, so -0f equals 0f and is skipped,
		// while NaN compares unequal and is written.
		if (usdCost != 0f)
		{
			// Fixed32 always takes four little-endian bytes after the header byte 0x25 (tag 4,
			// wire type 5), whatever the size of the value.
			ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
			ProtoWriter.WriteSingle(usdCost, writer);
		}
		uint hardCurrencyCost = value.hardCurrencyCost;
		if (hardCurrencyCost != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(hardCurrencyCost, writer);
		}
		if (value.appStoreId != null && value.appStoreId != string.Empty)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteString(value.appStoreId, writer);
		}
		// Both dates are unsigned 64-bit varints. Zero means the field is omitted, and reading
		// then leaves the instance's current value in place.
		ulong startDate = value.startDate;
		if (startDate != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteUInt64(startDate, writer);
		}
		ulong endDate = value.endDate;
		if (endDate != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteUInt64(endDate, writer);
		}
		List<OrderPackageContent> items = value.items;
		if (items != null)
		{
			List<OrderPackageContent>.Enumerator itemEnumerator = items.GetEnumerator();
			try
			{
				while (itemEnumerator.MoveNext())
				{
					OrderPackageContent content = itemEnumerator.Current;
					// Each content entry is a separate length-delimited occurrence of field 9,
					// encoded by WriteOrderPackageContent.
					ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(content, writer);
					WriteOrderPackageContent(content, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			finally
			{
				itemEnumerator.Dispose();
			}
		}
		if (value.imageUrl != null && value.imageUrl != string.Empty)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
			ProtoWriter.WriteString(value.imageUrl, writer);
		}
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Rebuilds an OrderPackage from the stream. Contents are read element by element as nested
	/// messages, and fields that never appear keep the instance's existing values.
	/// </summary>
	private static OrderPackage ReadOrderPackage(OrderPackage instance, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				if (instance == null)
				{
					OrderPackage orderPackage = new OrderPackage();
					ProtoReader.NoteObject(orderPackage, reader);
					instance = orderPackage;
				}
				uint id = reader.ReadUInt32();
				instance.id = id;
				continue;
			}
			case 2:
			{
				if (instance == null)
				{
					OrderPackage orderPackage = new OrderPackage();
					ProtoReader.NoteObject(orderPackage, reader);
					instance = orderPackage;
				}
				string locIdName = reader.ReadString();
				if (locIdName != null)
				{
					instance.locIdName = locIdName;
				}
				continue;
			}
			case 3:
			{
				if (instance == null)
				{
					OrderPackage orderPackage = new OrderPackage();
					ProtoReader.NoteObject(orderPackage, reader);
					instance = orderPackage;
				}
				uint order = reader.ReadUInt32();
				instance.order = order;
				continue;
			}
			case 4:
			{
				if (instance == null)
				{
					OrderPackage orderPackage = new OrderPackage();
					ProtoReader.NoteObject(orderPackage, reader);
					instance = orderPackage;
				}
				// ReadSingle matches the Fixed32 encoding used by the writer, so the float is read
				// back bit for bit.
				float usdCost = reader.ReadSingle();
				instance.usdCost = usdCost;
				continue;
			}
			case 5:
			{
				if (instance == null)
				{
					OrderPackage orderPackage = new OrderPackage();
					ProtoReader.NoteObject(orderPackage, reader);
					instance = orderPackage;
				}
				uint hardCurrencyCost = reader.ReadUInt32();
				instance.hardCurrencyCost = hardCurrencyCost;
				continue;
			}
			case 6:
			{
				if (instance == null)
				{
					OrderPackage orderPackage = new OrderPackage();
					ProtoReader.NoteObject(orderPackage, reader);
					instance = orderPackage;
				}
				string appStoreId = reader.ReadString();
				if (appStoreId != null)
				{
					instance.appStoreId = appStoreId;
				}
				continue;
			}
			case 7:
			{
				if (instance == null)
				{
					OrderPackage orderPackage = new OrderPackage();
					ProtoReader.NoteObject(orderPackage, reader);
					instance = orderPackage;
				}
				ulong startDate = reader.ReadUInt64();
				instance.startDate = startDate;
				continue;
			}
			case 8:
			{
				if (instance == null)
				{
					OrderPackage orderPackage = new OrderPackage();
					ProtoReader.NoteObject(orderPackage, reader);
					instance = orderPackage;
				}
				ulong endDate = reader.ReadUInt64();
				instance.endDate = endDate;
				continue;
			}
			case 9:
			{
				if (instance == null)
				{
					OrderPackage orderPackage = new OrderPackage();
					ProtoReader.NoteObject(orderPackage, reader);
					instance = orderPackage;
				}
				List<OrderPackageContent> items = instance.items;
				if (items == null)
				{
					items = new List<OrderPackageContent>();
				}
				// Consecutive field-9 headers are consumed here in one pass. A content entry
				// separated from the others by another field re-enters this case later.
				int itemsFieldNumber = reader.FieldNumber;
				do
				{
					List<OrderPackageContent> targetItems = items;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					OrderPackageContent content = ReadOrderPackageContent(null, reader);
					ProtoReader.EndSubItem(token, reader);
					targetItems.Add(content);
				}
				while (reader.TryReadFieldHeader(itemsFieldNumber));
				continue;
			}
			case 10:
			{
				if (instance == null)
				{
					OrderPackage orderPackage = new OrderPackage();
					ProtoReader.NoteObject(orderPackage, reader);
					instance = orderPackage;
				}
				string imageUrl = reader.ReadString();
				if (imageUrl != null)
				{
					instance.imageUrl = imageUrl;
				}
				continue;
			}
			}
			if (instance == null)
			{
				OrderPackage orderPackage = new OrderPackage();
				ProtoReader.NoteObject(orderPackage, reader);
				instance = orderPackage;
			}
			reader.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			OrderPackage orderPackage = new OrderPackage();
			ProtoReader.NoteObject(orderPackage, reader);
			instance = orderPackage;
		}
		return instance;
	}

	/// <summary>
	/// Writes the content's kind, quantity and referenced id. A default object produces no bytes
	/// except any extension data.
	/// </summary>
	private static void WriteOrderPackageContent(OrderPackageContent value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(OrderPackageContent))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(OrderPackageContent), value.GetType());
		}
		// SoftCurrency is the default kind and is never written, so a reader that sees no field 1 keeps
		// the instance's current type.
		if (value.type != OrderPackageContent.Type.SoftCurrency)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			switch (value.type)
			{
			case OrderPackageContent.Type.SoftCurrency:
				ProtoWriter.WriteInt32(1, writer);
				break;
			case OrderPackageContent.Type.HardCurrency:
				ProtoWriter.WriteInt32(2, writer);
				break;
			case OrderPackageContent.Type.Energy:
				ProtoWriter.WriteInt32(3, writer);
				break;
			case OrderPackageContent.Type.Freebies:
				ProtoWriter.WriteInt32(4, writer);
				break;
			default:
				ProtoWriter.ThrowEnumException(writer, value.type);
				break;
			}
		}
		uint quantity = value.quantity;
		if (quantity != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(quantity, writer);
		}
		uint refId = value.refId;
		if (refId != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(refId, writer);
		}
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Builds one package content entry. The kind is translated from its wire number, and an
	/// unknown number raises the reader's enum exception.
	/// </summary>
	private static OrderPackageContent ReadOrderPackageContent(OrderPackageContent instance, ProtoReader reader)
	{
		OrderPackageContent.Type parsedType = default(OrderPackageContent.Type);
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				if (instance == null)
				{
					OrderPackageContent orderPackageContent = new OrderPackageContent();
					ProtoReader.NoteObject(orderPackageContent, reader);
					instance = orderPackageContent;
				}
				// For example, wire value 2 becomes HardCurrency and 4 becomes Freebies, the
				// inverse of the mapping in WriteOrderPackageContent.
				int wireValue = reader.ReadInt32();
				switch (wireValue)
				{
				case 1:
					parsedType = OrderPackageContent.Type.SoftCurrency;
					break;
				case 2:
					parsedType = OrderPackageContent.Type.HardCurrency;
					break;
				case 3:
					parsedType = OrderPackageContent.Type.Energy;
					break;
				case 4:
					parsedType = OrderPackageContent.Type.Freebies;
					break;
				default:
					reader.ThrowEnumException(typeof(OrderPackageContent.Type), wireValue);
					break;
				}
				OrderPackageContent.Type type = parsedType;
				instance.type = type;
				continue;
			}
			case 2:
			{
				if (instance == null)
				{
					OrderPackageContent orderPackageContent = new OrderPackageContent();
					ProtoReader.NoteObject(orderPackageContent, reader);
					instance = orderPackageContent;
				}
				uint quantity = reader.ReadUInt32();
				instance.quantity = quantity;
				continue;
			}
			case 3:
			{
				if (instance == null)
				{
					OrderPackageContent orderPackageContent = new OrderPackageContent();
					ProtoReader.NoteObject(orderPackageContent, reader);
					instance = orderPackageContent;
				}
				uint refId = reader.ReadUInt32();
				instance.refId = refId;
				continue;
			}
			}
			if (instance == null)
			{
				OrderPackageContent orderPackageContent = new OrderPackageContent();
				ProtoReader.NoteObject(orderPackageContent, reader);
				instance = orderPackageContent;
			}
			reader.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			OrderPackageContent orderPackageContent = new OrderPackageContent();
			ProtoReader.NoteObject(orderPackageContent, reader);
			instance = orderPackageContent;
		}
		return instance;
	}

	/// <summary>
	/// Writes a bare Type value as field 1 using the same 1-to-4 numbering as the content writer,
	/// but unlike that writer it also writes SoftCurrency.
	/// </summary>
	private static void WriteType(OrderPackageContent.Type value, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch (value)
		{
		case OrderPackageContent.Type.SoftCurrency:
			ProtoWriter.WriteInt32(1, writer);
			break;
		case OrderPackageContent.Type.HardCurrency:
			ProtoWriter.WriteInt32(2, writer);
			break;
		case OrderPackageContent.Type.Energy:
			ProtoWriter.WriteInt32(3, writer);
			break;
		case OrderPackageContent.Type.Freebies:
			ProtoWriter.WriteInt32(4, writer);
			break;
		default:
			ProtoWriter.ThrowEnumException(writer, value);
			break;
		}
	}

	/// <summary>
	/// Reads one varint and converts it to a Type. The header must already have been consumed by
	/// the caller, and the value parameter does not affect the result.
	/// </summary>
	private static OrderPackageContent.Type ReadType(OrderPackageContent.Type value, ProtoReader reader)
	{
		OrderPackageContent.Type result = default(OrderPackageContent.Type);
		int wireValue = reader.ReadInt32();
		switch (wireValue)
		{
		case 1:
			result = OrderPackageContent.Type.SoftCurrency;
			break;
		case 2:
			result = OrderPackageContent.Type.HardCurrency;
			break;
		case 3:
			result = OrderPackageContent.Type.Energy;
			break;
		case 4:
			result = OrderPackageContent.Type.Freebies;
			break;
		default:
			reader.ThrowEnumException(typeof(OrderPackageContent.Type), wireValue);
			break;
		}
		return result;
	}

	/// <summary>
	/// Writes an OsEnum as field 1 with explicit wire numbers 1 to 4, always writing a header even
	/// for the first member, and rejects any value outside those four.
	/// </summary>
	private static void WriteOsEnum(OsEnum value, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch (value)
		{
		case OsEnum.iOS:
			ProtoWriter.WriteInt32(1, writer);
			break;
		case OsEnum.Android:
			ProtoWriter.WriteInt32(2, writer);
			break;
		case OsEnum.Facebook:
			ProtoWriter.WriteInt32(3, writer);
			break;
		case OsEnum.PC:
			ProtoWriter.WriteInt32(4, writer);
			break;
		default:
			ProtoWriter.ThrowEnumException(writer, value);
			break;
		}
	}
}
