/*
 * Converts the app's tutorial prompt, friend-removal request and response, unlock type and project
 * join/leave request messages to and from the protobuf wire format, and reads tutorial arrows,
 * with one static Read or Write method per message plus helpers for the nested enums. Each Read
 * method loops over field headers until the reader reports the end of the current message,
 * switching on the field number, creating the target lazily and merging into any instance passed
 * in. Each Write method accepts only the exact type, emits only non-default fields in ascending
 * field order, then replays unknown fields kept from an earlier read. Nested messages are framed
 * by StartSubItem/EndSubItem pairs that always enclose the inner Read or Write call.
 */
using AppProtos;
using ProtoBuf.Meta;

public sealed partial class MySerializer : TypeModel
{
    /// <summary>
    /// Merges fields from the reader into inst, or into a new TutorialArrow when inst is null;
    /// fields absent from the stream keep their current values, and a later occurrence of the same
    /// scalar field overwrites an earlier one.
    /// </summary>
    private static TutorialArrow ReadTutorialArrow(TutorialArrow inst, ProtoBuf.ProtoReader reader)
    {
        // Declared outside the loop so every field-4 occurrence reuses it; it only reaches inst
        // after the wire value maps to a known member.
        TutorialArrow.Direction tmpDirection = default(TutorialArrow.Direction);
        int i;
        // ReadFieldHeader returns 0 at the end of the current message or stream, which ends the
        // loop; an empty payload skips the loop entirely and falls through to the null check after
        // it.
        while ((i = reader.ReadFieldHeader()) > 0)
        {
            switch(i) {
                // Unknown field numbers are not dropped: the raw field is stored on the instance
                // so a later write can emit it again.
                default:
                    // Each case creates the instance on first use and registers it with the reader
                    // through NoteObject before any field is assigned; the same pattern repeats in
                    // every case of every Read method here.
                    if(inst == null)
                    {
                        inst = new TutorialArrow();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    reader.AppendExtensionData(inst);
                    break;
                case 1:
                    if(inst == null)
                    {
                        inst = new TutorialArrow();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    inst.id = ((int) reader.ReadInt32());
                    break;
                case 2:
                    if(inst == null)
                    {
                        inst = new TutorialArrow();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    global::System.String tmpName = reader.ReadString();
                    // The string is assigned only when ReadString returns non-null, so a read
                    // never sets name to null; an empty wire string still sets it to empty.
                    if(tmpName != null) inst.name = tmpName;
                    break;
                case 3:
                    if(inst == null)
                    {
                        inst = new TutorialArrow();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    global::System.String tmpTargetName = reader.ReadString();
                    if(tmpTargetName != null) inst.targetName = tmpTargetName;
                    break;
                case 4:
                    if(inst == null)
                    {
                        inst = new TutorialArrow();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    // Wire values 1 to 4 map to SD_TOP, SD_DOWN, SD_LEFT and SD_RIGHT; for example 3 becomes
                    // SD_LEFT, while 0 or 5 makes ThrowEnumException throw, so an unknown direction
                    // aborts the read instead of being kept.
                    int tmpDirectionValue = reader.ReadInt32();
                    switch (tmpDirectionValue)
                    {
                        case 1: tmpDirection = TutorialArrow.Direction.SD_TOP; break;
                        case 2: tmpDirection = TutorialArrow.Direction.SD_DOWN; break;
                        case 3: tmpDirection = TutorialArrow.Direction.SD_LEFT; break;
                        case 4: tmpDirection = TutorialArrow.Direction.SD_RIGHT; break;
                        default: reader.ThrowEnumException(typeof(TutorialArrow.Direction), tmpDirectionValue); break;
                    }
                    // Reached only after a successful mapping, because the throw in the default
                    // branch stops execution before this assignment.
                    inst.direction = ((TutorialArrow.Direction) tmpDirection);
                    break;
                case 5:
                    if(inst == null)
                    {
                        inst = new TutorialArrow();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    inst.delayTime = ((float) reader.ReadSingle());
                    break;
                case 6:
                    if(inst == null)
                    {
                        inst = new TutorialArrow();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    // Starts from the list already on inst so new elements go after any existing
                    // ones.
                    global::System.Collections.Generic.List<VarRequirements> tmpVarReqs = inst.varReqs;
                    if(tmpVarReqs == null)
                        tmpVarReqs = new global::System.Collections.Generic.List<VarRequirements>();
                    // Remembers the current field number so the inner loop can keep consuming
                    // elements while the following headers repeat it.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        // Each element is a length-delimited nested message; the token bounds
                        // ReadVarRequirements to that element, and EndSubItem returns the reader
                        // to the enclosing message.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes ReadVarRequirements build a fresh element for every
                        // entry rather than merging into an earlier one.
                        VarRequirements tmpElem = ReadVarRequirements(null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        tmpVarReqs.Add(tmpElem);
                    } while(reader.TryReadFieldHeader(fieldNumber));
                    break;
                case 7:
                    if(inst == null)
                    {
                        inst = new TutorialArrow();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    inst.locationId = ((int) reader.ReadInt32());
                    break;
                case 8:
                    if(inst == null)
                    {
                        inst = new TutorialArrow();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    inst.blockInput = ((bool) reader.ReadBoolean());
                    break;
                // In this message the screen offsets are fields 9 and 10, after blockInput at 8;
                // TutorialPrompt uses 8 and 9 for its offsets and has no blockInput, so the two
                // layouts are not interchangeable.
                case 9:
                    if(inst == null)
                    {
                        inst = new TutorialArrow();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    inst.screenOffsetX = ((float) reader.ReadSingle());
                    break;
                case 10:
                    if(inst == null)
                    {
                        inst = new TutorialArrow();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    inst.screenOffsetY = ((float) reader.ReadSingle());
                    break;
            }
        }
        // Reached when the stream held no fields at all, so the method never returns null, even
        // for an empty message.
        if (inst == null)
        {
            inst = new TutorialArrow();
            ProtoBuf.ProtoReader.NoteObject(inst, reader);
        }
        return inst;
    }
    
    /// <summary>
    /// Writes a bare Direction as a field-1 varint, mapping SD_TOP through SD_RIGHT onto 1 to 4, the same
    /// numbers the read side accepts; any other enum value throws through ThrowEnumException after
    /// the header has already been written.
    /// </summary>
    private static void WriteDirection(TutorialArrow.Direction value, ProtoBuf.ProtoWriter writer)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch(value) {
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
            case TutorialArrow.Direction.SD_TOP:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case TutorialArrow.Direction.SD_DOWN:
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            case TutorialArrow.Direction.SD_LEFT:
                ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                break;
            case TutorialArrow.Direction.SD_RIGHT:
                ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                break;
        }
    }
    
    /// <summary>
    /// Reads one varint and maps it back to Direction with the same 1 to 4 table; the value
    /// argument is not consulted, so the result depends only on the wire, and unknown numbers
    /// throw.
    /// </summary>
    private static TutorialArrow.Direction ReadDirection(TutorialArrow.Direction value, ProtoBuf.ProtoReader reader)
    {
        TutorialArrow.Direction result = default(TutorialArrow.Direction);
        int readValue = reader.ReadInt32();
        switch (readValue) {
            default:
                reader.ThrowEnumException(typeof(TutorialArrow.Direction), readValue);
                break;
            case 1: result = TutorialArrow.Direction.SD_TOP; break;
            case 2: result = TutorialArrow.Direction.SD_DOWN; break;
            case 3: result = TutorialArrow.Direction.SD_LEFT; break;
            case 4: result = TutorialArrow.Direction.SD_RIGHT; break;
        }
        return result;
    }
    /// <summary>
    /// Writes a TutorialPrompt field by field, leaving out each field equal to its default, so a
    /// prompt with id 0, empty strings, no list, no outcome and zero offsets writes only its kept
    /// extension data.
    /// </summary>
    private static void WriteTutorialPrompt(TutorialPrompt value, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact TutorialPrompt type is accepted; a derived instance throws before
        // anything is written.
        if (value.GetType() != typeof(TutorialPrompt)) ThrowUnexpectedSubtype(typeof(TutorialPrompt), value.GetType());
        global::System.Int32 writeTmp;
        writeTmp = value.id;
        // Example: id 0 is skipped, while id 7 writes a varint header for field 1 followed by the
        // varint 7.
        if (writeTmp != default(global::System.Int32))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(writeTmp, writer);
        }
        global::System.String writeTmp2;
        writeTmp2 = value.title;
        // Both null and empty strings are skipped, so on read the field keeps whatever the
        // receiving instance already held.
        if (writeTmp2 != null && writeTmp2 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(writeTmp2, writer);
        }
        global::System.String writeTmp3;
        writeTmp3 = value.content;
        if (writeTmp3 != null && writeTmp3 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(writeTmp3, writer);
        }
        global::System.String writeTmp4;
        writeTmp4 = value.markerName;
        if (writeTmp4 != null && writeTmp4 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(writeTmp4, writer);
        }
        global::System.Collections.Generic.List<VarRequirements> writeTmpVarReqs = value.varReqs;
        // A null list writes nothing, and an empty list also writes nothing, because each element
        // carries its own header.
        if (writeTmpVarReqs != null)
        {
            global::System.Collections.Generic.List<VarRequirements>.Enumerator enumeratorVarReqs = writeTmpVarReqs.GetEnumerator();
            while (enumeratorVarReqs.MoveNext())
            {
                global::System.Object writeTmpElem = enumeratorVarReqs.Current;
                // Every element repeats the field-5 header and is framed as a length-delimited
                // sub-message by the Start/EndSubItem pair around WriteVarRequirements.
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken tokenElem = ProtoBuf.ProtoWriter.StartSubItem(writeTmpElem, writer);
                WriteVarRequirements((VarRequirements) writeTmpElem, writer);
                ProtoBuf.ProtoWriter.EndSubItem(tokenElem, writer);
            }
        }
        Outcome writeTmpOutcome;
        writeTmpOutcome = value.outcome;
        // The outcome is written only when present, as a field-6 length-delimited sub-message.
        if ((object) writeTmpOutcome != null)
        {
            Outcome tmp0;
            tmp0 = writeTmpOutcome;
            if (tmp0 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader((global::System.Int32) 6, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken tokenOutcome = ProtoBuf.ProtoWriter.StartSubItem((Outcome) tmp0, writer);
                WriteOutcome((Outcome) tmp0, writer);
                ProtoBuf.ProtoWriter.EndSubItem(tokenOutcome, writer);
            }
        }
        global::System.Int32 tmpLocationId;
        // locationId is field 7 here as in TutorialArrow, written as a varint only when non-zero.
        tmpLocationId = value.locationId;
        if (tmpLocationId != default(global::System.Int32))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(tmpLocationId, writer);
        }
        global::System.Single tmpScreenOffsetX;
        tmpScreenOffsetX = value.screenOffsetX;
        // A zero offset is skipped, and negative zero compares equal to zero so it is skipped too;
        // non-zero offsets are written as 4-byte Fixed32 floats, matching ReadSingle on the read
        // side.
        if (tmpScreenOffsetX != default(global::System.Single))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(tmpScreenOffsetX, writer);
        }
        global::System.Single tmpScreenOffsetY;
        tmpScreenOffsetY = value.screenOffsetY;
        if (tmpScreenOffsetY != default(global::System.Single))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Fixed32, writer);
            ProtoBuf.ProtoWriter.WriteSingle(tmpScreenOffsetY, writer);
        }
        // Unknown fields captured by an earlier read are replayed last, after all known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads field numbers 1 to 9 in the same layout WriteTutorialPrompt uses and merges into inst
    /// the same way the arrow reader does; any other number is kept as extension data.
    /// </summary>
    private static TutorialPrompt ReadTutorialPrompt(TutorialPrompt inst, ProtoBuf.ProtoReader reader)
    {
        int i;
        while ((i = reader.ReadFieldHeader()) > 0)
        {
            switch(i) {
                default:
                    if(inst == null)
                    {
                        inst = new TutorialPrompt();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    reader.AppendExtensionData(inst);
                    break;
                case 1:
                    if(inst == null)
                    {
                        inst = new TutorialPrompt();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    inst.id = ((int) reader.ReadInt32());
                    break;
                case 2:
                    if(inst == null)
                    {
                        inst = new TutorialPrompt();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    global::System.String tmpTitle = reader.ReadString();
                    if(tmpTitle != null) inst.title = tmpTitle;
                    break;
                case 3:
                    if(inst == null)
                    {
                        inst = new TutorialPrompt();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    global::System.String tmpContent = reader.ReadString();
                    if(tmpContent != null) inst.content = tmpContent;
                    break;
                case 4:
                    if(inst == null)
                    {
                        inst = new TutorialPrompt();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    global::System.String tmpMarkerName = reader.ReadString();
                    if(tmpMarkerName != null) inst.markerName = tmpMarkerName;
                    break;
                case 5:
                    if(inst == null)
                    {
                        inst = new TutorialPrompt();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    // Same repeated-element loop as for the arrow's requirements, here driven by
                    // field 5.
                    global::System.Collections.Generic.List<VarRequirements> tmpVarReqs = inst.varReqs;
                    if(tmpVarReqs == null)
                        tmpVarReqs = new global::System.Collections.Generic.List<VarRequirements>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        VarRequirements tmpElem = ReadVarRequirements(null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        tmpVarReqs.Add(tmpElem);
                    } while(reader.TryReadFieldHeader(fieldNumber));
                    break;
                case 6:
                    if(inst == null)
                    {
                        inst = new TutorialPrompt();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    // The current outcome is handed to ReadOutcome, and the returned object
                    // replaces it only when non-null, so a present outcome is never cleared by a
                    // read.
                    Outcome tmpOutcome = inst.outcome;
                    ProtoBuf.SubItemToken tokenOutcome = ProtoBuf.ProtoReader.StartSubItem(reader);
                    Outcome tmp17 = ReadOutcome(tmpOutcome, reader);
                    ProtoBuf.ProtoReader.EndSubItem(tokenOutcome, reader);
                    if(tmp17 != null) inst.outcome = tmp17;
                    break;
                case 7:
                    if(inst == null)
                    {
                        inst = new TutorialPrompt();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    inst.locationId = ((int) reader.ReadInt32());
                    break;
                case 8:
                    if(inst == null)
                    {
                        inst = new TutorialPrompt();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    inst.screenOffsetX = ((float) reader.ReadSingle());
                    break;
                case 9:
                    if(inst == null)
                    {
                        inst = new TutorialPrompt();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    inst.screenOffsetY = ((float) reader.ReadSingle());
                    break;
            }
        }
        if (inst == null)
        {
            inst = new TutorialPrompt();
            ProtoBuf.ProtoReader.NoteObject(inst, reader);
        }
        return inst;
    }
    /// <summary>
    /// Writes the optional payloadSecurity sub-message as field 1 and friendId as field 2, skipping
    /// a null or empty id, then replays kept unknown fields.
    /// </summary>
    private static void WriteUnfriendRequest(UnfriendRequest value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(UnfriendRequest)) ThrowUnexpectedSubtype(typeof(UnfriendRequest), value.GetType());
        PayloadSecurity writeTmpPayloadSecurity;
        writeTmpPayloadSecurity = value.payloadSecurity;
        // payloadSecurity is written only when set; its bytes are framed by a sub-item token so
        // the reader can find where the nested message ends.
        if ((object) writeTmpPayloadSecurity != null)
        {
            PayloadSecurity tmp6;
            tmp6 = writeTmpPayloadSecurity;
            if (tmp6 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader((global::System.Int32) 1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken tokenPayloadSecurity = ProtoBuf.ProtoWriter.StartSubItem((PayloadSecurity) tmp6, writer);
                WritePayloadSecurity((PayloadSecurity) tmp6, writer);
                ProtoBuf.ProtoWriter.EndSubItem(tokenPayloadSecurity, writer);
            }
        }
        global::System.String tmpFriendId;
        tmpFriendId = value.friendId;
        if (tmpFriendId != null && tmpFriendId != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(tmpFriendId, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads field 1 as a nested PayloadSecurity and field 2 as friendId, merging into inst; other
    /// field numbers are kept as extension data.
    /// </summary>
    private static UnfriendRequest ReadUnfriendRequest(UnfriendRequest inst, ProtoBuf.ProtoReader reader)
    {
        int i;
        while ((i = reader.ReadFieldHeader()) > 0)
        {
            switch(i) {
                default:
                    if(inst == null)
                    {
                        inst = new UnfriendRequest();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    reader.AppendExtensionData(inst);
                    break;
                case 1:
                    if(inst == null)
                    {
                        inst = new UnfriendRequest();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    // The existing payloadSecurity is passed to ReadPayloadSecurity, and the
                    // result is stored only when non-null.
                    PayloadSecurity tmpPayloadSecurity = inst.payloadSecurity;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    PayloadSecurity tmp8 = ReadPayloadSecurity(tmpPayloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(tmp8 != null) inst.payloadSecurity = tmp8;
                    break;
                case 2:
                    if(inst == null)
                    {
                        inst = new UnfriendRequest();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    global::System.String tmpFriendId = reader.ReadString();
                    if(tmpFriendId != null) inst.friendId = tmpFriendId;
                    break;
            }
        }
        if (inst == null)
        {
            inst = new UnfriendRequest();
            ProtoBuf.ProtoReader.NoteObject(inst, reader);
        }
        return inst;
    }
    /// <summary>
    /// Writes the optional payloadSecurity as field 1 and the status as field 2, then replays kept
    /// unknown fields.
    /// </summary>
    private static void WriteUnfriendResponse(UnfriendResponse value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(UnfriendResponse)) ThrowUnexpectedSubtype(typeof(UnfriendResponse), value.GetType());
        PayloadSecurity writeTmpPayloadSecurity;
        writeTmpPayloadSecurity = value.payloadSecurity;
        if ((object) writeTmpPayloadSecurity != null)
        {
            PayloadSecurity tmp4;
            tmp4 = writeTmpPayloadSecurity;
            if (tmp4 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader((global::System.Int32) 1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken tokenPayloadSecurity = ProtoBuf.ProtoWriter.StartSubItem((PayloadSecurity) tmp4, writer);
                WritePayloadSecurity((PayloadSecurity) tmp4, writer);
                ProtoBuf.ProtoWriter.EndSubItem(tokenPayloadSecurity, writer);
            }
        }
        UnfriendResponse.Status writeTmpStatus;
        writeTmpStatus = value.status;
        // Success is treated as the default and left off the wire, so a response whose status is
        // Success writes no field 2.
        if (writeTmpStatus != UnfriendResponse.Status.Success)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            UnfriendResponse.Status tmp6 = (UnfriendResponse.Status) writeTmpStatus;
            switch(tmp6) {
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, tmp6);
                    break;
                case UnfriendResponse.Status.Success:
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads payloadSecurity and status, merging into inst; a message without field 2 leaves status
    /// as inst already had it.
    /// </summary>
    private static UnfriendResponse ReadUnfriendResponse(UnfriendResponse inst, ProtoBuf.ProtoReader reader)
    {
        UnfriendResponse.Status tmpStatus = default(UnfriendResponse.Status);
        int i;
        while ((i = reader.ReadFieldHeader()) > 0)
        {
            switch(i) {
                default:
                    if(inst == null)
                    {
                        inst = new UnfriendResponse();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    reader.AppendExtensionData(inst);
                    break;
                case 1:
                    if(inst == null)
                    {
                        inst = new UnfriendResponse();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    PayloadSecurity tmpPayloadSecurity = inst.payloadSecurity;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    PayloadSecurity tmp8 = ReadPayloadSecurity(tmpPayloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(tmp8 != null) inst.payloadSecurity = tmp8;
                    break;
                case 2:
                    if(inst == null)
                    {
                        inst = new UnfriendResponse();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    // Only wire value 1, mapped to Success, is accepted; any other number, 0
                    // included, throws through ThrowEnumException before status is assigned.
                    int tmpStatusValue = reader.ReadInt32();
                    switch (tmpStatusValue)
                    {
                        case 1: tmpStatus = UnfriendResponse.Status.Success; break;
                        default: reader.ThrowEnumException(typeof(UnfriendResponse.Status), tmpStatusValue); break;
                    }
                    inst.status = ((UnfriendResponse.Status) tmpStatus);
                    break;
            }
        }
        if (inst == null)
        {
            inst = new UnfriendResponse();
            ProtoBuf.ProtoReader.NoteObject(inst, reader);
        }
        return inst;
    }
    /// <summary>
    /// Writes a bare Status as a field-1 varint with Success encoded as 1; any other value throws
    /// after the header is written.
    /// </summary>
    private static void WriteStatus(UnfriendResponse.Status value, ProtoBuf.ProtoWriter writer)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch(value) {
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
            case UnfriendResponse.Status.Success:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
        }
    }
    
    /// <summary>
    /// Reads one varint and accepts only 1, as Success; the value argument does not affect the
    /// result, and other numbers throw.
    /// </summary>
    private static UnfriendResponse.Status ReadStatus(UnfriendResponse.Status value, ProtoBuf.ProtoReader reader)
    {
        UnfriendResponse.Status result = default(UnfriendResponse.Status);
        int readValue = reader.ReadInt32();
        switch (readValue) {
            default:
                reader.ThrowEnumException(typeof(UnfriendResponse.Status), readValue);
                break;
            case 1: result = UnfriendResponse.Status.Success; break;
        }
        return result;
    }
    /// <summary>
    /// Writes unlockTypeId as an unsigned varint in field 1 when non-zero and unlockTypeName as
    /// field 2 when non-empty, then replays kept unknown fields.
    /// </summary>
    private static void WriteUnlockType(UnlockType value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(UnlockType)) ThrowUnexpectedSubtype(typeof(UnlockType), value.GetType());
        global::System.UInt32 writeTmp;
        writeTmp = value.unlockTypeId;
        // Example: id 0 is omitted, while id 300 is written as a field-1 header followed by a
        // two-byte varint.
        if (writeTmp != default(global::System.UInt32))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(writeTmp, writer);
        }
        global::System.String writeTmp2;
        writeTmp2 = value.unlockTypeName;
        if (writeTmp2 != null && writeTmp2 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(writeTmp2, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads field 1 with ReadUInt32 to match the unsigned write and field 2 as the name, merging
    /// into inst and keeping other fields as extension data.
    /// </summary>
    private static UnlockType ReadUnlockType(UnlockType inst, ProtoBuf.ProtoReader reader)
    {
        int i;
        while ((i = reader.ReadFieldHeader()) > 0)
        {
            switch(i) {
                default:
                    if(inst == null)
                    {
                        inst = new UnlockType();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    reader.AppendExtensionData(inst);
                    break;
                case 1:
                    if(inst == null)
                    {
                        inst = new UnlockType();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    inst.unlockTypeId = ((uint) reader.ReadUInt32());
                    break;
                case 2:
                    if(inst == null)
                    {
                        inst = new UnlockType();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    global::System.String tmpUnlockTypeName = reader.ReadString();
                    // A null string from the reader leaves the existing name in place.
                    if(tmpUnlockTypeName != null) inst.unlockTypeName = tmpUnlockTypeName;
                    break;
            }
        }
        if (inst == null)
        {
            inst = new UnlockType();
            ProtoBuf.ProtoReader.NoteObject(inst, reader);
        }
        return inst;
    }
    /// <summary>
    /// Writes the operation as field 1 and the nested Project as field 2, then replays kept unknown
    /// fields.
    /// </summary>
    private static void WriteUpdateProjectRequest(UpdateProjectRequest value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(UpdateProjectRequest)) ThrowUnexpectedSubtype(typeof(UpdateProjectRequest), value.GetType());
        UpdateProjectRequest.Operation writeTmpOperation;
        writeTmpOperation = value.operation;
        // Save counts as the default and is skipped; for example Delete is written as a field-1
        // header with varint 2, while Save writes nothing, so the receiving side sees no field 1
        // for a join.
        if (writeTmpOperation != UpdateProjectRequest.Operation.Save)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            UpdateProjectRequest.Operation tmp6 = (UpdateProjectRequest.Operation) writeTmpOperation;
            switch(tmp6) {
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, tmp6);
                    break;
                case UpdateProjectRequest.Operation.Save:
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case UpdateProjectRequest.Operation.Delete:
                    ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
            }
        }
        Project tmpProject;
        tmpProject = value.project;
        // The project is written only when set, as a length-delimited sub-message framed by its
        // own token.
        if ((object) tmpProject != null)
        {
            Project tmp12;
            tmp12 = tmpProject;
            if (tmp12 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader((global::System.Int32) 2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken tokenProject = ProtoBuf.ProtoWriter.StartSubItem((Project) tmp12, writer);
                WriteProject((Project) tmp12, writer);
                ProtoBuf.ProtoWriter.EndSubItem(tokenProject, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Reads the operation and the nested project, merging into inst; without field 1 the operation
    /// is left as inst already had it.
    /// </summary>
    private static UpdateProjectRequest ReadUpdateProjectRequest(UpdateProjectRequest inst, ProtoBuf.ProtoReader reader)
    {
        UpdateProjectRequest.Operation tmpOperation = default(UpdateProjectRequest.Operation);
        int i;
        while ((i = reader.ReadFieldHeader()) > 0)
        {
            switch(i) {
                default:
                    if(inst == null)
                    {
                        inst = new UpdateProjectRequest();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    reader.AppendExtensionData(inst);
                    break;
                case 1:
                    if(inst == null)
                    {
                        inst = new UpdateProjectRequest();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    // Wire 1 maps to Save and 2 to Delete; any other number throws, so the read
                    // never assigns an operation outside those two.
                    int tmpOperationValue = reader.ReadInt32();
                    switch (tmpOperationValue)
                    {
                        case 1: tmpOperation = UpdateProjectRequest.Operation.Save; break;
                        case 2: tmpOperation = UpdateProjectRequest.Operation.Delete; break;
                        default: reader.ThrowEnumException(typeof(UpdateProjectRequest.Operation), tmpOperationValue); break;
                    }
                    inst.operation = ((UpdateProjectRequest.Operation) tmpOperation);
                    break;
                case 2:
                    if(inst == null)
                    {
                        inst = new UpdateProjectRequest();
                        ProtoBuf.ProtoReader.NoteObject(inst, reader);
                    }
                    // The current project goes to ReadProject and the result replaces it only when
                    // non-null.
                    Project tmpProject = inst.project;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    Project tmp18 = ReadProject(tmpProject, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(tmp18 != null) inst.project = tmp18;
                    break;
            }
        }
        if (inst == null)
        {
            inst = new UpdateProjectRequest();
            ProtoBuf.ProtoReader.NoteObject(inst, reader);
        }
        return inst;
    }
    
    /// <summary>
    /// Writes a bare Operation as a field-1 varint, Save as 1 and Delete as 2; unlike the request
    /// writer it also writes Save, since nothing is skipped here, and other values throw after the
    /// header.
    /// </summary>
    private static void WriteOperation(UpdateProjectRequest.Operation value, ProtoBuf.ProtoWriter writer)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch(value) {
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
            case UpdateProjectRequest.Operation.Save:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case UpdateProjectRequest.Operation.Delete:
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
        }
    }
    
    /// <summary>
    /// Maps wire 1 to Save and 2 to Delete and throws on anything else; the value argument does not
    /// affect the result.
    /// </summary>
    private static UpdateProjectRequest.Operation ReadOperation(UpdateProjectRequest.Operation value, ProtoBuf.ProtoReader reader)
    {
        UpdateProjectRequest.Operation result = default(UpdateProjectRequest.Operation);
        int readValue = reader.ReadInt32();
        switch (readValue) {
            default:
                reader.ThrowEnumException(typeof(UpdateProjectRequest.Operation), readValue);
                break;
            case 1: result = UpdateProjectRequest.Operation.Save; break;
            case 2: result = UpdateProjectRequest.Operation.Delete; break;
        }
        return result;
    }
}
