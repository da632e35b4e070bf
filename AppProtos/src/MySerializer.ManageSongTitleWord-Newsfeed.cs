/*
 * Converts app messages to and from protobuf wire format through pairs of static Write and Read
 * methods on the partial MySerializer type model. Each Write method first rejects subclasses. It
 * then emits only the fields that differ from a skip value, nests child messages as
 * length-delimited sub-items and finally appends any stored unknown fields. Each Read method loops
 * over field headers until the reader reports the end of the current message. It creates the
 * target object lazily, merges nested messages into the existing child and stores unrecognized
 * fields as extension data. Enum fields go through per-enum helper overloads, which throw on any
 * number outside the declared members.
 */
using System;
using AppProtos;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MySerializer : TypeModel
{
    /// <summary>
    /// Maps the varint of a song title inspiration operation to its enum member: 1 gives CREATE and
    /// 2 gives DELETE.
    /// </summary>
    private static ManageSongTitleInspirationRequest.Operation ReadOperation(ManageSongTitleInspirationRequest.Operation value, ProtoReader reader)
    {
        int number = reader.ReadInt32();
        switch (number)
        {
            case 1:
                return ManageSongTitleInspirationRequest.Operation.CREATE;
            case 2:
                return ManageSongTitleInspirationRequest.Operation.DELETE;
            default:
                // Any other number, including 0, is rejected here instead of being kept as an
                // unnamed enum value.
                reader.ThrowEnumException(typeof(ManageSongTitleInspirationRequest.Operation), number);
                return default(ManageSongTitleInspirationRequest.Operation);
        }
    }

    /// <summary>
    /// Writes field 1 (operation), then field 2 (songTitleWord), then the unknown fields held on
    /// the object, so a message read with extra fields writes them back out.
    /// </summary>
    private static void WriteManageSongTitleWordRequest(ManageSongTitleWordRequest value, ProtoWriter writer)
    {
        // Only the exact type is accepted; a derived instance raises instead of being written as
        // if it were the base type.
        if (value.GetType() != typeof(ManageSongTitleWordRequest))
        {
            ThrowUnexpectedSubtype(typeof(ManageSongTitleWordRequest), value.GetType());
        }
        // CREATE is the skip value, so a request whose operation is CREATE produces no field 1 at
        // all, and a reader of that message never assigns operation.
        if (value.operation != ManageSongTitleWordRequest.Operation.CREATE)
        {
            WriteOperation(value.operation, writer);
        }
        SongTitleWord songTitleWord = value.songTitleWord;
        // A null child emits nothing. Otherwise the header with WireType.String must come before
        // StartSubItem so the nested bytes get a length prefix, and EndSubItem with the same token
        // closes that prefix.
        if (songTitleWord != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(songTitleWord, writer);
            WriteSongTitleWord(songTitleWord, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        // Unknown fields captured during reading are written last, after all known fields.
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }

    /// <summary>
    /// Returns the passed-in object when one is given, so reading can merge into an existing
    /// instance. With null, an object is made on the first field or, for an empty message, after
    /// the loop, so the result is never null.
    /// </summary>
    private static ManageSongTitleWordRequest ReadManageSongTitleWordRequest(ManageSongTitleWordRequest value, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader yields the next field number and returns 0 at the end of the message or
        // current sub-item, which ends the loop.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new ManageSongTitleWordRequest();
                // NoteObject registers the new instance with the reader as soon as it exists,
                // before any of its fields are filled.
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    // The overload is chosen by the type of value.operation, which routes to the
                    // ManageSongTitleWordRequest mapping; a later field 1 overwrites an earlier
                    // one.
                    value.operation = ReadOperation(value.operation, reader);
                    break;
                case 2:
                    // Passing the current child makes a repeated field 2 merge into the same
                    // SongTitleWord rather than replace it. The token limits ReadSongTitleWord to
                    // the sub-item's length.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    SongTitleWord songTitleWord = ReadSongTitleWord(value.songTitleWord, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (songTitleWord != null)
                    {
                        value.songTitleWord = songTitleWord;
                    }
                    break;
                default:
                    // Unrecognized field numbers are stored on the object rather than skipped,
                    // which is what lets WriteManageSongTitleWordRequest emit them again.
                    reader.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        if (value == null)
        {
            value = new ManageSongTitleWordRequest();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Emits the tag for field 1 as a varint, then the enum's integer value; for UPDATE that is tag
    /// byte 8 ((1 &lt;&lt; 3) | 0) followed by 2.
    /// </summary>
    private static void WriteOperation(ManageSongTitleWordRequest.Operation value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (value)
        {
            case ManageSongTitleWordRequest.Operation.CREATE:
            case ManageSongTitleWordRequest.Operation.UPDATE:
                ProtoWriter.WriteInt32((int)value, writer);
                break;
            default:
                // A value that is not a declared member, such as an integer cast to the enum,
                // throws rather than being written as a raw number.
                ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }

    /// <summary>
    /// Inverse of the writer above: 1 gives CREATE, 2 gives UPDATE, and anything else throws.
    /// </summary>
    private static ManageSongTitleWordRequest.Operation ReadOperation(ManageSongTitleWordRequest.Operation value, ProtoReader reader)
    {
        int number = reader.ReadInt32();
        switch (number)
        {
            case 1:
                return ManageSongTitleWordRequest.Operation.CREATE;
            case 2:
                return ManageSongTitleWordRequest.Operation.UPDATE;
            default:
                reader.ThrowEnumException(typeof(ManageSongTitleWordRequest.Operation), number);
                return default(ManageSongTitleWordRequest.Operation);
        }
    }

    /// <summary>
    /// Same layout as the song title word request: field 1 holds the operation with CREATE skipped,
    /// field 2 the nested TutorialArrow, and unknown fields come last.
    /// </summary>
    private static void WriteManageTutorialArrowRequest(ManageTutorialArrowRequest value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(ManageTutorialArrowRequest))
        {
            ThrowUnexpectedSubtype(typeof(ManageTutorialArrowRequest), value.GetType());
        }
        if (value.operation != ManageTutorialArrowRequest.Operation.CREATE)
        {
            WriteOperation(value.operation, writer);
        }
        TutorialArrow tutorialArrow = value.tutorialArrow;
        if (tutorialArrow != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(tutorialArrow, writer);
            WriteTutorialArrow(tutorialArrow, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }

    /// <summary>
    /// Reads fields into the given request or a new one; a field 2 merges into any TutorialArrow
    /// already present, and unknown fields are kept.
    /// </summary>
    private static ManageTutorialArrowRequest ReadManageTutorialArrowRequest(ManageTutorialArrowRequest value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new ManageTutorialArrowRequest();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.operation = ReadOperation(value.operation, reader);
                    break;
                case 2:
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    TutorialArrow tutorialArrow = ReadTutorialArrow(value.tutorialArrow, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (tutorialArrow != null)
                    {
                        value.tutorialArrow = tutorialArrow;
                    }
                    break;
                default:
                    reader.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        if (value == null)
        {
            value = new ManageTutorialArrowRequest();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// This overload is picked for ManageTutorialArrowRequest.Operation; ENABLE is written as tag 8
    /// followed by 2.
    /// </summary>
    private static void WriteOperation(ManageTutorialArrowRequest.Operation value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (value)
        {
            case ManageTutorialArrowRequest.Operation.CREATE:
            case ManageTutorialArrowRequest.Operation.ENABLE:
                ProtoWriter.WriteInt32((int)value, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }

    /// <summary>
    /// 1 maps to CREATE and 2 maps to ENABLE; other numbers throw.
    /// </summary>
    private static ManageTutorialArrowRequest.Operation ReadOperation(ManageTutorialArrowRequest.Operation value, ProtoReader reader)
    {
        int number = reader.ReadInt32();
        switch (number)
        {
            case 1:
                return ManageTutorialArrowRequest.Operation.CREATE;
            case 2:
                return ManageTutorialArrowRequest.Operation.ENABLE;
            default:
                reader.ThrowEnumException(typeof(ManageTutorialArrowRequest.Operation), number);
                return default(ManageTutorialArrowRequest.Operation);
        }
    }

    /// <summary>
    /// Writes status as field 1, the TutorialArrow child as field 2 and then unknown fields,
    /// rejecting subclasses first like the request writers.
    /// </summary>
    private static void WriteManageTutorialArrowResponse(ManageTutorialArrowResponse value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(ManageTutorialArrowResponse))
        {
            ThrowUnexpectedSubtype(typeof(ManageTutorialArrowResponse), value.GetType());
        }
        // Here the skipped status is NO_PERMISSION, not the zero member OK. Status OK (0) is
        // written as tag 8 followed by 0, while NO_PERMISSION produces no field 1.
        if (value.status != ManageTutorialArrowResponse.Status.NO_PERMISSION)
        {
            WriteStatus(value.status, writer);
        }
        TutorialArrow tutorialArrow = value.tutorialArrow;
        if (tutorialArrow != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(tutorialArrow, writer);
            WriteTutorialArrow(tutorialArrow, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }

    /// <summary>
    /// Same read loop as the requests, except that field 1 goes through the
    /// ManageTutorialArrowResponse.Status overload of ReadStatus.
    /// </summary>
    private static ManageTutorialArrowResponse ReadManageTutorialArrowResponse(ManageTutorialArrowResponse value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new ManageTutorialArrowResponse();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    // When field 1 is absent, as happens after NO_PERMISSION was skipped on write,
                    // status keeps whatever value the object held before reading.
                    value.status = ReadStatus(value.status, reader);
                    break;
                case 2:
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    TutorialArrow tutorialArrow = ReadTutorialArrow(value.tutorialArrow, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (tutorialArrow != null)
                    {
                        value.tutorialArrow = tutorialArrow;
                    }
                    break;
                default:
                    reader.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        if (value == null)
        {
            value = new ManageTutorialArrowResponse();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes field 1 as a varint; OK is encoded as 0 and NO_PERMISSION as 1, and undeclared values
    /// throw.
    /// </summary>
    private static void WriteStatus(ManageTutorialArrowResponse.Status value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (value)
        {
            case ManageTutorialArrowResponse.Status.OK:
            case ManageTutorialArrowResponse.Status.NO_PERMISSION:
                ProtoWriter.WriteInt32((int)value, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }

    /// <summary>
    /// Unlike the operation enums, this mapping starts at 0: 0 gives OK, 1 gives NO_PERMISSION, and
    /// other numbers throw.
    /// </summary>
    private static ManageTutorialArrowResponse.Status ReadStatus(ManageTutorialArrowResponse.Status value, ProtoReader reader)
    {
        int number = reader.ReadInt32();
        switch (number)
        {
            case 0:
                return ManageTutorialArrowResponse.Status.OK;
            case 1:
                return ManageTutorialArrowResponse.Status.NO_PERMISSION;
            default:
                reader.ThrowEnumException(typeof(ManageTutorialArrowResponse.Status), number);
                return default(ManageTutorialArrowResponse.Status);
        }
    }

    /// <summary>
    /// Follows the tutorial arrow request layout, with a TutorialPrompt child in field 2 and CREATE
    /// as the skipped operation.
    /// </summary>
    private static void WriteManageTutorialPromptRequest(ManageTutorialPromptRequest value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(ManageTutorialPromptRequest))
        {
            ThrowUnexpectedSubtype(typeof(ManageTutorialPromptRequest), value.GetType());
        }
        if (value.operation != ManageTutorialPromptRequest.Operation.CREATE)
        {
            WriteOperation(value.operation, writer);
        }
        TutorialPrompt tutorialPrompt = value.tutorialPrompt;
        if (tutorialPrompt != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(tutorialPrompt, writer);
            WriteTutorialPrompt(tutorialPrompt, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }

    /// <summary>
    /// Reads into the given request or a new one, merging a repeated field 2 into the existing
    /// TutorialPrompt and never returning null.
    /// </summary>
    private static ManageTutorialPromptRequest ReadManageTutorialPromptRequest(ManageTutorialPromptRequest value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new ManageTutorialPromptRequest();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.operation = ReadOperation(value.operation, reader);
                    break;
                case 2:
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    TutorialPrompt tutorialPrompt = ReadTutorialPrompt(value.tutorialPrompt, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (tutorialPrompt != null)
                    {
                        value.tutorialPrompt = tutorialPrompt;
                    }
                    break;
                default:
                    reader.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        if (value == null)
        {
            value = new ManageTutorialPromptRequest();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// This overload is chosen for ManageTutorialPromptRequest.Operation; UPDATE is written as tag
    /// 8 followed by 2.
    /// </summary>
    private static void WriteOperation(ManageTutorialPromptRequest.Operation value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (value)
        {
            case ManageTutorialPromptRequest.Operation.CREATE:
            case ManageTutorialPromptRequest.Operation.UPDATE:
                ProtoWriter.WriteInt32((int)value, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }

    /// <summary>
    /// 1 gives CREATE and 2 gives UPDATE; any other number throws.
    /// </summary>
    private static ManageTutorialPromptRequest.Operation ReadOperation(ManageTutorialPromptRequest.Operation value, ProtoReader reader)
    {
        int number = reader.ReadInt32();
        switch (number)
        {
            case 1:
                return ManageTutorialPromptRequest.Operation.CREATE;
            case 2:
                return ManageTutorialPromptRequest.Operation.UPDATE;
            default:
                reader.ThrowEnumException(typeof(ManageTutorialPromptRequest.Operation), number);
                return default(ManageTutorialPromptRequest.Operation);
        }
    }

    /// <summary>
    /// Mirrors the tutorial arrow response: NO_PERMISSION is the skipped status and field 2 carries
    /// the TutorialPrompt.
    /// </summary>
    private static void WriteManageTutorialPromptResponse(ManageTutorialPromptResponse value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(ManageTutorialPromptResponse))
        {
            ThrowUnexpectedSubtype(typeof(ManageTutorialPromptResponse), value.GetType());
        }
        if (value.status != ManageTutorialPromptResponse.Status.NO_PERMISSION)
        {
            WriteStatus(value.status, writer);
        }
        TutorialPrompt tutorialPrompt = value.tutorialPrompt;
        if (tutorialPrompt != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(tutorialPrompt, writer);
            WriteTutorialPrompt(tutorialPrompt, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }

    /// <summary>
    /// Like the other readers, returns a non-null object even for an empty message, and leaves
    /// status untouched when field 1 is missing.
    /// </summary>
    private static ManageTutorialPromptResponse ReadManageTutorialPromptResponse(ManageTutorialPromptResponse value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new ManageTutorialPromptResponse();
                ProtoReader.NoteObject(value, reader);
            }
            switch (field)
            {
                case 1:
                    value.status = ReadStatus(value.status, reader);
                    break;
                case 2:
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    TutorialPrompt tutorialPrompt = ReadTutorialPrompt(value.tutorialPrompt, reader);
                    ProtoReader.EndSubItem(token, reader);
                    if (tutorialPrompt != null)
                    {
                        value.tutorialPrompt = tutorialPrompt;
                    }
                    break;
                default:
                    reader.AppendExtensionData((IExtensible)value);
                    break;
            }
        }
        if (value == null)
        {
            value = new ManageTutorialPromptResponse();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes field 1 as a varint: 0 for OK and 1 for NO_PERMISSION.
    /// </summary>
    private static void WriteStatus(ManageTutorialPromptResponse.Status value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (value)
        {
            case ManageTutorialPromptResponse.Status.OK:
            case ManageTutorialPromptResponse.Status.NO_PERMISSION:
                ProtoWriter.WriteInt32((int)value, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }

    /// <summary>
    /// 0 gives OK and 1 gives NO_PERMISSION; other numbers throw.
    /// </summary>
    private static ManageTutorialPromptResponse.Status ReadStatus(ManageTutorialPromptResponse.Status value, ProtoReader reader)
    {
        int number = reader.ReadInt32();
        switch (number)
        {
            case 0:
                return ManageTutorialPromptResponse.Status.OK;
            case 1:
                return ManageTutorialPromptResponse.Status.NO_PERMISSION;
            default:
                reader.ThrowEnumException(typeof(ManageTutorialPromptResponse.Status), number);
                return default(ManageTutorialPromptResponse.Status);
        }
    }

    /// <summary>
    /// Writes the six Newsfeed fields in field-number order, each only when it differs from its
    /// skip value: 0 for the integers and professional for projectType. For example, id 7 with every
    /// other field at its skip value gives just tag 8 and 7, followed by any unknown fields.
    /// </summary>
    private static void WriteNewsfeed(Newsfeed value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(Newsfeed))
        {
            ThrowUnexpectedSubtype(typeof(Newsfeed), value.GetType());
        }
        if (value.id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value.id, writer);
        }
        Project.Type projectType = value.projectType;
        // professional is skipped, so only songrecord through none reach the switch; projectType
        // musicvideo becomes tag 16 ((2 << 3) | 0) followed by 4.
        if (projectType != Project.Type.professional)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (projectType)
            {
                case Project.Type.professional:
                case Project.Type.songrecord:
                case Project.Type.concert:
                case Project.Type.musicvideo:
                case Project.Type.none:
                    ProtoWriter.WriteInt32((int)projectType, writer);
                    break;
                default:
                    // A number outside 1 to 5 cast to Project.Type throws instead of being
                    // written.
                    ProtoWriter.ThrowEnumException(writer, projectType);
                    break;
            }
        }
        // Fields 3 to 6 are plain int32 varints. A negative value is still written because only 0
        // is skipped, and in the standard encoding a negative int32 takes ten bytes.
        if (value.newsOutletId != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value.newsOutletId, writer);
        }
        if (value.messageIdGood != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value.messageIdGood, writer);
        }
        if (value.messageIdBad != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value.messageIdBad, writer);
        }
        if (value.projectId != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value.projectId, writer);
        }
        // Unknown fields go last, after field 6.
        ProtoWriter.AppendExtensionData((IExtensible)value, writer);
    }
}
