#pragma warning disable CS0612, CS0618, CS1591, CS3021
using System;
using ProtoBuf;

public sealed partial class MySerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes a song-for-video response as the body of a message: field 1 holds the security header
    /// and field 2 holds the status, and each is written only when it differs from its empty value.
    /// </summary>
    private static void WriteProjectSelectSongForVideoResponse(global::AppProtos.ProjectSelectSongForVideoResponse a, ProtoWriter b)
    {
        // Only the exact type is accepted; a derived instance would carry members this method
        // never writes, so it is rejected rather than silently truncated.
        if((object)a.GetType() != (object)typeof(global::AppProtos.ProjectSelectSongForVideoResponse)) ThrowUnexpectedSubtype(typeof(global::AppProtos.ProjectSelectSongForVideoResponse), a.GetType());
        // A null security header is simply left out of the output, so the reader keeps whatever
        // header its target object already had.
        if((object)a.payloadSecurity != null)
        { 
            // Field 1 with the length-delimited wire type encodes as the single tag byte 0x0A ((1
            // << 3) | 2), followed by a length and then the nested bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            // The token from StartSubItem must be handed back to EndSubItem after the nested
            // write, because the writer uses it to close the nested message and record its length;
            // an unpaired call leaves the output malformed.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(a.payloadSecurity, b);
            WritePayloadSecurity(a.payloadSecurity, b);
            ProtoBuf.ProtoWriter.EndSubItem(token, b);
        }
        // ProtoResponseMappingError is treated as the default and is never put on the wire, so a successful
        // response carries no field 2 at all and the reader leaves status as the object already
        // holds it.
        if(a.status != global::AppProtos.ProjectSelectSongForVideoResponse.Status.ProtoResponseMappingError)
        { 
            // Field 2 with the varint wire type has the tag byte 0x10 ((2 << 3) | 0).
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
            // Maps each status to its fixed wire number. For example, FAILURE_SONG_TITLE_INVALID
            // becomes 3, so the field is written as the two bytes 0x10 0x03.
            switch(a.status)
            {
                case global::AppProtos.ProjectSelectSongForVideoResponse.Status.ProtoResponseMappingError: ProtoBuf.ProtoWriter.WriteInt32((int)1, b); break;
                case global::AppProtos.ProjectSelectSongForVideoResponse.Status.ProjectNotFound: ProtoBuf.ProtoWriter.WriteInt32((int)2, b); break;
                case global::AppProtos.ProjectSelectSongForVideoResponse.Status.SongNotAvailable: ProtoBuf.ProtoWriter.WriteInt32((int)3, b); break;
                case global::AppProtos.ProjectSelectSongForVideoResponse.Status.Success: ProtoBuf.ProtoWriter.WriteInt32((int)4, b); break;
                // An integer cast to Status that matches no listed member ends here and raises an
                // enum exception through the writer instead of writing an unmapped number.
                default: ProtoBuf.ProtoWriter.ThrowEnumException(b, a.status); break;
            }
        }
        // Any unknown fields kept from an earlier read are written after the known ones, so data
        // from a newer peer survives a read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
    }
    /// <summary>
    /// Reads a song-for-video response into a, or into a new object when a is null. A caller can
    /// pass an existing object to merge the incoming fields into it.
    /// </summary>
    private static global::AppProtos.ProjectSelectSongForVideoResponse ReadProjectSelectSongForVideoResponse(global::AppProtos.ProjectSelectSongForVideoResponse a, ProtoReader b)
    {
        int num;
        // ReadFieldHeader returns the next field number and returns zero or less at the end of the
        // message or sub-message, which ends the loop.
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // The object is created the first time any field arrives and is registered
                    // with NoteObject before it is filled, so the reader knows about the instance
                    // while its nested fields are still being read.
                    if(a == null) { global::AppProtos.ProjectSelectSongForVideoResponse newObj = new global::AppProtos.ProjectSelectSongForVideoResponse(); ProtoBuf.ProtoReader.NoteObject(newObj, b); a = newObj;}
                    // The current header is passed to ReadPayloadSecurity so a repeated field 1
                    // merges into it instead of starting over.
                    var tmp_a1 = a.payloadSecurity;
                    // StartSubItem limits reading to the nested length-prefixed block, and
                    // EndSubItem with the same token moves the reader back to the outer message.
                    ProtoBuf.SubItemToken tmp_a2 = ProtoBuf.ProtoReader.StartSubItem(b);
                    var tmp_a3 = ReadPayloadSecurity(tmp_a1, b);
                    ProtoBuf.ProtoReader.EndSubItem(tmp_a2, b);
                    {
                        // The header is replaced only by a non-null result; a null return leaves
                        // any existing header untouched.
                        if(tmp_a3!=null) a.payloadSecurity = (global::AppProtos.PayloadSecurity)tmp_a3;
                    }
                    break;
                case 2:
                    if(a == null) { global::AppProtos.ProjectSelectSongForVideoResponse newObj = new global::AppProtos.ProjectSelectSongForVideoResponse(); ProtoBuf.ProtoReader.NoteObject(newObj, b); a = newObj;}
                    // The raw wire number is converted through a fixed table. Numbers 1 to 4 map
                    // to the four statuses, and anything else, such as 0 or 5, throws instead of
                    // storing an undefined enum value.
                    int tmp_a4 = b.ReadInt32();
                    switch (tmp_a4)
                    {
                        case 1: a.status = global::AppProtos.ProjectSelectSongForVideoResponse.Status.ProtoResponseMappingError; break;
                        case 2: a.status = global::AppProtos.ProjectSelectSongForVideoResponse.Status.ProjectNotFound; break;
                        case 3: a.status = global::AppProtos.ProjectSelectSongForVideoResponse.Status.SongNotAvailable; break;
                        case 4: a.status = global::AppProtos.ProjectSelectSongForVideoResponse.Status.Success; break;
                        default: b.ThrowEnumException(typeof(global::AppProtos.ProjectSelectSongForVideoResponse.Status), tmp_a4); break;
                    }
                    break;
                // Field numbers this method does not handle are kept as extension data on the
                // object, not dropped, so a later write can send them out again.
                default:
                    if(a == null) { global::AppProtos.ProjectSelectSongForVideoResponse newObj = new global::AppProtos.ProjectSelectSongForVideoResponse(); ProtoBuf.ProtoReader.NoteObject(newObj, b); a = newObj;}
                    b.AppendExtensionData((ProtoBuf.IExtensible)a);
                    break;
            }
        }
        // Empty input never yields null. A message with no fields still produces a fresh
        // registered object holding only its initial values.
        if(a == null) { global::AppProtos.ProjectSelectSongForVideoResponse newObj = new global::AppProtos.ProjectSelectSongForVideoResponse(); ProtoBuf.ProtoReader.NoteObject(newObj, b); a = newObj;}
        return a;
    }
    /// <summary>
    /// Writes a bare status as field 1 of its own message body. This is separate from the response
    /// writer above, which puts status in field 2 and leaves out ProtoResponseMappingError; this method always
    /// writes a value, ProtoResponseMappingError included (as 1).
    /// </summary>
    private static void WriteStatus(global::AppProtos.ProjectSelectSongForVideoResponse.Status a, ProtoWriter b)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        switch(a)
        {
            case global::AppProtos.ProjectSelectSongForVideoResponse.Status.ProtoResponseMappingError: ProtoBuf.ProtoWriter.WriteInt32((int)1, b); break;
            case global::AppProtos.ProjectSelectSongForVideoResponse.Status.ProjectNotFound: ProtoBuf.ProtoWriter.WriteInt32((int)2, b); break;
            case global::AppProtos.ProjectSelectSongForVideoResponse.Status.SongNotAvailable: ProtoBuf.ProtoWriter.WriteInt32((int)3, b); break;
            case global::AppProtos.ProjectSelectSongForVideoResponse.Status.Success: ProtoBuf.ProtoWriter.WriteInt32((int)4, b); break;
            default: ProtoBuf.ProtoWriter.ThrowEnumException(b, a); break;
        }
    }
    /// <summary>
    /// Reads one varint and maps it to a Status. The incoming a is ignored, because an enum has
    /// nothing to merge into.
    /// </summary>
    private static global::AppProtos.ProjectSelectSongForVideoResponse.Status ReadStatus(global::AppProtos.ProjectSelectSongForVideoResponse.Status a, ProtoReader b)
    {
        int value = b.ReadInt32();
        switch (value)
        {
            case 1: return global::AppProtos.ProjectSelectSongForVideoResponse.Status.ProtoResponseMappingError;
            case 2: return global::AppProtos.ProjectSelectSongForVideoResponse.Status.ProjectNotFound;
            case 3: return global::AppProtos.ProjectSelectSongForVideoResponse.Status.SongNotAvailable;
            case 4: return global::AppProtos.ProjectSelectSongForVideoResponse.Status.Success;
            // Unknown numbers go to ThrowEnumException. The default return after it only gives
            // this path a value to return if that call ever came back.
            default: b.ThrowEnumException(typeof(global::AppProtos.ProjectSelectSongForVideoResponse.Status), value); return default(global::AppProtos.ProjectSelectSongForVideoResponse.Status);
        }
    }
    /// <summary>
    /// Writes a song-title request: field 1 is the security header, field 2 the project id, field 3
    /// a nested SongTitle message and field 4 the inspiration genre. Each field is left out when it
    /// holds its empty value.
    /// </summary>
    private static void WriteProjectSelectSongTitleRequest(global::AppProtos.ProjectSelectSongTitleRequest a, ProtoWriter b)
    {
        if((object)a.GetType() != (object)typeof(global::AppProtos.ProjectSelectSongTitleRequest)) ThrowUnexpectedSubtype(typeof(global::AppProtos.ProjectSelectSongTitleRequest), a.GetType());
        if((object)a.payloadSecurity != null)
        { 
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(a.payloadSecurity, b);
            WritePayloadSecurity(a.payloadSecurity, b);
            ProtoBuf.ProtoWriter.EndSubItem(token, b);
        }
        // A project id of 0 is treated as unset and is not written. For example, 300 is written as
        // tag 0x10 followed by the varint bytes 0xAC 0x02. A negative id is written as a
        // sign-extended varint, which always takes ten bytes.
        if(a.projectId != 0)
        { 
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32((int)a.projectId, b);
        }
        // The song title is nested like the security header: tag 0x1A ((3 << 3) | 2), then a
        // length, then the bytes WriteSongTitle produces, enclosed by the same token pairing.
        if((object)a.songTitle != null)
        { 
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(a.songTitle, b);
            WriteSongTitle(a.songTitle, b);
            ProtoBuf.ProtoWriter.EndSubItem(token, b);
        }
        // None is the default and is left out, so a request whose genre is None has no field
        // 4. Any other genre is written with tag 0x20; for example, Fun becomes the bytes 0x20
        // 0x08.
        if(a.inspiration != global::AppProtos.InspirationTypeEnum.None)
        { 
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
            switch(a.inspiration)
            {
                case global::AppProtos.InspirationTypeEnum.None: ProtoBuf.ProtoWriter.WriteInt32((int)1, b); break;
                case global::AppProtos.InspirationTypeEnum.Love: ProtoBuf.ProtoWriter.WriteInt32((int)2, b); break;
                case global::AppProtos.InspirationTypeEnum.Adventure: ProtoBuf.ProtoWriter.WriteInt32((int)3, b); break;
                case global::AppProtos.InspirationTypeEnum.Rage: ProtoBuf.ProtoWriter.WriteInt32((int)4, b); break;
                case global::AppProtos.InspirationTypeEnum.Power: ProtoBuf.ProtoWriter.WriteInt32((int)5, b); break;
                case global::AppProtos.InspirationTypeEnum.Beauty: ProtoBuf.ProtoWriter.WriteInt32((int)6, b); break;
                case global::AppProtos.InspirationTypeEnum.Magic: ProtoBuf.ProtoWriter.WriteInt32((int)7, b); break;
                case global::AppProtos.InspirationTypeEnum.Fun: ProtoBuf.ProtoWriter.WriteInt32((int)8, b); break;
                // A value outside the eight listed genres is rejected here instead of being
                // written as an unmapped number.
                default: ProtoBuf.ProtoWriter.ThrowEnumException(b, a.inspiration); break;
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
    }
    /// <summary>
    /// Reads a song-title request with the same loop, lazy creation and merge rules as the response
    /// reader above. A field that repeats overwrites its earlier value, or, for the nested
    /// messages, merges into it.
    /// </summary>
    private static global::AppProtos.ProjectSelectSongTitleRequest ReadProjectSelectSongTitleRequest(global::AppProtos.ProjectSelectSongTitleRequest a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if(a == null) { global::AppProtos.ProjectSelectSongTitleRequest newObj = new global::AppProtos.ProjectSelectSongTitleRequest(); ProtoBuf.ProtoReader.NoteObject(newObj, b); a = newObj;}
                    var tmp_a1 = a.payloadSecurity;
                    ProtoBuf.SubItemToken tmp_a2 = ProtoBuf.ProtoReader.StartSubItem(b);
                    var tmp_a3 = ReadPayloadSecurity(tmp_a1, b);
                    ProtoBuf.ProtoReader.EndSubItem(tmp_a2, b);
                    {
                        if(tmp_a3!=null) a.payloadSecurity = (global::AppProtos.PayloadSecurity)tmp_a3;
                    }
                    break;
                case 2:
                    if(a == null) { global::AppProtos.ProjectSelectSongTitleRequest newObj = new global::AppProtos.ProjectSelectSongTitleRequest(); ProtoBuf.ProtoReader.NoteObject(newObj, b); a = newObj;}
                    // The id is stored as read. If the field appears twice the last value wins,
                    // and a field that never appears leaves projectId as the object already holds
                    // it.
                    a.projectId = b.ReadInt32();
                    break;
                case 3:
                    if(a == null) { global::AppProtos.ProjectSelectSongTitleRequest newObj = new global::AppProtos.ProjectSelectSongTitleRequest(); ProtoBuf.ProtoReader.NoteObject(newObj, b); a = newObj;}
                    // An existing SongTitle is handed to ReadSongTitle so repeated field 3 data
                    // merges into it. The result replaces it only when it is not null.
                    var tmp_a4 = a.songTitle;
                    ProtoBuf.SubItemToken tmp_a5 = ProtoBuf.ProtoReader.StartSubItem(b);
                    var tmp_a6 = ReadSongTitle(tmp_a4, b);
                    ProtoBuf.ProtoReader.EndSubItem(tmp_a5, b);
                    {
                        if(tmp_a6!=null) a.songTitle = (global::AppProtos.SongTitle)tmp_a6;
                    }
                    break;
                case 4:
                    if(a == null) { global::AppProtos.ProjectSelectSongTitleRequest newObj = new global::AppProtos.ProjectSelectSongTitleRequest(); ProtoBuf.ProtoReader.NoteObject(newObj, b); a = newObj;}
                    // Wire numbers 1 to 8 map to the genres in the same order the writer uses. For
                    // example, 6 becomes Beauty, and 0 or 9 throws.
                    int tmp_a7 = b.ReadInt32();
                    switch (tmp_a7)
                    {
                        case 1: a.inspiration = global::AppProtos.InspirationTypeEnum.None; break;
                        case 2: a.inspiration = global::AppProtos.InspirationTypeEnum.Love; break;
                        case 3: a.inspiration = global::AppProtos.InspirationTypeEnum.Adventure; break;
                        case 4: a.inspiration = global::AppProtos.InspirationTypeEnum.Rage; break;
                        case 5: a.inspiration = global::AppProtos.InspirationTypeEnum.Power; break;
                        case 6: a.inspiration = global::AppProtos.InspirationTypeEnum.Beauty; break;
                        case 7: a.inspiration = global::AppProtos.InspirationTypeEnum.Magic; break;
                        case 8: a.inspiration = global::AppProtos.InspirationTypeEnum.Fun; break;
                        default: b.ThrowEnumException(typeof(global::AppProtos.InspirationTypeEnum), tmp_a7); break;
                    }
                    break;
                default:
                    if(a == null) { global::AppProtos.ProjectSelectSongTitleRequest newObj = new global::AppProtos.ProjectSelectSongTitleRequest(); ProtoBuf.ProtoReader.NoteObject(newObj, b); a = newObj;}
                    b.AppendExtensionData((ProtoBuf.IExtensible)a);
                    break;
            }
        }
        if(a == null) { global::AppProtos.ProjectSelectSongTitleRequest newObj = new global::AppProtos.ProjectSelectSongTitleRequest(); ProtoBuf.ProtoReader.NoteObject(newObj, b); a = newObj;}
        return a;
    }
    /// <summary>
    /// Writes a song-title response with the same layout as the song-for-video response: the header
    /// in field 1 and the status in field 2, with ProtoResponseMappingError left out. Its Status is a distinct
    /// nested enum, so it needs its own switch table.
    /// </summary>
    private static void WriteProjectSelectSongTitleResponse(global::AppProtos.ProjectSelectSongTitleResponse a, ProtoWriter b)
    {
        if((object)a.GetType() != (object)typeof(global::AppProtos.ProjectSelectSongTitleResponse)) ThrowUnexpectedSubtype(typeof(global::AppProtos.ProjectSelectSongTitleResponse), a.GetType());
        if((object)a.payloadSecurity != null)
        { 
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(a.payloadSecurity, b);
            WritePayloadSecurity(a.payloadSecurity, b);
            ProtoBuf.ProtoWriter.EndSubItem(token, b);
        }
        // As with the other responses, a successful status produces no field 2, and the peer must
        // treat a missing status as whatever its object already holds.
        if(a.status != global::AppProtos.ProjectSelectSongTitleResponse.Status.ProtoResponseMappingError)
        { 
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
            switch(a.status)
            {
                case global::AppProtos.ProjectSelectSongTitleResponse.Status.ProtoResponseMappingError: ProtoBuf.ProtoWriter.WriteInt32((int)1, b); break;
                case global::AppProtos.ProjectSelectSongTitleResponse.Status.ProjectNotFound: ProtoBuf.ProtoWriter.WriteInt32((int)2, b); break;
                case global::AppProtos.ProjectSelectSongTitleResponse.Status.PleaseChooseAnotherSongName: ProtoBuf.ProtoWriter.WriteInt32((int)3, b); break;
                case global::AppProtos.ProjectSelectSongTitleResponse.Status.Success: ProtoBuf.ProtoWriter.WriteInt32((int)4, b); break;
                // Undefined status values throw through the writer instead of reaching the wire.
                default: ProtoBuf.ProtoWriter.ThrowEnumException(b, a.status); break;
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
    }
    /// <summary>
    /// Reads a song-title response, merging into a when it is given. The outcome for empty input
    /// and the handling of unknown fields match the other readers.
    /// </summary>
    private static global::AppProtos.ProjectSelectSongTitleResponse ReadProjectSelectSongTitleResponse(global::AppProtos.ProjectSelectSongTitleResponse a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if(a == null) { global::AppProtos.ProjectSelectSongTitleResponse newObj = new global::AppProtos.ProjectSelectSongTitleResponse(); ProtoBuf.ProtoReader.NoteObject(newObj, b); a = newObj;}
                    var tmp_a1 = a.payloadSecurity;
                    ProtoBuf.SubItemToken tmp_a2 = ProtoBuf.ProtoReader.StartSubItem(b);
                    var tmp_a3 = ReadPayloadSecurity(tmp_a1, b);
                    ProtoBuf.ProtoReader.EndSubItem(tmp_a2, b);
                    {
                        if(tmp_a3!=null) a.payloadSecurity = (global::AppProtos.PayloadSecurity)tmp_a3;
                    }
                    break;
                case 2:
                    if(a == null) { global::AppProtos.ProjectSelectSongTitleResponse newObj = new global::AppProtos.ProjectSelectSongTitleResponse(); ProtoBuf.ProtoReader.NoteObject(newObj, b); a = newObj;}
                    // Converts the wire number 1 to 4 to this message's own Status enum. Any other
                    // number throws.
                    int tmp_a4 = b.ReadInt32();
                    switch (tmp_a4)
                    {
                        case 1: a.status = global::AppProtos.ProjectSelectSongTitleResponse.Status.ProtoResponseMappingError; break;
                        case 2: a.status = global::AppProtos.ProjectSelectSongTitleResponse.Status.ProjectNotFound; break;
                        case 3: a.status = global::AppProtos.ProjectSelectSongTitleResponse.Status.PleaseChooseAnotherSongName; break;
                        case 4: a.status = global::AppProtos.ProjectSelectSongTitleResponse.Status.Success; break;
                        default: b.ThrowEnumException(typeof(global::AppProtos.ProjectSelectSongTitleResponse.Status), tmp_a4); break;
                    }
                    break;
                default:
                    if(a == null) { global::AppProtos.ProjectSelectSongTitleResponse newObj = new global::AppProtos.ProjectSelectSongTitleResponse(); ProtoBuf.ProtoReader.NoteObject(newObj, b); a = newObj;}
                    b.AppendExtensionData((ProtoBuf.IExtensible)a);
                    break;
            }
        }
        if(a == null) { global::AppProtos.ProjectSelectSongTitleResponse newObj = new global::AppProtos.ProjectSelectSongTitleResponse(); ProtoBuf.ProtoReader.NoteObject(newObj, b); a = newObj;}
        return a;
    }
    /// <summary>
    /// Overload for the song-title response's Status. It always writes field 1 and the mapped
    /// number, ProtoResponseMappingError included, unlike the field 2 logic in the response writer.
    /// </summary>
    private static void WriteStatus(global::AppProtos.ProjectSelectSongTitleResponse.Status a, ProtoWriter b)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        switch(a)
        {
            case global::AppProtos.ProjectSelectSongTitleResponse.Status.ProtoResponseMappingError: ProtoBuf.ProtoWriter.WriteInt32((int)1, b); break;
            case global::AppProtos.ProjectSelectSongTitleResponse.Status.ProjectNotFound: ProtoBuf.ProtoWriter.WriteInt32((int)2, b); break;
            case global::AppProtos.ProjectSelectSongTitleResponse.Status.PleaseChooseAnotherSongName: ProtoBuf.ProtoWriter.WriteInt32((int)3, b); break;
            case global::AppProtos.ProjectSelectSongTitleResponse.Status.Success: ProtoBuf.ProtoWriter.WriteInt32((int)4, b); break;
            default: ProtoBuf.ProtoWriter.ThrowEnumException(b, a); break;
        }
    }
    /// <summary>
    /// Overload that reads the song-title response's Status. The argument a is not used, and the
    /// result depends only on the varint read.
    /// </summary>
    private static global::AppProtos.ProjectSelectSongTitleResponse.Status ReadStatus(global::AppProtos.ProjectSelectSongTitleResponse.Status a, ProtoReader b)
    {
        int value = b.ReadInt32();
        switch (value)
        {
            case 1: return global::AppProtos.ProjectSelectSongTitleResponse.Status.ProtoResponseMappingError;
            case 2: return global::AppProtos.ProjectSelectSongTitleResponse.Status.ProjectNotFound;
            case 3: return global::AppProtos.ProjectSelectSongTitleResponse.Status.PleaseChooseAnotherSongName;
            case 4: return global::AppProtos.ProjectSelectSongTitleResponse.Status.Success;
            // Reached only for numbers outside 1 to 4. The default value is returned only if the
            // enum exception does not stop execution.
            default: b.ThrowEnumException(typeof(global::AppProtos.ProjectSelectSongTitleResponse.Status), value); return default(global::AppProtos.ProjectSelectSongTitleResponse.Status);
        }
    }
    /// <summary>
    /// Writes a theme request with three fields: the security header (1), the project id (2) and
    /// the theme id (3). Both ids are plain int32 varints with no nested message.
    /// </summary>
    private static void WriteProjectSelectThemeRequest(global::AppProtos.ProjectSelectThemeRequest a, ProtoWriter b)
    {
        if((object)a.GetType() != (object)typeof(global::AppProtos.ProjectSelectThemeRequest)) ThrowUnexpectedSubtype(typeof(global::AppProtos.ProjectSelectThemeRequest), a.GetType());
        if((object)a.payloadSecurity != null)
        { 
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(a.payloadSecurity, b);
            WritePayloadSecurity(a.payloadSecurity, b);
            ProtoBuf.ProtoWriter.EndSubItem(token, b);
        }
        // A project id of 0 is left out, so the reader cannot tell an explicit 0 from an id that
        // was never set.
        if(a.projectId != 0)
        { 
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32((int)a.projectId, b);
        }
        // Theme id 0 is likewise left out. A set id uses tag 0x18 ((3 << 3) | 0); for example,
        // theme 5 becomes the bytes 0x18 0x05.
        if(a.themeId != 0)
        { 
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32((int)a.themeId, b);
        }
        // Unknown fields kept from an earlier read are appended last, as in every writer here.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
    }
    /// <summary>
    /// Reads a theme request. Fields 2 and 3 are read straight into the object, each overwriting
    /// any earlier value, while field 1 merges into the existing header.
    /// </summary>
    private static global::AppProtos.ProjectSelectThemeRequest ReadProjectSelectThemeRequest(global::AppProtos.ProjectSelectThemeRequest a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if(a == null) { global::AppProtos.ProjectSelectThemeRequest newObj = new global::AppProtos.ProjectSelectThemeRequest(); ProtoBuf.ProtoReader.NoteObject(newObj, b); a = newObj;}
                    var tmp_a1 = a.payloadSecurity;
                    ProtoBuf.SubItemToken tmp_a2 = ProtoBuf.ProtoReader.StartSubItem(b);
                    var tmp_a3 = ReadPayloadSecurity(tmp_a1, b);
                    ProtoBuf.ProtoReader.EndSubItem(tmp_a2, b);
                    {
                        if(tmp_a3!=null) a.payloadSecurity = (global::AppProtos.PayloadSecurity)tmp_a3;
                    }
                    break;
                case 2:
                    if(a == null) { global::AppProtos.ProjectSelectThemeRequest newObj = new global::AppProtos.ProjectSelectThemeRequest(); ProtoBuf.ProtoReader.NoteObject(newObj, b); a = newObj;}
                    a.projectId = b.ReadInt32();
                    break;
                case 3:
                    if(a == null) { global::AppProtos.ProjectSelectThemeRequest newObj = new global::AppProtos.ProjectSelectThemeRequest(); ProtoBuf.ProtoReader.NoteObject(newObj, b); a = newObj;}
                    // The theme id is stored without any range check, so any int32 the sender
                    // wrote, negative ones included, is accepted.
                    a.themeId = b.ReadInt32();
                    break;
                default:
                    // Unrecognised field numbers, for example a field 4 from a newer sender, are
                    // kept as extension data instead of causing an error.
                    if(a == null) { global::AppProtos.ProjectSelectThemeRequest newObj = new global::AppProtos.ProjectSelectThemeRequest(); ProtoBuf.ProtoReader.NoteObject(newObj, b); a = newObj;}
                    b.AppendExtensionData((ProtoBuf.IExtensible)a);
                    break;
            }
        }
        if(a == null) { global::AppProtos.ProjectSelectThemeRequest newObj = new global::AppProtos.ProjectSelectThemeRequest(); ProtoBuf.ProtoReader.NoteObject(newObj, b); a = newObj;}
        return a;
    }
    /// <summary>
    /// Writes a theme response. Its Status enum has the same four members and wire numbers 1 to 4
    /// as the two song responses, and ProtoResponseMappingError is again left out of field 2.
    /// </summary>
    private static void WriteProjectSelectThemeResponse(global::AppProtos.ProjectSelectThemeResponse a, ProtoWriter b)
    {
        if((object)a.GetType() != (object)typeof(global::AppProtos.ProjectSelectThemeResponse)) ThrowUnexpectedSubtype(typeof(global::AppProtos.ProjectSelectThemeResponse), a.GetType());
        if((object)a.payloadSecurity != null)
        { 
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(a.payloadSecurity, b);
            WritePayloadSecurity(a.payloadSecurity, b);
            ProtoBuf.ProtoWriter.EndSubItem(token, b);
        }
        // Only a non-success status is written, so a response that carries just a header, or
        // nothing, reads back with its status as the object already holds it.
        if(a.status != global::AppProtos.ProjectSelectThemeResponse.Status.ProtoResponseMappingError)
        { 
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
            switch(a.status)
            {
                case global::AppProtos.ProjectSelectThemeResponse.Status.ProtoResponseMappingError: ProtoBuf.ProtoWriter.WriteInt32((int)1, b); break;
                case global::AppProtos.ProjectSelectThemeResponse.Status.ProjectNotFound: ProtoBuf.ProtoWriter.WriteInt32((int)2, b); break;
                case global::AppProtos.ProjectSelectThemeResponse.Status.ThemeNotFound: ProtoBuf.ProtoWriter.WriteInt32((int)3, b); break;
                case global::AppProtos.ProjectSelectThemeResponse.Status.Success: ProtoBuf.ProtoWriter.WriteInt32((int)4, b); break;
                default: ProtoBuf.ProtoWriter.ThrowEnumException(b, a.status); break;
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
    }
    /// <summary>
    /// Reads a theme response into a or into a new object, with the same sub-item pairing for field
    /// 1 and the same strict status table for field 2.
    /// </summary>
    private static global::AppProtos.ProjectSelectThemeResponse ReadProjectSelectThemeResponse(global::AppProtos.ProjectSelectThemeResponse a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if(a == null) { global::AppProtos.ProjectSelectThemeResponse newObj = new global::AppProtos.ProjectSelectThemeResponse(); ProtoBuf.ProtoReader.NoteObject(newObj, b); a = newObj;}
                    var tmp_a1 = a.payloadSecurity;
                    ProtoBuf.SubItemToken tmp_a2 = ProtoBuf.ProtoReader.StartSubItem(b);
                    var tmp_a3 = ReadPayloadSecurity(tmp_a1, b);
                    ProtoBuf.ProtoReader.EndSubItem(tmp_a2, b);
                    {
                        if(tmp_a3!=null) a.payloadSecurity = (global::AppProtos.PayloadSecurity)tmp_a3;
                    }
                    break;
                case 2:
                    if(a == null) { global::AppProtos.ProjectSelectThemeResponse newObj = new global::AppProtos.ProjectSelectThemeResponse(); ProtoBuf.ProtoReader.NoteObject(newObj, b); a = newObj;}
                    // Wire numbers 1 to 4 map to this message's own Status members, and any other
                    // number raises an enum exception through the reader.
                    int tmp_a4 = b.ReadInt32();
                    switch (tmp_a4)
                    {
                        case 1: a.status = global::AppProtos.ProjectSelectThemeResponse.Status.ProtoResponseMappingError; break;
                        case 2: a.status = global::AppProtos.ProjectSelectThemeResponse.Status.ProjectNotFound; break;
                        case 3: a.status = global::AppProtos.ProjectSelectThemeResponse.Status.ThemeNotFound; break;
                        case 4: a.status = global::AppProtos.ProjectSelectThemeResponse.Status.Success; break;
                        default: b.ThrowEnumException(typeof(global::AppProtos.ProjectSelectThemeResponse.Status), tmp_a4); break;
                    }
                    break;
                default:
                    if(a == null) { global::AppProtos.ProjectSelectThemeResponse newObj = new global::AppProtos.ProjectSelectThemeResponse(); ProtoBuf.ProtoReader.NoteObject(newObj, b); a = newObj;}
                    b.AppendExtensionData((ProtoBuf.IExtensible)a);
                    break;
            }
        }
        // Input with no fields still returns a new registered object, never null.
        if(a == null) { global::AppProtos.ProjectSelectThemeResponse newObj = new global::AppProtos.ProjectSelectThemeResponse(); ProtoBuf.ProtoReader.NoteObject(newObj, b); a = newObj;}
        return a;
    }
    /// <summary>
    /// Overload for the theme response's Status. It writes field 1 and always emits the mapped
    /// number, so ProtoResponseMappingError appears here as the bytes 0x08 0x01.
    /// </summary>
    private static void WriteStatus(global::AppProtos.ProjectSelectThemeResponse.Status a, ProtoWriter b)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        switch(a)
        {
            case global::AppProtos.ProjectSelectThemeResponse.Status.ProtoResponseMappingError: ProtoBuf.ProtoWriter.WriteInt32((int)1, b); break;
            case global::AppProtos.ProjectSelectThemeResponse.Status.ProjectNotFound: ProtoBuf.ProtoWriter.WriteInt32((int)2, b); break;
            case global::AppProtos.ProjectSelectThemeResponse.Status.ThemeNotFound: ProtoBuf.ProtoWriter.WriteInt32((int)3, b); break;
            case global::AppProtos.ProjectSelectThemeResponse.Status.Success: ProtoBuf.ProtoWriter.WriteInt32((int)4, b); break;
            default: ProtoBuf.ProtoWriter.ThrowEnumException(b, a); break;
        }
    }
}
