/*
 * Converts the game's message objects to and from protocol-buffer binary, with one static Read or
 * Write method per message or enum inside a protobuf-net TypeModel subclass. Each reader loops
 * over field headers until the current message or sub-item ends. It creates its target object
 * lazily on the first field, or at the end if no field arrived, and merges nested messages by
 * wrapping ReadPayloadSecurity, ReadItemAwarded or ReadOutcome in StartSubItem/EndSubItem. Each
 * writer first rejects subclasses, then emits fields in ascending number order and skips zero,
 * null, empty and first-enum-member values. It finishes by re-emitting any unknown fields that a
 * reader kept as extension data. Enums map to explicit wire numbers 1 to 4 in both directions, and
 * any other number throws.
 */
using AppProtos;
using System;
using System.Collections.Generic;
using ProtoBuf;

public sealed partial class MySerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills instance from the reader, or builds a new object if instance is null, and returns it.
    /// Fields may arrive in any order and may repeat. A repeated scalar overwrites the earlier
    /// value, while a repeated nested message merges into the one already held.
    /// </summary>
    private static AppProtos.GetVideoPayoutResponse ReadGetVideoPayoutResponse(AppProtos.GetVideoPayoutResponse instance, global::ProtoBuf.ProtoReader source)
    {
        // One token variable serves both nested-message cases. Each use is paired with its own
        // EndSubItem before the loop continues, so the two never overlap.
        global::ProtoBuf.SubItemToken token;
        AppProtos.PayloadSecurity tmpPayloadSecurity;
        // Holds the decoded status between the wire number and the assignment. It starts at the
        // enum's default, and a later field 2 on the wire replaces an earlier one.
        AppProtos.GetVideoPayoutResponse.Status tmpStatus = default(AppProtos.GetVideoPayoutResponse.Status);
        int fieldNumber;
        // ReadFieldHeader yields 0 at the end of the input or of the enclosing sub-item. Because
        // of that, the same loop works both for a top-level message and for one nested inside
        // another message.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    // The object is created only when the first field arrives. NoteObject
                    // registers it with the reader at that moment, before any field is stored into
                    // it.
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.GetVideoPayoutResponse();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    // The current payloadSecurity, which may be null, is passed in so that
                    // ReadPayloadSecurity can merge into it. A second field 1 therefore adds to
                    // the first one instead of discarding it.
                    AppProtos.PayloadSecurity tpsTmpPayloadSecurity = instance.payloadSecurity;
                    // StartSubItem reads the length prefix and bounds the reader to that many
                    // bytes. EndSubItem must follow the nested read, because it checks that the
                    // bytes were consumed and restores the outer bound; skipping it would misalign
                    // every later field.
                    token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var tpsNewPayloadSecurity = ReadPayloadSecurity(tpsTmpPayloadSecurity, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    tmpPayloadSecurity = tpsNewPayloadSecurity;
                    // If the nested read returns null, the existing value is kept rather than
                    // cleared.
                    if (tmpPayloadSecurity != null) instance.payloadSecurity = tmpPayloadSecurity;
                    continue;
                case 2:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.GetVideoPayoutResponse();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    // The status travels as a varint whose numbers are fixed here and do not
                    // depend on the enum's own numeric values. For example, the bytes 0x10 0x03
                    // (field 2, varint, value 3) give UnverifiedLimitExceeded, while a value of 0 or 5
                    // reaches ThrowEnumException.
                    var x = source.ReadInt32();
                    switch (x)
                    {
                        case 1: tmpStatus = AppProtos.GetVideoPayoutResponse.Status.ProtoResponseMappingError; break;
                        case 2: tmpStatus = AppProtos.GetVideoPayoutResponse.Status.DailyAwardLimitExceeded; break;
                        case 3: tmpStatus = AppProtos.GetVideoPayoutResponse.Status.UnverifiedLimitExceeded; break;
                        case 4: tmpStatus = AppProtos.GetVideoPayoutResponse.Status.Success; break;
                        default:
                            source.ThrowEnumException(typeof(AppProtos.GetVideoPayoutResponse.Status), x); break;
                    }
                    tmpStatus = tmpStatus;
                    instance.status = tmpStatus;
                    continue;
                case 3:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.GetVideoPayoutResponse();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    AppProtos.ItemAwarded tafTmpAwardItem = instance.award;
                    token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var tafNewAwardItem = ReadItemAwarded(tafTmpAwardItem, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    AppProtos.ItemAwarded tmpAward = tafNewAwardItem;
                    if (tmpAward != null) instance.award = tmpAward;
                    continue;
                case 4:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.GetVideoPayoutResponse();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    // Plain varint int32. Each occurrence overwrites the previous one, so the last
                    // value on the wire wins.
                    var tmpVideosWatchedToday = source.ReadInt32();
                    instance.videosWatchedToday = tmpVideosWatchedToday;
                    continue;
                case 5:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.GetVideoPayoutResponse();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    // Read the same way as videosWatchedToday. A value absent from the wire leaves
                    // whatever the instance already held.
                    var tmpUnverifiedVideoCount = source.ReadInt32();
                    instance.unverifiedVideoCount = tmpUnverifiedVideoCount;
                    continue;
                default:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.GetVideoPayoutResponse();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    // An unrecognised field number is not dropped: its raw bytes are stored with
                    // the instance. A writer's AppendExtensionData call can then emit it again, so
                    // fields this code does not know survive a read-write round trip.
                    source.AppendExtensionData(instance);
              continue;
            }

        }
        // An empty message, or an empty sub-item, has no fields. In that case a fresh object is
        // still created and noted here, so the method never returns null.
        if ((object)instance == null)
        {
            var tmp = new AppProtos.GetVideoPayoutResponse();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
            instance = tmp;
        }
        return instance;
    }
    /// <summary>
    /// Writes one status as field 1 in varint form, which puts the header byte 0x08 first.
    /// Success, for example, becomes 0x08 0x04. A value outside the four named members
    /// throws instead of writing a number.
    /// </summary>
    private static void WriteStatus(AppProtos.GetVideoPayoutResponse.Status _, ProtoWriter dest)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch (_)
        {
            case AppProtos.GetVideoPayoutResponse.Status.ProtoResponseMappingError: global::ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
            case AppProtos.GetVideoPayoutResponse.Status.DailyAwardLimitExceeded: global::ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
            case AppProtos.GetVideoPayoutResponse.Status.UnverifiedLimitExceeded: global::ProtoBuf.ProtoWriter.WriteInt32(3, dest); break;
            case AppProtos.GetVideoPayoutResponse.Status.Success: global::ProtoBuf.ProtoWriter.WriteInt32(4, dest); break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, _); break;
        }
    }
    /// <summary>
    /// The incoming argument is not consulted; the result comes only from the next varint. The
    /// number mapping matches WriteStatus, so a value written there reads back unchanged here.
    /// </summary>
    private static AppProtos.GetVideoPayoutResponse.Status ReadStatus(AppProtos.GetVideoPayoutResponse.Status _, global::ProtoBuf.ProtoReader source)
    {
        AppProtos.GetVideoPayoutResponse.Status result = default(AppProtos.GetVideoPayoutResponse.Status);
        var x = source.ReadInt32();
        switch (x)
        {
            case 1: result = AppProtos.GetVideoPayoutResponse.Status.ProtoResponseMappingError; break;
            case 2: result = AppProtos.GetVideoPayoutResponse.Status.DailyAwardLimitExceeded; break;
            case 3: result = AppProtos.GetVideoPayoutResponse.Status.UnverifiedLimitExceeded; break;
            case 4: result = AppProtos.GetVideoPayoutResponse.Status.Success; break;
            default:
                source.ThrowEnumException(typeof(AppProtos.GetVideoPayoutResponse.Status), x); break;
        }
        return result;
    }
    /// <summary>
    /// Writes the Goal's fields in field-number order from 1 to 12. Each scalar is left out when it
    /// holds its default, so a Goal whose fields are all defaults produces only whatever extension
    /// data it carries.
    /// </summary>
    private static void WriteGoal(AppProtos.Goal instance, ProtoWriter dest)
    {
        // Only an exact Goal is accepted. A subclass instance throws rather than being written
        // with just its base fields.
        if (((object)instance).GetType() != typeof(AppProtos.Goal))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.Goal), ((object)instance).GetType());
        }
        var tmpGoalId = instance.goalId;
        // A goalId of 0 is not written. A reader then leaves goalId at whatever value the
        // receiving object already had.
        if (tmpGoalId != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(tmpGoalId, dest);
        }
        var tmpName = instance.name;
        // A null name and an empty name both produce no field 2. After a round trip they cannot be
        // told apart.
        if (tmpName != null && tmpName != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tmpName, dest);
        }
        var tmpType = instance.type;
        // project is never put on the wire. Reading such a Goal leaves type at whatever value
        // the new Goal starts with.
        if (tmpType != AppProtos.Goal.Type.project)
        {
            // The header for field 3 in varint form is the byte 0x18 (3 << 3 | 0). A task
            // goal therefore contributes 0x18 0x02.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            switch (tmpType)
            {
                case AppProtos.Goal.Type.project: global::ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
                case AppProtos.Goal.Type.task: global::ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
                case AppProtos.Goal.Type.location: global::ProtoBuf.ProtoWriter.WriteInt32(3, dest); break;
                case AppProtos.Goal.Type.variable: global::ProtoBuf.ProtoWriter.WriteInt32(4, dest); break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmpType); break;
            }
        }
        var tmpCompletionReq = instance.completionReq;
        // completionReq is unsigned, so any non-zero value is written as a plain varint. For
        // example, 5 becomes 0x20 0x05 (field 4).
        if (tmpCompletionReq != default(uint))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(tmpCompletionReq, dest);
        }
        var tmpValue1 = instance.value1;
        if (tmpValue1 != null && tmpValue1 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tmpValue1, dest);
        }
        var tmpValue2 = instance.value2;
        if (tmpValue2 != null && tmpValue2 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tmpValue2, dest);
        }
        var tmpValueRangeMin = instance.valueRangeMin;
        // Zero is skipped here as well, so a minimum of 0 is carried by its absence. Negative
        // values go through WriteInt32 as varints, which under the protobuf standard are
        // sign-extended to ten bytes; -1 costs ten bytes after the header 0x38.
        if (tmpValueRangeMin != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpValueRangeMin, dest);
        }
        var tmpValueRangeMax = instance.valueRangeMax;
        if (tmpValueRangeMax != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpValueRangeMax, dest);
        }
        var tmpOutcome = instance.outcome;
        // Unlike the scalar fields, outcome is written whenever it is non-null, even if all of its
        // own fields are defaults. It goes as a length-delimited sub-message with header byte 0x4A
        // (9 << 3 | 2).
        if (tmpOutcome != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
            // StartSubItem reserves room for the length prefix and EndSubItem fills it in once
            // WriteOutcome is done. The two calls must stay paired around the nested write.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmpOutcome as object, dest);
            WriteOutcome(tmpOutcome, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        var tmpLocationId = instance.locationId;
        if (tmpLocationId != default(int))
        {
            // The header for field 10 in varint form is 0x50. Fields numbered 16 or higher would
            // need a two-byte header, but this message stops at 12.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpLocationId, dest);
        }
        var tmpSceneName = instance.sceneName;
        if (tmpSceneName != null && tmpSceneName != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tmpSceneName, dest);
        }
        var tmpQuestId = instance.questId;
        if (tmpQuestId != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpQuestId, dest);
        }
        // Emits the raw bytes of any unknown fields that a reader stored on this instance. They
        // come after all known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a Goal with the same lazy-creation and merge rules as the other readers here. Field 9
    /// merges into an existing outcome, and the remaining fields overwrite any earlier value.
    /// </summary>
    private static AppProtos.Goal ReadGoal(AppProtos.Goal instance, global::ProtoBuf.ProtoReader source)
    {
        global::ProtoBuf.SubItemToken token;
        AppProtos.Outcome tmpOutcome;
        // Holds the decoded type for field 3. Only fields that actually appear on the wire touch
        // the instance, so an absent field 3 leaves instance.type unchanged.
        AppProtos.Goal.Type tmpType = default(AppProtos.Goal.Type);
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.Goal();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    // Field 1 is read as an unsigned varint, matching the WriteUInt32 used by
                    // WriteGoal.
                    var tiTmpGoalId = source.ReadUInt32();
                    instance.goalId = tiTmpGoalId;
                    continue;
                case 2:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.Goal();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    string tdTmpName = source.ReadString();
                    // A non-null string replaces the stored name. An empty string on the wire is
                    // stored as empty.
                    if (tdTmpName != null) instance.name = tdTmpName;
                    continue;
                case 3:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.Goal();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    // Wire numbers 1 to 4 map to the four Goal types in the same order WriteGoal
                    // uses. For example, 0x18 0x04 yields variable, and any other number
                    // throws.
                    var x = source.ReadInt32();
                    switch (x)
                    {
                        case 1: tmpType = AppProtos.Goal.Type.project; break;
                        case 2: tmpType = AppProtos.Goal.Type.task; break;
                        case 3: tmpType = AppProtos.Goal.Type.location; break;
                        case 4: tmpType = AppProtos.Goal.Type.variable; break;
                        default:
                            source.ThrowEnumException(typeof(AppProtos.Goal.Type), x); break;
                    }
                    tmpType = tmpType;
                    instance.type = tmpType;
                    continue;
                case 4:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.Goal();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    var tmpCompletionReq = source.ReadUInt32();
                    instance.completionReq = tmpCompletionReq;
                    continue;
                case 5:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.Goal();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    string tdTmpValue1 = source.ReadString();
                    if (tdTmpValue1 != null) instance.value1 = tdTmpValue1;
                    continue;
                case 6:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.Goal();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    string tdTmpValue2 = source.ReadString();
                    if (tdTmpValue2 != null) instance.value2 = tdTmpValue2;
                    continue;
                case 7:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.Goal();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    var tmpValueRangeMin = source.ReadInt32();
                    instance.valueRangeMin = tmpValueRangeMin;
                    continue;
                case 8:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.Goal();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    var tmpValueRangeMax = source.ReadInt32();
                    instance.valueRangeMax = tmpValueRangeMax;
                    continue;
                case 9:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.Goal();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    // The existing outcome is passed to ReadOutcome so that repeated field-9
                    // entries merge into one object. If the read returns null, the previous
                    // outcome stays in place.
                    AppProtos.Outcome tdTmpOutcome = instance.outcome;
                    // The reader is bounded to the sub-message's length for the nested read.
                    // EndSubItem then restores the Goal's own bounds before the loop reads the
                    // next header.
                    token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var tdNewOutcome = ReadOutcome(tdTmpOutcome, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    tmpOutcome = tdNewOutcome;
                    if (tmpOutcome != null) instance.outcome = tmpOutcome;
                    continue;
                case 10:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.Goal();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    var tmpLocationId = source.ReadInt32();
                    instance.locationId = tmpLocationId;
                    continue;
                case 11:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.Goal();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    string tdTmpSceneName = source.ReadString();
                    if (tdTmpSceneName != null) instance.sceneName = tdTmpSceneName;
                    continue;
                case 12:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.Goal();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    var tmpQuestId = source.ReadInt32();
                    instance.questId = tmpQuestId;
                    continue;
                default:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.Goal();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    // Unknown field numbers, 13 and above or any number not listed, are kept as
                    // extension data so that WriteGoal can emit them again.
                    source.AppendExtensionData(instance);
              continue;
            }

        }
        // A Goal with no fields still comes back as a new, noted object rather than null.
        if ((object)instance == null)
        {
            var tmp = new AppProtos.Goal();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
            instance = tmp;
        }
        return instance;
    }

    /// <summary>
    /// Writes a lone Goal.Type as field 1 in varint form. location, for example, becomes 0x08
    /// 0x03. This differs from WriteGoal, which leaves project out: here every member,
    /// project included, is written.
    /// </summary>
    private static void WriteType(AppProtos.Goal.Type _, ProtoWriter dest)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch (_)
        {
            case AppProtos.Goal.Type.project: global::ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
            case AppProtos.Goal.Type.task: global::ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
            case AppProtos.Goal.Type.location: global::ProtoBuf.ProtoWriter.WriteInt32(3, dest); break;
            case AppProtos.Goal.Type.variable: global::ProtoBuf.ProtoWriter.WriteInt32(4, dest); break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, _); break;
        }
    }
    /// <summary>
    /// The argument is ignored and the value comes only from the wire. The mapping is the inverse
    /// of WriteType, and numbers outside 1 to 4 throw.
    /// </summary>
    private static AppProtos.Goal.Type ReadType(AppProtos.Goal.Type _, global::ProtoBuf.ProtoReader source)
    {
        AppProtos.Goal.Type result = default(AppProtos.Goal.Type);
        var x = source.ReadInt32();
        switch (x)
        {
            case 1: result = AppProtos.Goal.Type.project; break;
            case 2: result = AppProtos.Goal.Type.task; break;
            case 3: result = AppProtos.Goal.Type.location; break;
            case 4: result = AppProtos.Goal.Type.variable; break;
            default:
                source.ThrowEnumException(typeof(AppProtos.Goal.Type), x); break;
        }
        return result;
    }
    /// <summary>
    /// Writes a hint as an optional numeric id in field 1 and an optional text in field 2, followed
    /// by any kept extension data.
    /// </summary>
    private static void WriteHintText(AppProtos.HintText instance, ProtoWriter dest)
    {
        if (((object)instance).GetType() != typeof(AppProtos.HintText))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.HintText), ((object)instance).GetType());
        }
        var tmpId = instance.id;
        // An id of 0 is not written, so a hint with id 0 and empty text produces no known fields
        // at all.
        if (tmpId != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpId, dest);
        }
        var tmpHintText = instance.hintText;
        // A null or empty hint text is left out. The reader then keeps whatever text the target
        // object already had.
        if (tmpHintText != null && tmpHintText != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tmpHintText, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads field 1 as an int32 and field 2 as a string. Later occurrences overwrite earlier ones,
    /// and unknown fields are kept for re-emission.
    /// </summary>
    private static AppProtos.HintText ReadHintText(AppProtos.HintText instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.HintText();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    var tiTmpId = source.ReadInt32();
                    instance.id = tiTmpId;
                    continue;
                case 2:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.HintText();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    string tdTmpHintText = source.ReadString();
                    if (tdTmpHintText != null) instance.hintText = tdTmpHintText;
                    continue;
                default:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.HintText();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    source.AppendExtensionData(instance);
              continue;
            }

        }
        if ((object)instance == null)
        {
            var tmp = new AppProtos.HintText();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
            instance = tmp;
        }
        return instance;
    }

    /// <summary>
    /// Writes an optional payloadSecurity sub-message followed by three lists of id strings. Each
    /// list is written in order and keeps its own field number, 2, 3 or 4, so that the lists stay
    /// apart on the wire.
    /// </summary>
    private static void WriteInGameIdsFromSocialNetworkFriendsRequest(AppProtos.InGameIdsFromSocialNetworkFriendsRequest instance, ProtoWriter dest)
    {
        if (((object)instance).GetType() != typeof(AppProtos.InGameIdsFromSocialNetworkFriendsRequest))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.InGameIdsFromSocialNetworkFriendsRequest), ((object)instance).GetType());
        }
        // A null payloadSecurity is left out entirely. A non-null one is written as a
        // length-delimited field 1 (header 0x0A), with StartSubItem/EndSubItem around
        // WritePayloadSecurity.
        var tmpPayloadSecurity = instance.payloadSecurity;
        if (tmpPayloadSecurity != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(tmpPayloadSecurity as object, dest);
            WritePayloadSecurity(tmpPayloadSecurity, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // Repeated strings are not packed. Each entry gets its own field header, so a facebookIds
        // list of ["a","b"] becomes 0x12 0x01 'a' 0x12 0x01 'b'. A null or empty list writes
        // nothing.
        var listFacebookIds = instance.facebookIds;
        if (listFacebookIds != null)
        {
            foreach (var item in listFacebookIds)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(item, dest);
            }
        }
        // Same layout as facebookIds, but under field 3 (header 0x1A), one header per entry and in
        // list order.
        var listGameCenterIds = instance.gameCenterIds;
        if (listGameCenterIds != null)
        {
            foreach (var item in listGameCenterIds)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(item, dest);
            }
        }
        // Same layout again under field 4 (header 0x22). Entries are written after all of the
        // gameCenterIds entries.
        var listGooglePlayIds = instance.googlePlayIds;
        if (listGooglePlayIds != null)
        {
            foreach (var item in listGooglePlayIds)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(item, dest);
            }
        }
        // Any unknown fields kept from an earlier read are written last.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the security sub-message and the three string lists. List entries are appended in wire
    /// order, so entries of one field that are split by other fields still join the same
    /// collection.
    /// </summary>
    private static AppProtos.InGameIdsFromSocialNetworkFriendsRequest ReadInGameIdsFromSocialNetworkFriendsRequest(AppProtos.InGameIdsFromSocialNetworkFriendsRequest instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.InGameIdsFromSocialNetworkFriendsRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    // Merges into any payloadSecurity already present, using the same bounded
                    // sub-item read as the other nested fields.
                    AppProtos.PayloadSecurity tpsTmpPayloadSecurity = instance.payloadSecurity;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var tpsNewPayloadSecurity = ReadPayloadSecurity(tpsTmpPayloadSecurity, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    AppProtos.PayloadSecurity tmpPayloadSecurity = tpsNewPayloadSecurity;
                    if (tmpPayloadSecurity != null) instance.payloadSecurity = tmpPayloadSecurity;
                    continue;
                case 2:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.InGameIdsFromSocialNetworkFriendsRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    // Starts from the list already on the instance. A new list is created only
                    // when that one is null.
                    List<string> tmpFacebookIds = instance.facebookIds;
                    if (tmpFacebookIds == null)
                    {
                        tmpFacebookIds = new List<string>();
                    }
                    // Records which field number is being collected, because the do/while loop
                    // below has to stop at the first header with a different number.
                    var fieldNumberFacebookIds = source.FieldNumber;
                    // The header for the first entry was already consumed by the outer loop, so
                    // the do/while reads its value at once. TryReadFieldHeader then consumes the
                    // next header only if it carries the same number; otherwise it leaves that
                    // header for the outer loop. For example, the field sequence 2, 2, 3 reads two
                    // entries here and then the outer loop sees field 3.
                    do { tmpFacebookIds.Add(source.ReadString()); } while (source.TryReadFieldHeader(fieldNumberFacebookIds));
                    continue;
                case 3:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.InGameIdsFromSocialNetworkFriendsRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    List<string> tmpGameCenterIds = instance.gameCenterIds;
                    if (tmpGameCenterIds == null)
                    {
                        tmpGameCenterIds = new List<string>();
                    }
                    var fieldNumberGameCenterIds = source.FieldNumber;
                    // Same run-collecting loop as for field 2, applied to field 3 entries.
                    do { tmpGameCenterIds.Add(source.ReadString()); } while (source.TryReadFieldHeader(fieldNumberGameCenterIds));
                    continue;
                case 4:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.InGameIdsFromSocialNetworkFriendsRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    List<string> tmpGooglePlayIds = instance.googlePlayIds;
                    if (tmpGooglePlayIds == null)
                    {
                        tmpGooglePlayIds = new List<string>();
                    }
                    var fieldNumberGooglePlayIds = source.FieldNumber;
                    // Same run-collecting loop, applied to field 4 entries.
                    do { tmpGooglePlayIds.Add(source.ReadString()); } while (source.TryReadFieldHeader(fieldNumberGooglePlayIds));
                    continue;
                default:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.InGameIdsFromSocialNetworkFriendsRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    source.AppendExtensionData(instance);
              continue;
            }

        }
        if ((object)instance == null)
        {
            var tmp = new AppProtos.InGameIdsFromSocialNetworkFriendsRequest();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
            instance = tmp;
        }
        return instance;
    }

    /// <summary>
    /// Writes four optional version and device strings and the OS enum, each left out when empty or
    /// at its default, followed by extension data.
    /// </summary>
    private static void WriteInitRequest(AppProtos.InitRequest instance, ProtoWriter dest)
    {
        if (((object)instance).GetType() != typeof(AppProtos.InitRequest))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.InitRequest), ((object)instance).GetType());
        }
        var tmpGameVersion = instance.gameVersion;
        // A null or empty gameVersion produces no field 1. The same rule applies to the other
        // string fields of this message.
        if (tmpGameVersion != null && tmpGameVersion != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tmpGameVersion, dest);
        }
        var tmpStaticVersion = instance.staticVersion;
        if (tmpStaticVersion != null && tmpStaticVersion != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tmpStaticVersion, dest);
        }
        var tmpModel = instance.model;
        if (tmpModel != null && tmpModel != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tmpModel, dest);
        }
        var tmpOs = instance.os;
        // iOS is never written, so an Android request carries no field 4. Other values use the
        // header 0x20; for example, Android becomes 0x20 0x02.
        if (tmpOs != AppProtos.OsEnum.iOS)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            switch (tmpOs)
            {
                case AppProtos.OsEnum.iOS: global::ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
                case AppProtos.OsEnum.Android: global::ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
                case AppProtos.OsEnum.Facebook: global::ProtoBuf.ProtoWriter.WriteInt32(3, dest); break;
                case AppProtos.OsEnum.PC: global::ProtoBuf.ProtoWriter.WriteInt32(4, dest); break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmpOs); break;
            }
        }
        var tmpUnityVersion = instance.unityVersion;
        if (tmpUnityVersion != null && tmpUnityVersion != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tmpUnityVersion, dest);
        }
        // Unknown fields from an earlier read are re-emitted after field 5.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the start-up request with the same lazy-creation rule as the other readers. String
    /// fields overwrite earlier values, and field 4 is decoded through an explicit number-to-enum
    /// mapping.
    /// </summary>
    private static AppProtos.InitRequest ReadInitRequest(AppProtos.InitRequest instance, global::ProtoBuf.ProtoReader source)
    {
        AppProtos.OsEnum tmpOs = default(AppProtos.OsEnum);
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.InitRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    string tdTmpGameVersion = source.ReadString();
                    if (tdTmpGameVersion != null) instance.gameVersion = tdTmpGameVersion;
                    continue;
                case 2:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.InitRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    string tdTmpStaticVersion = source.ReadString();
                    if (tdTmpStaticVersion != null) instance.staticVersion = tdTmpStaticVersion;
                    continue;
                case 3:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.InitRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    string tdTmpModel = source.ReadString();
                    if (tdTmpModel != null) instance.model = tdTmpModel;
                    continue;
                case 4:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.InitRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    // Numbers 1 to 4 map to iOS, Android, Facebook and PC, the inverse of
                    // WriteInitRequest's mapping. Any other number throws, so a request from a
                    // client with a newer OS value fails instead of being silently mislabelled.
                    var x = source.ReadInt32();
                    switch (x)
                    {
                        case 1: tmpOs = AppProtos.OsEnum.iOS; break;
                        case 2: tmpOs = AppProtos.OsEnum.Android; break;
                        case 3: tmpOs = AppProtos.OsEnum.Facebook; break;
                        case 4: tmpOs = AppProtos.OsEnum.PC; break;
                        default:
                            source.ThrowEnumException(typeof(AppProtos.OsEnum), x); break;
                    }
                    tmpOs = tmpOs;
                    instance.os = tmpOs;
                    continue;
                case 5:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.InitRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    string tdTmpUnityVersion = source.ReadString();
                    if (tdTmpUnityVersion != null) instance.unityVersion = tdTmpUnityVersion;
                    continue;
                default:
                    if ((object)instance == null)
                    {
                        var tmp = new AppProtos.InitRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        instance = tmp;
                    }
                    // Unknown field numbers are kept on the instance and written back by
                    // WriteInitRequest.
                    source.AppendExtensionData(instance);
              continue;
            }

        }
        // An empty request still returns a new, noted object, so callers never get null from this
        // method.
        if ((object)instance == null)
        {
            var tmp = new AppProtos.InitRequest();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, source);
            instance = tmp;
        }
        return instance;
    }

}
