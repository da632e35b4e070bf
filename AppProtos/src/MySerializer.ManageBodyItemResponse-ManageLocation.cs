/*
 * Converts request and response messages to and from the protobuf wire format by hand, with no
 * reflection. Each Write method first checks the runtime type. It then writes field 1, an
 * operation or status enum as a varint, unless it holds the value treated as default. Next it
 * writes field 2, a nested item, as a length-prefixed sub-message, and finally re-emits unknown
 * fields kept from an earlier read. Each Read method loops over field headers and creates the
 * message lazily. It maps field 1 through a closed switch that rejects unknown numbers and merges
 * field 2 into any nested item already present. The standalone enum helpers apply the same mapping
 * to a single value.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MySerializer : ProtoBuf.Meta.TypeModel
{

/// <summary>
/// Decodes a ManageBodyItemRequest, filling obj if one is passed in or creating one otherwise.
/// Input bytes 08 02 yield operation READ: 08 is the header for field 1 with varint wire type ((1
/// &lt;&lt; 3) | 0), and 02 maps to READ. The returned object is never null.
/// </summary>
private static AppProtos.ManageBodyItemRequest ReadManageBodyItemRequest(AppProtos.ManageBodyItemRequest obj, ProtoBuf.ProtoReader reader)
{
    // ReadFieldHeader returns 0 at the end of the message or sub-message, which ends the loop.
    // Fields may arrive in any order and may repeat.
    while (reader.ReadFieldHeader() > 0)
    {
        // FieldNumber comes from the header just read and selects the branch. Each branch must
        // consume that field's value so that the next header is read from the right position.
        switch (reader.FieldNumber)
        {
            case 1:
            {
                // The message is created lazily inside each case so it exists before any field is
                // stored. The same guard repeats in every branch because any field may come first.
                if (obj == null)
                {
                    AppProtos.ManageBodyItemRequest created = new AppProtos.ManageBodyItemRequest();
                    // NoteObject registers the new instance with the reader right after
                    // construction, so the reader knows it before its fields are filled.
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The local starts at the enum's default and only the switch replaces it. Wire
                // numbers 1 and 2 are the only accepted values, so 0 or 3, for example, reach the
                // default branch.
                AppProtos.ManageBodyItemRequest.Operation operation = default(AppProtos.ManageBodyItemRequest.Operation);
                int value = reader.ReadInt32();
                switch (value)
                {
                    case 1:
                        operation = AppProtos.ManageBodyItemRequest.Operation.CREATE;
                        break;
                    case 2:
                        operation = AppProtos.ManageBodyItemRequest.Operation.READ;
                        break;
                    default:
                        // Any other number is rejected by ThrowEnumException, which is given the
                        // enum type and the raw value, so an unknown number is not stored as an
                        // operation.
                        reader.ThrowEnumException(typeof(AppProtos.ManageBodyItemRequest.Operation), value);
                        break;
                }
                // Field 1 is overwritten each time it appears, so with input 08 01 08 02 the last
                // occurrence wins and the operation is READ.
                obj.operation = (AppProtos.ManageBodyItemRequest.Operation) operation;
                break;
            }
            case 2:
            {
                if (obj == null)
                {
                    AppProtos.ManageBodyItemRequest created = new AppProtos.ManageBodyItemRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Passing the current bodyItem into ReadBodyItem lets a second occurrence of field
                // 2 merge into the item built from the first, which is protobuf's merge rule for
                // embedded messages.
                AppProtos.BodyItem existing;
                ProtoBuf.SubItemToken token;
                AppProtos.BodyItem item;
                existing = obj.bodyItem;
                // StartSubItem reads the length prefix and limits the reader to those bytes.
                // ReadBodyItem's own header loop therefore stops at the end of the nested item
                // rather than at the end of the outer message.
                token = ProtoBuf.ProtoReader.StartSubItem(reader);
                item = ReadBodyItem(existing, reader);
                // EndSubItem must be paired with the token from StartSubItem. It restores the
                // outer limit so the enclosing loop continues with the next outer field header.
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                // A null result leaves any existing bodyItem in place instead of clearing it.
                if ((object) item != null)
                {
                    obj.bodyItem = (AppProtos.BodyItem) item;
                }
                break;
            }
            default:
            {
                if (obj == null)
                {
                    AppProtos.ManageBodyItemRequest created = new AppProtos.ManageBodyItemRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Unknown field numbers are not dropped. AppendExtensionData stores their raw
                // bytes on the message so that a later write can emit them again through
                // ProtoWriter.AppendExtensionData.
                reader.AppendExtensionData(obj);
                break;
            }
        }
    }
    // Input with no field headers at all still produces a fresh, registered message, so callers
    // always receive an object.
    if (obj == null)
    {
        AppProtos.ManageBodyItemRequest created = new AppProtos.ManageBodyItemRequest();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        obj = created;
    }
    return obj;
}

/// <summary>
/// Writes one operation as field 1 and always includes the header, even for CREATE. READ becomes 08
/// 02. An undefined value, such as one cast from 5, is rejected after the header has already been
/// written.
/// </summary>
private static void WriteOperation(AppProtos.ManageBodyItemRequest.Operation value, ProtoBuf.ProtoWriter writer)
{
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    // Switching on the numeric enum value means a value is written as the same number it holds.
    // The round trip through the reader depends on CREATE and READ holding 1 and 2.
    switch ((int) value)
    {
        case 1:
            ProtoBuf.ProtoWriter.WriteInt32(1, writer);
            break;
        case 2:
            ProtoBuf.ProtoWriter.WriteInt32(2, writer);
            break;
        default:
            ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
            break;
    }
}

/// <summary>
/// Maps one varint from the reader to an operation. The value parameter is not read, so the result
/// depends only on the wire number.
/// </summary>
private static AppProtos.ManageBodyItemRequest.Operation ReadOperation(AppProtos.ManageBodyItemRequest.Operation value, ProtoBuf.ProtoReader reader)
{
    int raw = reader.ReadInt32();
    switch (raw)
    {
        case 1:
            return AppProtos.ManageBodyItemRequest.Operation.CREATE;
        case 2:
            return AppProtos.ManageBodyItemRequest.Operation.READ;
        default:
            reader.ThrowEnumException(typeof(AppProtos.ManageBodyItemRequest.Operation), raw);
            break;
    }
    // Follows the rejection call so that every code path returns a value, as C# requires for a
    // non-void method.
    return default(AppProtos.ManageBodyItemRequest.Operation);
}

/// <summary>
/// Encodes a ManageBodyItemResponse. Status KO with no bodyItem gives 08 00. Status SU with no
/// bodyItem writes no fields, only any kept extension data.
/// </summary>
private static void WriteManageBodyItemResponse(AppProtos.ManageBodyItemResponse obj, ProtoBuf.ProtoWriter writer)
{
    // Only the exact type is accepted. A subclass instance is rejected by ThrowUnexpectedSubtype
    // before anything is written, because this writer knows only this type's two fields.
    if (((object) obj).GetType() != typeof(AppProtos.ManageBodyItemResponse))
    {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.ManageBodyItemResponse), ((object) obj).GetType());
    }
    AppProtos.ManageBodyItemResponse.Status status = obj.status;
    // SU is treated as the default and left out, so it costs no bytes. A reader that sees no field
    // 1 keeps whatever status its target object already holds. KO, numeric 0, is written
    // explicitly.
    if (status != AppProtos.ManageBodyItemResponse.Status.SU)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch ((int) status)
        {
            case 0:
                ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                break;
            case 1:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, status);
                break;
        }
    }
    // A null bodyItem is omitted entirely. Otherwise it goes out as field 2 with the
    // length-delimited wire type, header byte 0x12 ((2 << 3) | 2).
    AppProtos.BodyItem item = obj.bodyItem;
    if (item != null)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        // The length prefix is settled between StartSubItem and EndSubItem, so WriteBodyItem must
        // write all the nested bytes between the two calls.
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
        WriteBodyItem(item, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    // Written last, so unknown fields captured by an earlier read appear after fields 1 and 2 in
    // the output.
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
}

/// <summary>
/// Works like the request reader, but for the status enum, whose accepted wire numbers are 0 (KO)
/// and 1 (SU). For example, 08 01 yields SU and 08 02 is rejected.
/// </summary>
private static AppProtos.ManageBodyItemResponse ReadManageBodyItemResponse(AppProtos.ManageBodyItemResponse obj, ProtoBuf.ProtoReader reader)
{
    while (reader.ReadFieldHeader() > 0)
    {
        switch (reader.FieldNumber)
        {
            case 1:
            {
                if (obj == null)
                {
                    AppProtos.ManageBodyItemResponse created = new AppProtos.ManageBodyItemResponse();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Starting at default and switching lets only KO and SU reach the assignment
                // below.
                AppProtos.ManageBodyItemResponse.Status status = default(AppProtos.ManageBodyItemResponse.Status);
                int value = reader.ReadInt32();
                switch (value)
                {
                    case 0:
                        status = AppProtos.ManageBodyItemResponse.Status.KO;
                        break;
                    case 1:
                        status = AppProtos.ManageBodyItemResponse.Status.SU;
                        break;
                    default:
                        reader.ThrowEnumException(typeof(AppProtos.ManageBodyItemResponse.Status), value);
                        break;
                }
                obj.status = (AppProtos.ManageBodyItemResponse.Status) status;
                break;
            }
            case 2:
            {
                if (obj == null)
                {
                    AppProtos.ManageBodyItemResponse created = new AppProtos.ManageBodyItemResponse();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                AppProtos.BodyItem existing;
                ProtoBuf.SubItemToken token;
                AppProtos.BodyItem item;
                // The current bodyItem is handed to ReadBodyItem so that repeated field 2 entries
                // build on one item.
                existing = obj.bodyItem;
                token = ProtoBuf.ProtoReader.StartSubItem(reader);
                item = ReadBodyItem(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if ((object) item != null)
                {
                    obj.bodyItem = (AppProtos.BodyItem) item;
                }
                break;
            }
            default:
            {
                if (obj == null)
                {
                    AppProtos.ManageBodyItemResponse created = new AppProtos.ManageBodyItemResponse();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Extension data kept here is written back by WriteManageBodyItemResponse, so
                // unknown fields survive a read followed by a write.
                reader.AppendExtensionData(obj);
                break;
            }
        }
    }
    // Covers input with no fields, where none of the cases above ran.
    if (obj == null)
    {
        AppProtos.ManageBodyItemResponse created = new AppProtos.ManageBodyItemResponse();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        obj = created;
    }
    return obj;
}

/// <summary>
/// Standalone status writer. Unlike WriteManageBodyItemResponse it also emits SU, so SU becomes 08
/// 01 and KO becomes 08 00.
/// </summary>
private static void WriteStatus(AppProtos.ManageBodyItemResponse.Status value, ProtoBuf.ProtoWriter writer)
{
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    switch ((int) value)
    {
        case 0:
            ProtoBuf.ProtoWriter.WriteInt32(0, writer);
            break;
        case 1:
            ProtoBuf.ProtoWriter.WriteInt32(1, writer);
            break;
        default:
            ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
            break;
    }
}

/// <summary>
/// Returns KO for 0 and SU for 1 from a single varint. The value argument is ignored.
/// </summary>
private static AppProtos.ManageBodyItemResponse.Status ReadStatus(AppProtos.ManageBodyItemResponse.Status value, ProtoBuf.ProtoReader reader)
{
    int raw = reader.ReadInt32();
    switch (raw)
    {
        case 0:
            return AppProtos.ManageBodyItemResponse.Status.KO;
        case 1:
            return AppProtos.ManageBodyItemResponse.Status.SU;
        default:
            reader.ThrowEnumException(typeof(AppProtos.ManageBodyItemResponse.Status), raw);
            break;
    }
    return default(AppProtos.ManageBodyItemResponse.Status);
}

/// <summary>
/// Encodes a ManageDialogueRequest: the operation in field 1, the dialogue nested in field 2, then
/// extension data. READ with no dialogue gives 08 02.
/// </summary>
private static void WriteManageDialogueRequest(AppProtos.ManageDialogueRequest obj, ProtoBuf.ProtoWriter writer)
{
    if (((object) obj).GetType() != typeof(AppProtos.ManageDialogueRequest))
    {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.ManageDialogueRequest), ((object) obj).GetType());
    }
    AppProtos.ManageDialogueRequest.Operation operation = obj.operation;
    // CREATE is the value skipped here, so a CREATE request with no dialogue encodes to zero
    // bytes. Decoding those bytes sets no operation and leaves the target message's own value in
    // place.
    if (operation != AppProtos.ManageDialogueRequest.Operation.CREATE)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch ((int) operation)
        {
            case 1:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case 2:
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, operation);
                break;
        }
    }
    // WriteDialogue runs inside the sub-item token, so the length prefix covers exactly the
    // dialogue's own fields.
    AppProtos.Dialogue item = obj.dialogue;
    if (item != null)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
        WriteDialogue(item, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    // Unknown fields read by ReadManageDialogueRequest are re-emitted here, so a message passes
    // through this code without losing them.
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
}

/// <summary>
/// Decodes a ManageDialogueRequest field by field. The returned object is never null, even for
/// empty input.
/// </summary>
private static AppProtos.ManageDialogueRequest ReadManageDialogueRequest(AppProtos.ManageDialogueRequest obj, ProtoBuf.ProtoReader reader)
{
    while (reader.ReadFieldHeader() > 0)
    {
        switch (reader.FieldNumber)
        {
            case 1:
            {
                if (obj == null)
                {
                    AppProtos.ManageDialogueRequest created = new AppProtos.ManageDialogueRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                AppProtos.ManageDialogueRequest.Operation operation = default(AppProtos.ManageDialogueRequest.Operation);
                int value = reader.ReadInt32();
                switch (value)
                {
                    case 1:
                        operation = AppProtos.ManageDialogueRequest.Operation.CREATE;
                        break;
                    case 2:
                        operation = AppProtos.ManageDialogueRequest.Operation.READ;
                        break;
                    default:
                        reader.ThrowEnumException(typeof(AppProtos.ManageDialogueRequest.Operation), value);
                        break;
                }
                obj.operation = (AppProtos.ManageDialogueRequest.Operation) operation;
                break;
            }
            case 2:
            {
                if (obj == null)
                {
                    AppProtos.ManageDialogueRequest created = new AppProtos.ManageDialogueRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                AppProtos.Dialogue existing;
                ProtoBuf.SubItemToken token;
                AppProtos.Dialogue item;
                // The current dialogue is handed to ReadDialogue so that repeated field 2 entries
                // merge rather than replace.
                existing = obj.dialogue;
                token = ProtoBuf.ProtoReader.StartSubItem(reader);
                item = ReadDialogue(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if ((object) item != null)
                {
                    obj.dialogue = (AppProtos.Dialogue) item;
                }
                break;
            }
            default:
            {
                if (obj == null)
                {
                    AppProtos.ManageDialogueRequest created = new AppProtos.ManageDialogueRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Any field number other than 1 or 2 lands here and is stored as extension data
                // rather than causing an error.
                reader.AppendExtensionData(obj);
                break;
            }
        }
    }
    // Reached with a null obj only when the input held no fields.
    if (obj == null)
    {
        AppProtos.ManageDialogueRequest created = new AppProtos.ManageDialogueRequest();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        obj = created;
    }
    return obj;
}

/// <summary>
/// Always writes the field 1 header before the value, including for CREATE, which
/// WriteManageDialogueRequest would omit.
/// </summary>
private static void WriteOperation(AppProtos.ManageDialogueRequest.Operation value, ProtoBuf.ProtoWriter writer)
{
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    switch ((int) value)
    {
        case 1:
            ProtoBuf.ProtoWriter.WriteInt32(1, writer);
            break;
        case 2:
            ProtoBuf.ProtoWriter.WriteInt32(2, writer);
            break;
        default:
            ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
            break;
    }
}

/// <summary>
/// Uses the same mapping as the reader's field 1 case, wire 1 to CREATE and 2 to READ, and returns
/// the result directly.
/// </summary>
private static AppProtos.ManageDialogueRequest.Operation ReadOperation(AppProtos.ManageDialogueRequest.Operation value, ProtoBuf.ProtoReader reader)
{
    int raw = reader.ReadInt32();
    switch (raw)
    {
        case 1:
            return AppProtos.ManageDialogueRequest.Operation.CREATE;
        case 2:
            return AppProtos.ManageDialogueRequest.Operation.READ;
        default:
            reader.ThrowEnumException(typeof(AppProtos.ManageDialogueRequest.Operation), raw);
            break;
    }
    return default(AppProtos.ManageDialogueRequest.Operation);
}

/// <summary>
/// Encodes a ManageDialogueResponse in the order status, dialogue, extension data. A subclass
/// instance is rejected before any output.
/// </summary>
private static void WriteManageDialogueResponse(AppProtos.ManageDialogueResponse obj, ProtoBuf.ProtoWriter writer)
{
    if (((object) obj).GetType() != typeof(AppProtos.ManageDialogueResponse))
    {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.ManageDialogueResponse), ((object) obj).GetType());
    }
    AppProtos.ManageDialogueResponse.Status status = obj.status;
    // SU is the skipped value. A response with status KO and a dialogue therefore starts 08 00 12,
    // followed by the dialogue's length and bytes.
    if (status != AppProtos.ManageDialogueResponse.Status.SU)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch ((int) status)
        {
            case 0:
                ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                break;
            case 1:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, status);
                break;
        }
    }
    AppProtos.Dialogue item = obj.dialogue;
    if (item != null)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
        WriteDialogue(item, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    // Unknown fields kept from an earlier read are written after the known ones.
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
}

/// <summary>
/// Decodes a ManageDialogueResponse. Field 1 accepts only 0 and 1, field 2 merges into the existing
/// dialogue, and other fields are kept as extension data.
/// </summary>
private static AppProtos.ManageDialogueResponse ReadManageDialogueResponse(AppProtos.ManageDialogueResponse obj, ProtoBuf.ProtoReader reader)
{
    while (reader.ReadFieldHeader() > 0)
    {
        switch (reader.FieldNumber)
        {
            case 1:
            {
                if (obj == null)
                {
                    AppProtos.ManageDialogueResponse created = new AppProtos.ManageDialogueResponse();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                AppProtos.ManageDialogueResponse.Status status = default(AppProtos.ManageDialogueResponse.Status);
                int value = reader.ReadInt32();
                switch (value)
                {
                    case 0:
                        status = AppProtos.ManageDialogueResponse.Status.KO;
                        break;
                    case 1:
                        status = AppProtos.ManageDialogueResponse.Status.SU;
                        break;
                    default:
                        reader.ThrowEnumException(typeof(AppProtos.ManageDialogueResponse.Status), value);
                        break;
                }
                obj.status = (AppProtos.ManageDialogueResponse.Status) status;
                break;
            }
            case 2:
            {
                if (obj == null)
                {
                    AppProtos.ManageDialogueResponse created = new AppProtos.ManageDialogueResponse();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                AppProtos.Dialogue existing;
                ProtoBuf.SubItemToken token;
                AppProtos.Dialogue item;
                existing = obj.dialogue;
                token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // ReadDialogue runs inside the bounds set by StartSubItem, so it stops at the end
                // of the nested dialogue.
                item = ReadDialogue(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if ((object) item != null)
                {
                    obj.dialogue = (AppProtos.Dialogue) item;
                }
                break;
            }
            default:
            {
                if (obj == null)
                {
                    AppProtos.ManageDialogueResponse created = new AppProtos.ManageDialogueResponse();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
                break;
            }
        }
    }
    // Gives empty input a fresh, registered response.
    if (obj == null)
    {
        AppProtos.ManageDialogueResponse created = new AppProtos.ManageDialogueResponse();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        obj = created;
    }
    return obj;
}

/// <summary>
/// Writes the header and the value even for SU, which the message writer leaves out.
/// </summary>
private static void WriteStatus(AppProtos.ManageDialogueResponse.Status value, ProtoBuf.ProtoWriter writer)
{
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    switch ((int) value)
    {
        case 0:
            ProtoBuf.ProtoWriter.WriteInt32(0, writer);
            break;
        case 1:
            ProtoBuf.ProtoWriter.WriteInt32(1, writer);
            break;
        default:
            ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
            break;
    }
}

/// <summary>
/// Reads one varint and returns KO or SU. Other numbers are rejected, and the value parameter plays
/// no part.
/// </summary>
private static AppProtos.ManageDialogueResponse.Status ReadStatus(AppProtos.ManageDialogueResponse.Status value, ProtoBuf.ProtoReader reader)
{
    int raw = reader.ReadInt32();
    switch (raw)
    {
        case 0:
            return AppProtos.ManageDialogueResponse.Status.KO;
        case 1:
            return AppProtos.ManageDialogueResponse.Status.SU;
        default:
            reader.ThrowEnumException(typeof(AppProtos.ManageDialogueResponse.Status), raw);
            break;
    }
    return default(AppProtos.ManageDialogueResponse.Status);
}

/// <summary>
/// Encodes a ManageFurnitureItemRequest: a non-CREATE operation in field 1, a non-null
/// furnitureItem in field 2, then extension data. READ with no item gives 08 02.
/// </summary>
private static void WriteManageFurnitureItemRequest(AppProtos.ManageFurnitureItemRequest obj, ProtoBuf.ProtoWriter writer)
{
    if (((object) obj).GetType() != typeof(AppProtos.ManageFurnitureItemRequest))
    {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.ManageFurnitureItemRequest), ((object) obj).GetType());
    }
    AppProtos.ManageFurnitureItemRequest.Operation operation = obj.operation;
    // As in the other request writers, CREATE is not written, so only READ produces field 1.
    if (operation != AppProtos.ManageFurnitureItemRequest.Operation.CREATE)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch ((int) operation)
        {
            case 1:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case 2:
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, operation);
                break;
        }
    }
    AppProtos.FurnitureItem item = obj.furnitureItem;
    if (item != null)
    {
        // Header 0x12 marks field 2 as length-delimited. The length prefix completed by EndSubItem
        // tells a reader where the furniture item ends.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
        WriteFurnitureItem(item, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
}

/// <summary>
/// Decodes a ManageFurnitureItemRequest. Bytes 08 02 give operation READ, and empty input gives a
/// new message with nothing set from the wire.
/// </summary>
private static AppProtos.ManageFurnitureItemRequest ReadManageFurnitureItemRequest(AppProtos.ManageFurnitureItemRequest obj, ProtoBuf.ProtoReader reader)
{
    while (reader.ReadFieldHeader() > 0)
    {
        switch (reader.FieldNumber)
        {
            case 1:
            {
                if (obj == null)
                {
                    AppProtos.ManageFurnitureItemRequest created = new AppProtos.ManageFurnitureItemRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                AppProtos.ManageFurnitureItemRequest.Operation operation = default(AppProtos.ManageFurnitureItemRequest.Operation);
                int value = reader.ReadInt32();
                switch (value)
                {
                    case 1:
                        operation = AppProtos.ManageFurnitureItemRequest.Operation.CREATE;
                        break;
                    case 2:
                        operation = AppProtos.ManageFurnitureItemRequest.Operation.READ;
                        break;
                    default:
                        reader.ThrowEnumException(typeof(AppProtos.ManageFurnitureItemRequest.Operation), value);
                        break;
                }
                obj.operation = (AppProtos.ManageFurnitureItemRequest.Operation) operation;
                break;
            }
            case 2:
            {
                if (obj == null)
                {
                    AppProtos.ManageFurnitureItemRequest created = new AppProtos.ManageFurnitureItemRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                AppProtos.FurnitureItem existing;
                ProtoBuf.SubItemToken token;
                AppProtos.FurnitureItem item;
                existing = obj.furnitureItem;
                token = ProtoBuf.ProtoReader.StartSubItem(reader);
                // ReadFurnitureItem receives the current furnitureItem, so data from repeated
                // field 2 entries accumulates on one instance.
                item = ReadFurnitureItem(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if ((object) item != null)
                {
                    obj.furnitureItem = (AppProtos.FurnitureItem) item;
                }
                break;
            }
            default:
            {
                if (obj == null)
                {
                    AppProtos.ManageFurnitureItemRequest created = new AppProtos.ManageFurnitureItemRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
                break;
            }
        }
    }
    if (obj == null)
    {
        AppProtos.ManageFurnitureItemRequest created = new AppProtos.ManageFurnitureItemRequest();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        obj = created;
    }
    return obj;
}

/// <summary>
/// Standalone operation writer for furniture requests. It writes field 1 for every defined value,
/// CREATE included.
/// </summary>
private static void WriteOperation(AppProtos.ManageFurnitureItemRequest.Operation value, ProtoBuf.ProtoWriter writer)
{
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    switch ((int) value)
    {
        case 1:
            ProtoBuf.ProtoWriter.WriteInt32(1, writer);
            break;
        case 2:
            ProtoBuf.ProtoWriter.WriteInt32(2, writer);
            break;
        default:
            ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
            break;
    }
}

/// <summary>
/// Maps the wire number to an operation: 1 and 2 are accepted and any other number is rejected.
/// </summary>
private static AppProtos.ManageFurnitureItemRequest.Operation ReadOperation(AppProtos.ManageFurnitureItemRequest.Operation value, ProtoBuf.ProtoReader reader)
{
    int raw = reader.ReadInt32();
    switch (raw)
    {
        case 1:
            return AppProtos.ManageFurnitureItemRequest.Operation.CREATE;
        case 2:
            return AppProtos.ManageFurnitureItemRequest.Operation.READ;
        default:
            reader.ThrowEnumException(typeof(AppProtos.ManageFurnitureItemRequest.Operation), raw);
            break;
    }
    return default(AppProtos.ManageFurnitureItemRequest.Operation);
}

/// <summary>
/// Encodes a ManageLocationRequest with the shared request layout. A subclass instance is rejected
/// before any byte is written.
/// </summary>
private static void WriteManageLocationRequest(AppProtos.ManageLocationRequest obj, ProtoBuf.ProtoWriter writer)
{
    if (((object) obj).GetType() != typeof(AppProtos.ManageLocationRequest))
    {
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.ManageLocationRequest), ((object) obj).GetType());
    }
    AppProtos.ManageLocationRequest.Operation operation = obj.operation;
    // CREATE is skipped, so a CREATE request with no location writes nothing but extension data.
    if (operation != AppProtos.ManageLocationRequest.Operation.CREATE)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch ((int) operation)
        {
            case 1:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case 2:
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, operation);
                break;
        }
    }
    AppProtos.Location item = obj.location;
    if (item != null)
    {
        // The location is nested as a length-prefixed sub-message, so WriteLocation must run
        // between StartSubItem and EndSubItem.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
        WriteLocation(item, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
    }
    // Extension data captured on read is written after the known fields.
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
}

/// <summary>
/// Decodes a ManageLocationRequest: operation from field 1, location merged from field 2, and
/// anything else kept as extension data.
/// </summary>
private static AppProtos.ManageLocationRequest ReadManageLocationRequest(AppProtos.ManageLocationRequest obj, ProtoBuf.ProtoReader reader)
{
    while (reader.ReadFieldHeader() > 0)
    {
        switch (reader.FieldNumber)
        {
            case 1:
            {
                if (obj == null)
                {
                    AppProtos.ManageLocationRequest created = new AppProtos.ManageLocationRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                AppProtos.ManageLocationRequest.Operation operation = default(AppProtos.ManageLocationRequest.Operation);
                int value = reader.ReadInt32();
                switch (value)
                {
                    case 1:
                        operation = AppProtos.ManageLocationRequest.Operation.CREATE;
                        break;
                    case 2:
                        operation = AppProtos.ManageLocationRequest.Operation.READ;
                        break;
                    default:
                        reader.ThrowEnumException(typeof(AppProtos.ManageLocationRequest.Operation), value);
                        break;
                }
                obj.operation = (AppProtos.ManageLocationRequest.Operation) operation;
                break;
            }
            case 2:
            {
                if (obj == null)
                {
                    AppProtos.ManageLocationRequest created = new AppProtos.ManageLocationRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                AppProtos.Location existing;
                ProtoBuf.SubItemToken token;
                AppProtos.Location item;
                // Reading into the existing location lets several field 2 entries combine into
                // one.
                existing = obj.location;
                token = ProtoBuf.ProtoReader.StartSubItem(reader);
                item = ReadLocation(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if ((object) item != null)
                {
                    obj.location = (AppProtos.Location) item;
                }
                break;
            }
            default:
            {
                if (obj == null)
                {
                    AppProtos.ManageLocationRequest created = new AppProtos.ManageLocationRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
                break;
            }
        }
    }
    // Ensures a non-null result when the input held no fields.
    if (obj == null)
    {
        AppProtos.ManageLocationRequest created = new AppProtos.ManageLocationRequest();
        ProtoBuf.ProtoReader.NoteObject(created, reader);
        obj = created;
    }
    return obj;
}

/// <summary>
/// Writes the operation header and value unconditionally. An undefined value is rejected after the
/// header has been written.
/// </summary>
private static void WriteOperation(AppProtos.ManageLocationRequest.Operation value, ProtoBuf.ProtoWriter writer)
{
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    switch ((int) value)
    {
        case 1:
            ProtoBuf.ProtoWriter.WriteInt32(1, writer);
            break;
        case 2:
            ProtoBuf.ProtoWriter.WriteInt32(2, writer);
            break;
        default:
            ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
            break;
    }
}

/// <summary>
/// Returns CREATE for 1 and READ for 2. The value parameter is not used.
/// </summary>
private static AppProtos.ManageLocationRequest.Operation ReadOperation(AppProtos.ManageLocationRequest.Operation value, ProtoBuf.ProtoReader reader)
{
    int raw = reader.ReadInt32();
    switch (raw)
    {
        case 1:
            return AppProtos.ManageLocationRequest.Operation.CREATE;
        case 2:
            return AppProtos.ManageLocationRequest.Operation.READ;
        default:
            reader.ThrowEnumException(typeof(AppProtos.ManageLocationRequest.Operation), raw);
            break;
    }
    // Follows the rejection call only so that the method returns on every path.
    return default(AppProtos.ManageLocationRequest.Operation);
}


}
