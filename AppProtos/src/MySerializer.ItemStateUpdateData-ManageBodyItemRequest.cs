/*
 * Converts several game message types to and from the protobuf wire format, one Write and one Read
 * routine per type, using protobuf-net's ProtoWriter and ProtoReader. Each writer first rejects
 * subclasses. It then emits only fields that differ from their default, in ascending field-number
 * order, wraps nested messages in paired sub-item tokens, and finally re-emits any unknown fields
 * kept from an earlier read. Each reader loops over field headers until the current message ends.
 * It creates the target object on the first field and registers it with the reader, merges nested
 * messages into instances already present, and stores unrecognised field numbers as extension
 * data. Enum fields accept only an explicit list of numbers, and anything else throws in both
 * directions.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;



public sealed partial class MySerializer : TypeModel
{
    /// <summary>
    /// Writes fields 1 to 3 and skips defaults; for example itemCategoryId 0, itemRefId 7 and state
    /// 2 produce only the bytes 0x10 0x07 0x18 0x02, with field 1 left out entirely.
    /// </summary>
    private static void WriteItemStateUpdateData(global::AppProtos.ItemStateUpdateData obj, ProtoBuf.ProtoWriter writer)
    {
        // A subclass instance throws here instead of being written as the base type, because only
        // the base type's fields would be encoded and the extra data would be lost.
        if(((object)obj).GetType() != typeof(global::AppProtos.ItemStateUpdateData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.ItemStateUpdateData), ((object)obj).GetType());
        {
            global::System.Int32 value = obj.itemCategoryId;
            // Zero is never written, so a reader cannot tell an explicit 0 from an absent field; a
            // negative value is still written, as a varint, and costs ten bytes.
            if(value != default(global::System.Int32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            global::System.Int32 value = obj.itemRefId;
            if(value != default(global::System.Int32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            global::AppProtos.ItemStateUpdateData.State value = obj.state;
            // For this enum the skipped default is member 1, not 0, so state 1 never reaches the
            // wire and a reader that sees no field 3 leaves its state untouched.
            if(value != ((global::AppProtos.ItemStateUpdateData.State)1))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                // Maps each known member to its wire number; any other value, including an
                // uninitialised 0 (which differs from 1 and so gets here), throws instead of
                // writing an unlisted number.
                switch(value)
                {
                    case (global::AppProtos.ItemStateUpdateData.State)1: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case (global::AppProtos.ItemStateUpdateData.State)2: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        // Unknown fields captured during an earlier read are written after the known ones, so a
        // message read and then written again keeps fields this code does not recognise.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// obj is either null, which gives a fresh object, or an existing instance to merge into:
    /// fields present in the input overwrite, absent fields keep their current values, and the
    /// return value is never null.
    /// </summary>
    private static global::AppProtos.ItemStateUpdateData ReadItemStateUpdateData(global::AppProtos.ItemStateUpdateData obj, ProtoBuf.ProtoReader reader)
    {
        // Holds the decoded enum only until it is copied to obj.state; it is assigned only for a
        // recognised number, because every other number throws first.
        global::AppProtos.ItemStateUpdateData.State state = default(global::AppProtos.ItemStateUpdateData.State);
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the current message, whether that is the end of
        // a sub-item or of the stream. Fields may come in any order, and a repeated scalar field
        // leaves the last value read.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                // The object is created lazily on the first field and registered through
                // NoteObject, so the reader tracks the same instance that is filled and returned.
                if(obj == default(global::AppProtos.ItemStateUpdateData)) {
                    ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ItemStateUpdateData(), reader);
                }
                obj.itemCategoryId = reader.ReadInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.ItemStateUpdateData)) {
                    ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ItemStateUpdateData(), reader);
                }
                obj.itemRefId = reader.ReadInt32();
                break;
            case 3:
                if(obj == default(global::AppProtos.ItemStateUpdateData)) {
                    ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ItemStateUpdateData(), reader);
                }
                // Only 1 and 2 are accepted; a raw 0 or 3 throws, so obj.state never holds an
                // unlisted value decoded from input.
                var rawValue = reader.ReadInt32();
                switch(rawValue)
                {
                    case 1: state = (global::AppProtos.ItemStateUpdateData.State)1; break;
                    case 2: state = (global::AppProtos.ItemStateUpdateData.State)2; break;
                    default: reader.ThrowEnumException(typeof(global::AppProtos.ItemStateUpdateData.State), rawValue); break;
                }
                obj.state = state;
                break;
            // An unrecognised field number, for example 9, is kept in obj's extension data rather
            // than dropped, which is what the writer's AppendExtensionData later re-emits.
            default:
                if(obj == default(global::AppProtos.ItemStateUpdateData)) {
                    ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ItemStateUpdateData(), reader);
                }
                reader.AppendExtensionData(obj);
                break;
        }
        // A message with no fields at all still yields a new registered object, so callers always
        // get an instance back.
        if(obj == default(global::AppProtos.ItemStateUpdateData)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ItemStateUpdateData(), reader);
        return obj;
    }
    /// <summary>
    /// Writes the enum on its own under field 1 with no default skipping, so even member 1 is
    /// written, as 0x08 0x01; any value other than 1 or 2 throws.
    /// </summary>
    private static void WriteState(global::AppProtos.ItemStateUpdateData.State value, ProtoBuf.ProtoWriter writer)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch(value)
        {
            case (global::AppProtos.ItemStateUpdateData.State)1: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            case (global::AppProtos.ItemStateUpdateData.State)2: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
            default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
        }
    }
    /// <summary>
    /// The value argument is ignored and the result is built only from the next int32 in the
    /// stream, so the caller must already have consumed the field header.
    /// </summary>
    private static global::AppProtos.ItemStateUpdateData.State ReadState(global::AppProtos.ItemStateUpdateData.State value, ProtoBuf.ProtoReader reader)
    {
        global::AppProtos.ItemStateUpdateData.State result = default(global::AppProtos.ItemStateUpdateData.State);
        var rawValue = reader.ReadInt32();
        switch(rawValue)
        {
            case 1: result = (global::AppProtos.ItemStateUpdateData.State)1; break;
            case 2: result = (global::AppProtos.ItemStateUpdateData.State)2; break;
            default: reader.ThrowEnumException(typeof(global::AppProtos.ItemStateUpdateData.State), rawValue); break;
        }
        return result;
    }
    /// <summary>
    /// Writes id and minPoints as unsigned varints, type as a FameLeague number from 1 to 6, and
    /// outcomeId as a signed varint, each only when it differs from its default.
    /// </summary>
    private static void WriteLeaderboardLeague(global::AppProtos.LeaderboardLeague obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.LeaderboardLeague)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.LeaderboardLeague), ((object)obj).GetType());
        {
            global::System.UInt32 value = obj.id;
            // Unsigned varints take one byte below 128; for example minPoints 1500 becomes header
            // 0x10 followed by 0xDC 0x0B.
            if(value != default(global::System.UInt32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            global::System.UInt32 value = obj.minPoints;
            if(value != default(global::System.UInt32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            global::AppProtos.FameLeague value = obj.type;
            // League 1 is the skipped default; 2 to 6 are written as their numbers, and 0 or
            // anything above 6 throws in the switch below.
            if(value != ((global::AppProtos.FameLeague)1))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                switch(value)
                {
                    case (global::AppProtos.FameLeague)1: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case (global::AppProtos.FameLeague)2: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case (global::AppProtos.FameLeague)3: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                    case (global::AppProtos.FameLeague)4: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                    case (global::AppProtos.FameLeague)5: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
                    case (global::AppProtos.FameLeague)6: ProtoBuf.ProtoWriter.WriteInt32(6, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        {
            // outcomeId is written after the enum because fields go out in ascending number order;
            // a value of 0 is omitted like the other scalars.
            global::System.Int32 value = obj.outcomeId;
            if(value != default(global::System.Int32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Follows the same lazy-create, last-value-wins and extension-data pattern as the other
    /// readers, with league holding the decoded enum only until it is stored in obj.type.
    /// </summary>
    private static global::AppProtos.LeaderboardLeague ReadLeaderboardLeague(global::AppProtos.LeaderboardLeague obj, ProtoBuf.ProtoReader reader)
    {
        global::AppProtos.FameLeague league = default(global::AppProtos.FameLeague);
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.LeaderboardLeague)) {
                    ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.LeaderboardLeague(), reader);
                }
                obj.id = reader.ReadUInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.LeaderboardLeague)) {
                    ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.LeaderboardLeague(), reader);
                }
                obj.minPoints = reader.ReadUInt32();
                break;
            case 3:
                if(obj == default(global::AppProtos.LeaderboardLeague)) {
                    ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.LeaderboardLeague(), reader);
                }
                // Raw values 1 to 6 are accepted; 7 or 0 throws, so a league from a newer set of
                // values stops the whole read instead of being kept as an unknown number.
                var rawValue = reader.ReadInt32();
                switch(rawValue)
                {
                    case 1: league = (global::AppProtos.FameLeague)1; break;
                    case 2: league = (global::AppProtos.FameLeague)2; break;
                    case 3: league = (global::AppProtos.FameLeague)3; break;
                    case 4: league = (global::AppProtos.FameLeague)4; break;
                    case 5: league = (global::AppProtos.FameLeague)5; break;
                    case 6: league = (global::AppProtos.FameLeague)6; break;
                    default: reader.ThrowEnumException(typeof(global::AppProtos.FameLeague), rawValue); break;
                }
                obj.type = league;
                break;
            case 4:
                if(obj == default(global::AppProtos.LeaderboardLeague)) {
                    ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.LeaderboardLeague(), reader);
                }
                obj.outcomeId = reader.ReadInt32();
                break;
            default:
                if(obj == default(global::AppProtos.LeaderboardLeague)) {
                    ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.LeaderboardLeague(), reader);
                }
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.LeaderboardLeague)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.LeaderboardLeague(), reader);
        return obj;
    }
    /// <summary>
    /// Writes each element of awards as its own length-delimited field-1 entry, then nextAward as
    /// field 2, with both going through WriteLevelAward.
    /// </summary>
    private static void WriteLeagueAward(global::AppProtos.LeagueAward obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.LeagueAward)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.LeagueAward), ((object)obj).GetType());
        {
            global::System.Collections.Generic.List<global::AppProtos.LevelAward> value = obj.awards;
            // A null list and an empty list both write nothing, so the two cannot be told apart
            // after a round trip; the enumerator is disposed in finally even if a nested write
            // throws.
            if(value != default(global::System.Collections.Generic.List<global::AppProtos.LevelAward>)) { var enumerator = (IEnumerator<global::AppProtos.LevelAward>)value.GetEnumerator(); try { if(enumerator.MoveNext()) { do
            {
                // The repeated field is not packed: every element carries its own header, so three
                // awards produce three separate field-1 entries.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // StartSubItem and EndSubItem bracket the nested write so that the writer can put
                // the length in front of it; every start must be matched by the end that takes its
                // token.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(enumerator.Current, writer);
                WriteLevelAward(enumerator.Current, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            } while(enumerator.MoveNext()); } } finally { if(enumerator != null) enumerator.Dispose(); } }
        }
        {
            global::AppProtos.LevelAward value = obj.nextAward;
            if(value != default(global::AppProtos.LevelAward))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WriteLevelAward(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads repeated field 1 as a list of LevelAward messages and merges field 2 into the current
    /// nextAward, storing all other fields as extension data.
    /// </summary>
    private static global::AppProtos.LeagueAward ReadLeagueAward(global::AppProtos.LeagueAward obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.LeagueAward)) {
                    ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.LeagueAward(), reader);
                }
                var list = obj.awards;
                if(list == null) list = new global::System.Collections.Generic.List<global::AppProtos.LevelAward>();
                // Keeps the current field number so that the loop below can keep consuming entries
                // as long as the same number repeats.
                var field = reader.FieldNumber;
                // The outer loop has already read the first element's header; TryReadFieldHeader
                // consumes the next header only if it matches, otherwise it leaves that header for
                // the outer loop, so three consecutive field-1 entries are read in one pass.
                do
                {
                    var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each list element is decoded into a fresh object, because default is passed,
                    // rather than merged into an existing one.
                    var item = ReadLevelAward(default(global::AppProtos.LevelAward), reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                } while(reader.TryReadFieldHeader(field));

                break;
            case 2:
                if(obj == default(global::AppProtos.LeagueAward)) {
                    ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.LeagueAward(), reader);
                }
                // nextAward is merged rather than replaced: fields present in the input overwrite
                // those of the existing LevelAward, and a second field-2 entry merges into the
                // same object again.
                var existing = obj.nextAward;
                {
                    var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var item = ReadLevelAward(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // ReadLevelAward always returns an object, so nextAward is always set after a
                    // field-2 entry has been read.
                    if(item != null) obj.nextAward = item;
                }
                break;
            default:
                if(obj == default(global::AppProtos.LeagueAward)) {
                    ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.LeagueAward(), reader);
                }
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.LeagueAward)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.LeagueAward(), reader);
        return obj;
    }
    /// <summary>
    /// Writes level as field 1 and then every ItemAwarded in awards as its own length-delimited
    /// field-2 entry, followed by any extension data.
    /// </summary>
    private static void WriteLevelAward(global::AppProtos.LevelAward obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.LevelAward)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.LevelAward), ((object)obj).GetType());
        {
            global::System.Int32 value = obj.level;
            // Level 0 is omitted, so a reader merging into an existing LevelAward keeps that
            // object's level when the input's level is 0.
            if(value != default(global::System.Int32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            global::System.Collections.Generic.List<global::AppProtos.ItemAwarded> value = obj.awards;
            if(value != default(global::System.Collections.Generic.List<global::AppProtos.ItemAwarded>)) { var enumerator = (IEnumerator<global::AppProtos.ItemAwarded>)value.GetEnumerator(); try { if(enumerator.MoveNext()) { do
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(enumerator.Current, writer);
                WriteItemAwarded(enumerator.Current, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            } while(enumerator.MoveNext()); } } finally { if(enumerator != null) enumerator.Dispose(); } }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Mirrors WriteLevelAward: field 1 sets level, consecutive field-2 entries are read as
    /// ItemAwarded elements, and the object is created lazily or merged into when one is passed in.
    /// </summary>
    private static global::AppProtos.LevelAward ReadLevelAward(global::AppProtos.LevelAward obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.LevelAward)) {
                    ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.LevelAward(), reader);
                }
                obj.level = reader.ReadInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.LevelAward)) {
                    ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.LevelAward(), reader);
                }
                var list = obj.awards;
                if(list == null) list = new global::System.Collections.Generic.List<global::AppProtos.ItemAwarded>();
                var field = reader.FieldNumber;
                do
                {
                    var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Every element gets its own sub-item bounds, so a malformed element cannot
                    // read past its declared length into the next entry.
                    var item = ReadItemAwarded(default(global::AppProtos.ItemAwarded), reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                } while(reader.TryReadFieldHeader(field));

                break;
            default:
                if(obj == default(global::AppProtos.LevelAward)) {
                    ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.LevelAward(), reader);
                }
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.LevelAward)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.LevelAward(), reader);
        return obj;
    }
    /// <summary>
    /// Writes ten fields in order: unsigned ids and requirements as varints, two strings, a
    /// boolean, a nested Asset, a float as fixed32 and a signed scene id.
    /// </summary>
    private static void WriteLocation(global::AppProtos.Location obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.Location)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.Location), ((object)obj).GetType());
        {
            global::System.UInt32 value = obj.locationId;
            if(value != default(global::System.UInt32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            global::System.String value = obj.asset;
            // Both null and an empty string are skipped, so a reader sees no field 2 in either
            // case and keeps whatever asset it already had.
            if(value != default(global::System.String) && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            global::System.String value = obj.locationName;
            if(value != default(global::System.String) && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            global::System.UInt32 value = obj.levelReq;
            if(value != default(global::System.UInt32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            global::System.UInt32 value = obj.costId;
            if(value != default(global::System.UInt32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            global::System.Boolean value = obj.useVarLock;
            // false is omitted and true is written as varint 1 after header 0x30.
            if(value != default(global::System.Boolean))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
            }
        }
        {
            global::System.UInt32 value = obj.parentId;
            if(value != default(global::System.UInt32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            global::AppProtos.Asset value = obj.s3Asset;
            // The nested Asset is written as a length-delimited sub-message through WriteAsset,
            // and a null reference is simply skipped.
            if(value != default(global::AppProtos.Asset))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WriteAsset(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::System.Single value = obj.baseNotePoints;
            // The float is written as four little-endian bytes, for example 2.5 under header 0x4D;
            // -0.0 compares equal to 0 and is skipped, while NaN never equals 0 and is written.
            if(value != default(global::System.Single))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Fixed32, writer);
                ProtoBuf.ProtoWriter.WriteSingle(value, writer);
            }
        }
        {
            global::System.Int32 value = obj.normalSceneId;
            if(value != default(global::System.Int32))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads the ten Location fields; strings and the nested Asset only overwrite when a value is
    /// produced, and every other field number is stored as extension data.
    /// </summary>
    private static global::AppProtos.Location ReadLocation(global::AppProtos.Location obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.Location)) {
                    ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Location(), reader);
                }
                obj.locationId = reader.ReadUInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.Location)) {
                    ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Location(), reader);
                }
                var assetText = reader.ReadString();
                // Only a non-null result overwrites asset, so the field is never set to null from
                // the stream.
                if(assetText != default(global::System.String)) obj.asset = assetText;
                break;
            case 3:
                if(obj == default(global::AppProtos.Location)) {
                    ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Location(), reader);
                }
                var nameText = reader.ReadString();
                if(nameText != default(global::System.String)) obj.locationName = nameText;
                break;
            case 4:
                if(obj == default(global::AppProtos.Location)) {
                    ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Location(), reader);
                }
                obj.levelReq = reader.ReadUInt32();
                break;
            case 5:
                if(obj == default(global::AppProtos.Location)) {
                    ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Location(), reader);
                }
                obj.costId = reader.ReadUInt32();
                break;
            case 6:
                if(obj == default(global::AppProtos.Location)) {
                    ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Location(), reader);
                }
                obj.useVarLock = reader.ReadBoolean();
                break;
            case 7:
                if(obj == default(global::AppProtos.Location)) {
                    ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Location(), reader);
                }
                obj.parentId = reader.ReadUInt32();
                break;
            case 8:
                if(obj == default(global::AppProtos.Location)) {
                    ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Location(), reader);
                }
                // The Asset is merged into the instance already on obj, so input fields overwrite
                // its values while absent ones stay as they are.
                var existing = obj.s3Asset;
                {
                    var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var item = ReadAsset(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(item != null) obj.s3Asset = item;
                }
                break;
            case 9:
                if(obj == default(global::AppProtos.Location)) {
                    ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Location(), reader);
                }
                // Reads exactly four bytes as a float, which matches the Fixed32 wire type used
                // for field 9 by the writer.
                obj.baseNotePoints = reader.ReadSingle();
                break;
            case 10:
                if(obj == default(global::AppProtos.Location)) {
                    ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Location(), reader);
                }
                obj.normalSceneId = reader.ReadInt32();
                break;
            default:
                if(obj == default(global::AppProtos.Location)) {
                    ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Location(), reader);
                }
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.Location)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Location(), reader);
        return obj;
    }
    /// <summary>
    /// Writes payloadSecurity as a nested field-1 message through WritePayloadSecurity, then date
    /// as a signed 64-bit varint under field 2.
    /// </summary>
    private static void WriteLogInterstitialRequest(global::AppProtos.LogInterstitialRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.LogInterstitialRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.LogInterstitialRequest), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != default(global::AppProtos.PayloadSecurity))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::System.Int64 value = obj.date;
            if(value != default(global::System.Int64))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                // Non-negative values below 128 take one byte after header 0x10; a negative value
                // always takes ten bytes.
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Same pattern as the other readers: field 1 merges into the existing payloadSecurity, field 2
    /// overwrites date, and other fields go to extension data.
    /// </summary>
    private static global::AppProtos.LogInterstitialRequest ReadLogInterstitialRequest(global::AppProtos.LogInterstitialRequest obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.LogInterstitialRequest)) {
                    ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.LogInterstitialRequest(), reader);
                }
                // Passing the existing instance means that split or repeated field-1 entries are
                // combined into one PayloadSecurity rather than replacing each other.
                var existing = obj.payloadSecurity;
                {
                    var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var item = ReadPayloadSecurity(existing, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(item != null) obj.payloadSecurity = item;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.LogInterstitialRequest)) {
                    ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.LogInterstitialRequest(), reader);
                }
                obj.date = reader.ReadInt64();
                break;
            default:
                if(obj == default(global::AppProtos.LogInterstitialRequest)) {
                    ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.LogInterstitialRequest(), reader);
                }
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.LogInterstitialRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.LogInterstitialRequest(), reader);
        return obj;
    }
    /// <summary>
    /// Writes the operation enum as field 1 and bodyItem as a nested field-2 message through
    /// WriteBodyItem, then any extension data.
    /// </summary>
    private static void WriteManageBodyItemRequest(global::AppProtos.ManageBodyItemRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.ManageBodyItemRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.ManageBodyItemRequest), ((object)obj).GetType());
        {
            global::AppProtos.ManageBodyItemRequest.Operation value = obj.operation;
            // Operation 1 is the skipped default; 2 is written as 0x08 0x02, and any other value,
            // including 0, throws in the switch.
            if(value != ((global::AppProtos.ManageBodyItemRequest.Operation)1))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                switch(value)
                {
                    case (global::AppProtos.ManageBodyItemRequest.Operation)1: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case (global::AppProtos.ManageBodyItemRequest.Operation)2: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        {
            global::AppProtos.BodyItem value = obj.bodyItem;
            // A null bodyItem is omitted, so the request then carries only the operation, or
            // nothing at all if the operation is 1.
            if(value != default(global::AppProtos.BodyItem))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WriteBodyItem(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Extension data is appended last, so unknown fields always follow the known fields 1 and
        // 2 in the output.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
