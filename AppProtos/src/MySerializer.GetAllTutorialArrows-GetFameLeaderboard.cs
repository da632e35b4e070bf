/*
 * Converts five server reply types to and from the protocol buffer wire format through direct
 * calls on protobuf-net's ProtoWriter and ProtoReader, as members of a TypeModel. Each Write
 * method emits the status only when it differs from one chosen value, then every list entry as its
 * own length-prefixed nested message through the matching item writer, then any unknown fields
 * kept from an earlier read. Each Read method loops over field headers until the message ends,
 * creates the reply lazily on the first field, and brackets each nested item with StartSubItem and
 * EndSubItem around the matching item reader. The separate WriteStatus and ReadStatus overloads
 * apply the same enum-to-number mapping to a status value on its own.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
    public sealed partial class MySerializer : TypeModel
    {
        /// <summary>
        /// Writes status as field 1, then each arrow as field 2, then kept extension data, in that
        /// fixed order.
        /// </summary>
        private static void WriteGetAllTutorialArrowsResponse(AppProtos.GetAllTutorialArrowsResponse response, ProtoBuf.ProtoWriter writer)
        {
            // Only the exact type is accepted; a derived instance could carry members this method
            // would silently drop, so it throws instead of writing part of the object.
            if(response.GetType() != typeof(AppProtos.GetAllTutorialArrowsResponse))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.GetAllTutorialArrowsResponse), response.GetType());
            AppProtos.GetAllTutorialArrowsResponse.Status status = response.status;
            // OK is never put on the wire, so a reader that sees no field 1 keeps whatever status
            // a new instance starts with; FAIL goes out as tag byte 0x08 (field 1, varint)
            // followed by value 2.
            if(status != AppProtos.GetAllTutorialArrowsResponse.Status.UnableToCompleteOperation)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                // The switch turns enum members into fixed wire numbers, so the C# enum's own
                // numeric values never reach the stream; any value outside the named members
                // throws.
                switch(status)
                {
                    case AppProtos.GetAllTutorialArrowsResponse.Status.UnableToCompleteOperation:
                        ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                        break;
                    case AppProtos.GetAllTutorialArrowsResponse.Status.Success:
                        ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                        break;
                    default:
                        ProtoBuf.ProtoWriter.ThrowEnumException(writer, status);
                        break;
                }
            }
            // A null list and an empty list both write nothing, so both read back the same way.
            List<AppProtos.TutorialArrow> arrows = response.tutorialArrows;
            if(arrows != null)
            {
                // The struct enumerator is disposed in finally, as foreach would do; if the list
                // is changed while it is being written, MoveNext throws.
                List<AppProtos.TutorialArrow>.Enumerator enumerator = arrows.GetEnumerator();
                try
                {
                    for(; enumerator.MoveNext();)
                    {
                        AppProtos.TutorialArrow arrow = enumerator.Current;
                        // Each arrow gets its own header, tag byte 0x12 (field 2,
                        // length-delimited); repeated messages are never packed into one block.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                        // StartSubItem reserves room for the length prefix and EndSubItem fills it
                        // in once WriteTutorialArrow is done, so the token must come back to
                        // EndSubItem before the next item starts.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(arrow, writer);
                        WriteTutorialArrow(arrow, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
            }
            // Unknown fields captured when this object was read go out last, after all known
            // fields.
            ProtoBuf.ProtoWriter.AppendExtensionData(response, writer);
        }

        /// <summary>
        /// Fills the given instance, or a new one when response is null, from the reader's current
        /// message and returns it.
        /// </summary>
        private static AppProtos.GetAllTutorialArrowsResponse ReadGetAllTutorialArrowsResponse(AppProtos.GetAllTutorialArrowsResponse response, ProtoBuf.ProtoReader reader)
        {
            AppProtos.GetAllTutorialArrowsResponse.Status status = default(AppProtos.GetAllTutorialArrowsResponse.Status);
            // ReadFieldHeader returns 0 at the end of the stream or of the current sub-item's
            // length, which ends the loop.
            for(int field; 0 < (field = reader.ReadFieldHeader()); )
                switch(field)
                {
                    case 1:
                        // The reply is created only once a field arrives; NoteObject registers the
                        // new instance with the reader before any nested reading happens.
                        if(response == null)
                        {
                            response = new AppProtos.GetAllTutorialArrowsResponse();
                            ProtoBuf.ProtoReader.NoteObject(response, reader);
                        }
                        int value = reader.ReadInt32();
                        // Wire value 1 maps to OK and 2 to FAIL; anything else, such as 3, throws
                        // rather than storing an unnamed enum value.
                        switch(value)
                        {
                            case 1:
                                status = AppProtos.GetAllTutorialArrowsResponse.Status.UnableToCompleteOperation;
                                break;
                            case 2:
                                status = AppProtos.GetAllTutorialArrowsResponse.Status.Success;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(AppProtos.GetAllTutorialArrowsResponse.Status), value);
                                break;
                        }
                        // If field 1 appears twice, the later value overwrites the earlier one.
                        response.status = status;
                        break;
                    case 2:
                        if(response == null)
                        {
                            response = new AppProtos.GetAllTutorialArrowsResponse();
                            ProtoBuf.ProtoReader.NoteObject(response, reader);
                        }
                        List<AppProtos.TutorialArrow> arrows = response.tutorialArrows;
                        if(arrows == null)
                            arrows = new List<AppProtos.TutorialArrow>();
                        // The field number is saved so the do-while keeps consuming headers that
                        // repeat it; three adjacent 0x12 entries are read in one pass, while an
                        // entry that follows some other field comes back through case 2.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            // StartSubItem reads the length prefix and limits the reader to that
                            // many bytes, so ReadTutorialArrow stops at the item's end; EndSubItem
                            // then restores the outer limit.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Null is passed so every entry is built as a fresh object rather than
                            // merged into an earlier one.
                            AppProtos.TutorialArrow arrow = ReadTutorialArrow(null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            arrows.Add(arrow);
                        } while(reader.TryReadFieldHeader(fieldNumber));
                        break;
                    default:
                        if(response == null)
                        {
                            response = new AppProtos.GetAllTutorialArrowsResponse();
                            ProtoBuf.ProtoReader.NoteObject(response, reader);
                        }
                        // An unrecognised field number, such as 7, is stored as extension data, so
                        // a later write through AppendExtensionData puts it back on the wire.
                        reader.AppendExtensionData(response);
                        break;
                }
            // An empty message still yields a new instance, never null.
            if(response == null)
            {
                response = new AppProtos.GetAllTutorialArrowsResponse();
                ProtoBuf.ProtoReader.NoteObject(response, reader);
            }
            return response;
        }

        /// <summary>
        /// Unlike the reply writer, this writes the header and value for every status, OK included:
        /// OK becomes 08 01 and FAIL becomes 08 02.
        /// </summary>
        private static void WriteStatus(AppProtos.GetAllTutorialArrowsResponse.Status status, ProtoBuf.ProtoWriter writer)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch(status)
            {
                case AppProtos.GetAllTutorialArrowsResponse.Status.UnableToCompleteOperation:
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case AppProtos.GetAllTutorialArrowsResponse.Status.Success:
                    ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, status);
                    break;
            }
        }

        /// <summary>
        /// Reads only the varint, so the caller must already have consumed the field header; the
        /// same 1 and 2 mapping applies and other values throw.
        /// </summary>
        private static AppProtos.GetAllTutorialArrowsResponse.Status ReadStatus(AppProtos.GetAllTutorialArrowsResponse.Status status, ProtoBuf.ProtoReader reader)
        {
            AppProtos.GetAllTutorialArrowsResponse.Status result = default(AppProtos.GetAllTutorialArrowsResponse.Status);
            int value = reader.ReadInt32();
            switch(value)
            {
                case 1:
                    result = AppProtos.GetAllTutorialArrowsResponse.Status.UnableToCompleteOperation;
                    break;
                case 2:
                    result = AppProtos.GetAllTutorialArrowsResponse.Status.Success;
                    break;
                default:
                    reader.ThrowEnumException(typeof(AppProtos.GetAllTutorialArrowsResponse.Status), value);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Writes prompts with the same layout as the arrows reply: status as field 1 unless OK,
        /// each prompt as a nested field 2, then extension data.
        /// </summary>
        private static void WriteGetAllTutorialPromptsResponse(AppProtos.GetAllTutorialPromptsResponse response, ProtoBuf.ProtoWriter writer)
        {
            // A subclass instance is refused with an exception instead of being written as the
            // base type.
            if(response.GetType() != typeof(AppProtos.GetAllTutorialPromptsResponse))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.GetAllTutorialPromptsResponse), response.GetType());
            AppProtos.GetAllTutorialPromptsResponse.Status status = response.status;
            // Only a non-OK status is written; FAIL encodes as the two bytes 08 02.
            if(status != AppProtos.GetAllTutorialPromptsResponse.Status.UnableToCompleteOperation)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                switch(status)
                {
                    case AppProtos.GetAllTutorialPromptsResponse.Status.UnableToCompleteOperation:
                        ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                        break;
                    case AppProtos.GetAllTutorialPromptsResponse.Status.Success:
                        ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                        break;
                    default:
                        ProtoBuf.ProtoWriter.ThrowEnumException(writer, status);
                        break;
                }
            }
            // When the list is null, nothing is written for field 2.
            List<AppProtos.TutorialPrompt> prompts = response.tutorialPrompts;
            if(prompts != null)
            {
                List<AppProtos.TutorialPrompt>.Enumerator enumerator = prompts.GetEnumerator();
                try
                {
                    for(; enumerator.MoveNext();)
                    {
                        AppProtos.TutorialPrompt prompt = enumerator.Current;
                        // One length-delimited field 2 header precedes each prompt, so the order
                        // of the list is kept on the wire.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(prompt, writer);
                        WriteTutorialPrompt(prompt, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
            }
            // Unknown fields from an earlier read are appended here so that the message
            // round-trips unchanged.
            ProtoBuf.ProtoWriter.AppendExtensionData(response, writer);
        }

        /// <summary>
        /// Reads fields until the message or sub-item ends, creating the reply on the first field
        /// it meets.
        /// </summary>
        private static AppProtos.GetAllTutorialPromptsResponse ReadGetAllTutorialPromptsResponse(AppProtos.GetAllTutorialPromptsResponse response, ProtoBuf.ProtoReader reader)
        {
            AppProtos.GetAllTutorialPromptsResponse.Status status = default(AppProtos.GetAllTutorialPromptsResponse.Status);
            for(int field; 0 < (field = reader.ReadFieldHeader()); )
                switch(field)
                {
                    case 1:
                        if(response == null)
                        {
                            response = new AppProtos.GetAllTutorialPromptsResponse();
                            ProtoBuf.ProtoReader.NoteObject(response, reader);
                        }
                        // Maps wire value 1 to OK and 2 to FAIL; an unknown number makes the
                        // reader throw.
                        int value = reader.ReadInt32();
                        switch(value)
                        {
                            case 1:
                                status = AppProtos.GetAllTutorialPromptsResponse.Status.UnableToCompleteOperation;
                                break;
                            case 2:
                                status = AppProtos.GetAllTutorialPromptsResponse.Status.Success;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(AppProtos.GetAllTutorialPromptsResponse.Status), value);
                                break;
                        }
                        response.status = status;
                        break;
                    case 2:
                        if(response == null)
                        {
                            response = new AppProtos.GetAllTutorialPromptsResponse();
                            ProtoBuf.ProtoReader.NoteObject(response, reader);
                        }
                        List<AppProtos.TutorialPrompt> prompts = response.tutorialPrompts;
                        if(prompts == null)
                            prompts = new List<AppProtos.TutorialPrompt>();
                        // Adjacent repeats of this field number are read inside the loop below
                        // without going back through the outer switch.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            // Each prompt is read within its own length limit, and EndSubItem
                            // checks that the reader is left at that boundary.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            AppProtos.TutorialPrompt prompt = ReadTutorialPrompt(null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            prompts.Add(prompt);
                        } while(reader.TryReadFieldHeader(fieldNumber));
                        break;
                    default:
                        if(response == null)
                        {
                            response = new AppProtos.GetAllTutorialPromptsResponse();
                            ProtoBuf.ProtoReader.NoteObject(response, reader);
                        }
                        // Fields this reply doesn't define are kept as extension data instead of
                        // being skipped.
                        reader.AppendExtensionData(response);
                        break;
                }
            // A reply with no fields at all still returns a registered, new instance.
            if(response == null)
            {
                response = new AppProtos.GetAllTutorialPromptsResponse();
                ProtoBuf.ProtoReader.NoteObject(response, reader);
            }
            return response;
        }

        /// <summary>
        /// Always writes field 1 with 1 for OK or 2 for FAIL; other values throw.
        /// </summary>
        private static void WriteStatus(AppProtos.GetAllTutorialPromptsResponse.Status status, ProtoBuf.ProtoWriter writer)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch(status)
            {
                case AppProtos.GetAllTutorialPromptsResponse.Status.UnableToCompleteOperation:
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case AppProtos.GetAllTutorialPromptsResponse.Status.Success:
                    ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, status);
                    break;
            }
        }

        /// <summary>
        /// Expects the header to have been read already; returns OK for 1 and FAIL for 2, and
        /// throws for anything else.
        /// </summary>
        private static AppProtos.GetAllTutorialPromptsResponse.Status ReadStatus(AppProtos.GetAllTutorialPromptsResponse.Status status, ProtoBuf.ProtoReader reader)
        {
            AppProtos.GetAllTutorialPromptsResponse.Status result = default(AppProtos.GetAllTutorialPromptsResponse.Status);
            int value = reader.ReadInt32();
            switch(value)
            {
                case 1:
                    result = AppProtos.GetAllTutorialPromptsResponse.Status.UnableToCompleteOperation;
                    break;
                case 2:
                    result = AppProtos.GetAllTutorialPromptsResponse.Status.Success;
                    break;
                default:
                    reader.ThrowEnumException(typeof(AppProtos.GetAllTutorialPromptsResponse.Status), value);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Writes status as field 1, each unlock type as field 2, then extension data; this reply
        /// uses a different status numbering from the others.
        /// </summary>
        private static void WriteGetAllUnlockTypesReply(AppProtos.GetAllUnlockTypesReply reply, ProtoBuf.ProtoWriter writer)
        {
            // Only the exact reply type is written; any derived type throws.
            if(reply.GetType() != typeof(AppProtos.GetAllUnlockTypesReply))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.GetAllUnlockTypesReply), reply.GetType());
            AppProtos.GetAllUnlockTypesReply.Status status = reply.status;
            // Here FAIL is the omitted value, not OK: OK is written as 08 00, and FAIL writes
            // nothing.
            if(status != AppProtos.GetAllUnlockTypesReply.Status.UnableToCompleteOperation)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                // The numbering starts at zero: OK is 0 and FAIL is 1 on the wire.
                switch(status)
                {
                    case AppProtos.GetAllUnlockTypesReply.Status.Success:
                        ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                        break;
                    case AppProtos.GetAllUnlockTypesReply.Status.UnableToCompleteOperation:
                        ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                        break;
                    default:
                        ProtoBuf.ProtoWriter.ThrowEnumException(writer, status);
                        break;
                }
            }
            // Nothing is written for field 2 when the list is null or empty.
            List<AppProtos.UnlockType> unlockTypes = reply.unlockTypes;
            if(unlockTypes != null)
            {
                List<AppProtos.UnlockType>.Enumerator enumerator = unlockTypes.GetEnumerator();
                try
                {
                    for(; enumerator.MoveNext();)
                    {
                        AppProtos.UnlockType unlockType = enumerator.Current;
                        // Tag byte 0x12 starts each unlock type as a separate length-delimited
                        // entry.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(unlockType, writer);
                        WriteUnlockType(unlockType, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
            }
            // Extension data kept from reading is written after the known fields.
            ProtoBuf.ProtoWriter.AppendExtensionData(reply, writer);
        }

        /// <summary>
        /// Same read loop as the other replies, but with the zero-based status mapping.
        /// </summary>
        private static AppProtos.GetAllUnlockTypesReply ReadGetAllUnlockTypesReply(AppProtos.GetAllUnlockTypesReply reply, ProtoBuf.ProtoReader reader)
        {
            AppProtos.GetAllUnlockTypesReply.Status status = default(AppProtos.GetAllUnlockTypesReply.Status);
            for(int field; 0 < (field = reader.ReadFieldHeader()); )
                switch(field)
                {
                    case 1:
                        if(reply == null)
                        {
                            reply = new AppProtos.GetAllUnlockTypesReply();
                            ProtoBuf.ProtoReader.NoteObject(reply, reader);
                        }
                        int value = reader.ReadInt32();
                        // Wire 0 reads as OK and 1 as FAIL; a value such as 2 throws.
                        switch(value)
                        {
                            case 0:
                                status = AppProtos.GetAllUnlockTypesReply.Status.Success;
                                break;
                            case 1:
                                status = AppProtos.GetAllUnlockTypesReply.Status.UnableToCompleteOperation;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(AppProtos.GetAllUnlockTypesReply.Status), value);
                                break;
                        }
                        reply.status = status;
                        break;
                    case 2:
                        if(reply == null)
                        {
                            reply = new AppProtos.GetAllUnlockTypesReply();
                            ProtoBuf.ProtoReader.NoteObject(reply, reader);
                        }
                        List<AppProtos.UnlockType> unlockTypes = reply.unlockTypes;
                        if(unlockTypes == null)
                            unlockTypes = new List<AppProtos.UnlockType>();
                        // Consecutive field-2 headers are consumed by the do-while, so a run of
                        // unlock types is read in one pass.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each unlock type is built fresh inside its own length-limited
                            // sub-item.
                            AppProtos.UnlockType unlockType = ReadUnlockType(null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            unlockTypes.Add(unlockType);
                        } while(reader.TryReadFieldHeader(fieldNumber));
                        break;
                    default:
                        if(reply == null)
                        {
                            reply = new AppProtos.GetAllUnlockTypesReply();
                            ProtoBuf.ProtoReader.NoteObject(reply, reader);
                        }
                        // Unknown fields are kept so they survive a write back.
                        reader.AppendExtensionData(reply);
                        break;
                }
            // With no fields present, a new reply is still created and returned.
            if(reply == null)
            {
                reply = new AppProtos.GetAllUnlockTypesReply();
                ProtoBuf.ProtoReader.NoteObject(reply, reader);
            }
            return reply;
        }

        /// <summary>
        /// Always writes field 1: OK as 0 and FAIL as 1, the mapping the reply itself uses.
        /// </summary>
        private static void WriteStatus(AppProtos.GetAllUnlockTypesReply.Status status, ProtoBuf.ProtoWriter writer)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch(status)
            {
                case AppProtos.GetAllUnlockTypesReply.Status.Success:
                    ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case AppProtos.GetAllUnlockTypesReply.Status.UnableToCompleteOperation:
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, status);
                    break;
            }
        }

        /// <summary>
        /// The header must already be consumed; 0 gives OK, 1 gives FAIL, and anything else throws.
        /// </summary>
        private static AppProtos.GetAllUnlockTypesReply.Status ReadStatus(AppProtos.GetAllUnlockTypesReply.Status status, ProtoBuf.ProtoReader reader)
        {
            AppProtos.GetAllUnlockTypesReply.Status result = default(AppProtos.GetAllUnlockTypesReply.Status);
            int value = reader.ReadInt32();
            switch(value)
            {
                case 0:
                    result = AppProtos.GetAllUnlockTypesReply.Status.Success;
                    break;
                case 1:
                    result = AppProtos.GetAllUnlockTypesReply.Status.UnableToCompleteOperation;
                    break;
                default:
                    reader.ThrowEnumException(typeof(AppProtos.GetAllUnlockTypesReply.Status), value);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Writes status as field 1, each body item as field 2, then extension data.
        /// </summary>
        private static void WriteGetBodyItemsInCategoryResponse(AppProtos.GetBodyItemsInCategoryResponse response, ProtoBuf.ProtoWriter writer)
        {
            // Derived types are refused so that no fields are lost without notice.
            if(response.GetType() != typeof(AppProtos.GetBodyItemsInCategoryResponse))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.GetBodyItemsInCategoryResponse), response.GetType());
            AppProtos.GetBodyItemsInCategoryResponse.Status status = response.status;
            // An OK status is left out; FAIL is written as 08 02.
            if(status != AppProtos.GetBodyItemsInCategoryResponse.Status.UnableToCompleteOperation)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                switch(status)
                {
                    case AppProtos.GetBodyItemsInCategoryResponse.Status.UnableToCompleteOperation:
                        ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                        break;
                    case AppProtos.GetBodyItemsInCategoryResponse.Status.Success:
                        ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                        break;
                    default:
                        ProtoBuf.ProtoWriter.ThrowEnumException(writer, status);
                        break;
                }
            }
            // A null item list writes nothing for field 2.
            List<AppProtos.BodyItem> items = response.items;
            if(items != null)
            {
                List<AppProtos.BodyItem>.Enumerator enumerator = items.GetEnumerator();
                try
                {
                    for(; enumerator.MoveNext();)
                    {
                        AppProtos.BodyItem item = enumerator.Current;
                        // Each body item is written as its own field 2 entry, prefixed by its byte
                        // length.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        WriteBodyItem(item, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
            }
            // Unknown fields from a previous read are appended last.
            ProtoBuf.ProtoWriter.AppendExtensionData(response, writer);
        }

        /// <summary>
        /// Reads into the given reply, or a new one on the first field, until ReadFieldHeader
        /// returns 0.
        /// </summary>
        private static AppProtos.GetBodyItemsInCategoryResponse ReadGetBodyItemsInCategoryResponse(AppProtos.GetBodyItemsInCategoryResponse response, ProtoBuf.ProtoReader reader)
        {
            AppProtos.GetBodyItemsInCategoryResponse.Status status = default(AppProtos.GetBodyItemsInCategoryResponse.Status);
            for(int field; 0 < (field = reader.ReadFieldHeader()); )
                switch(field)
                {
                    case 1:
                        if(response == null)
                        {
                            response = new AppProtos.GetBodyItemsInCategoryResponse();
                            ProtoBuf.ProtoReader.NoteObject(response, reader);
                        }
                        // Wire 1 is OK and 2 is FAIL; other numbers throw.
                        int value = reader.ReadInt32();
                        switch(value)
                        {
                            case 1:
                                status = AppProtos.GetBodyItemsInCategoryResponse.Status.UnableToCompleteOperation;
                                break;
                            case 2:
                                status = AppProtos.GetBodyItemsInCategoryResponse.Status.Success;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(AppProtos.GetBodyItemsInCategoryResponse.Status), value);
                                break;
                        }
                        response.status = status;
                        break;
                    case 2:
                        if(response == null)
                        {
                            response = new AppProtos.GetBodyItemsInCategoryResponse();
                            ProtoBuf.ProtoReader.NoteObject(response, reader);
                        }
                        List<AppProtos.BodyItem> items = response.items;
                        if(items == null)
                            items = new List<AppProtos.BodyItem>();
                        // The saved field number lets the loop read a run of body items that share
                        // header 0x12.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            // The sub-item token bounds ReadBodyItem to this item's bytes and
                            // restores the outer limit afterwards.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            AppProtos.BodyItem item = ReadBodyItem(null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            items.Add(item);
                        } while(reader.TryReadFieldHeader(fieldNumber));
                        break;
                    default:
                        if(response == null)
                        {
                            response = new AppProtos.GetBodyItemsInCategoryResponse();
                            ProtoBuf.ProtoReader.NoteObject(response, reader);
                        }
                        // Any field number other than 1 or 2 is kept as extension data.
                        reader.AppendExtensionData(response);
                        break;
                }
            // An empty message yields a new, registered reply.
            if(response == null)
            {
                response = new AppProtos.GetBodyItemsInCategoryResponse();
                ProtoBuf.ProtoReader.NoteObject(response, reader);
            }
            return response;
        }

        /// <summary>
        /// Writes field 1 whatever the status, with 1 for OK and 2 for FAIL.
        /// </summary>
        private static void WriteStatus(AppProtos.GetBodyItemsInCategoryResponse.Status status, ProtoBuf.ProtoWriter writer)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch(status)
            {
                case AppProtos.GetBodyItemsInCategoryResponse.Status.UnableToCompleteOperation:
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case AppProtos.GetBodyItemsInCategoryResponse.Status.Success:
                    ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, status);
                    break;
            }
        }

        /// <summary>
        /// Reads the varint after a header the caller has already read; unknown values throw.
        /// </summary>
        private static AppProtos.GetBodyItemsInCategoryResponse.Status ReadStatus(AppProtos.GetBodyItemsInCategoryResponse.Status status, ProtoBuf.ProtoReader reader)
        {
            AppProtos.GetBodyItemsInCategoryResponse.Status result = default(AppProtos.GetBodyItemsInCategoryResponse.Status);
            int value = reader.ReadInt32();
            switch(value)
            {
                case 1:
                    result = AppProtos.GetBodyItemsInCategoryResponse.Status.UnableToCompleteOperation;
                    break;
                case 2:
                    result = AppProtos.GetBodyItemsInCategoryResponse.Status.Success;
                    break;
                default:
                    reader.ThrowEnumException(typeof(AppProtos.GetBodyItemsInCategoryResponse.Status), value);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Writes payloadSecurity as field 1, status as field 2, each rank as field 3, then
        /// extension data; the field numbers are shifted by one compared with the other replies.
        /// </summary>
        private static void WriteGetFameLeaderboardResponse(AppProtos.GetFameLeaderboardResponse response, ProtoBuf.ProtoWriter writer)
        {
            // Only the exact type is written; a subclass throws.
            if(response.GetType() != typeof(AppProtos.GetFameLeaderboardResponse))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.GetFameLeaderboardResponse), response.GetType());
            // The security block is written first and only when it is set; its bytes are nested
            // behind a 0x0A header (field 1, length-delimited).
            AppProtos.PayloadSecurity security = response.payloadSecurity;
            // One token variable serves both the security sub-item and each rank, since every
            // sub-item is closed before the next one opens.
            ProtoBuf.SubItemToken token;
            if(security != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                token = ProtoBuf.ProtoWriter.StartSubItem(security, writer);
                WritePayloadSecurity(security, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            AppProtos.GetFameLeaderboardResponse.Status status = response.status;
            // OK is omitted; Success is written as 10 03 (field 2, varint, value 3).
            if(status != AppProtos.GetFameLeaderboardResponse.Status.ProtoResponseMappingError)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                switch(status)
                {
                    case AppProtos.GetFameLeaderboardResponse.Status.ProtoResponseMappingError:
                        ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                        break;
                    case AppProtos.GetFameLeaderboardResponse.Status.UserNotOnLaaderboards:
                        ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                        break;
                    case AppProtos.GetFameLeaderboardResponse.Status.Success:
                        ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                        break;
                    default:
                        ProtoBuf.ProtoWriter.ThrowEnumException(writer, status);
                        break;
                }
            }
            // Nothing is written for field 3 when ranks is null or empty.
            List<AppProtos.FameLeaderboardPosition> ranks = response.ranks;
            if(ranks != null)
            {
                List<AppProtos.FameLeaderboardPosition>.Enumerator enumerator = ranks.GetEnumerator();
                try
                {
                    for(; enumerator.MoveNext();)
                    {
                        AppProtos.FameLeaderboardPosition rank = enumerator.Current;
                        // Tag byte 0x1A (field 3, length-delimited) starts each rank.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                        token = ProtoBuf.ProtoWriter.StartSubItem(rank, writer);
                        WriteFameLeaderboardPosition(rank, writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
            }
            // Extension data is written after all three known fields.
            ProtoBuf.ProtoWriter.AppendExtensionData(response, writer);
        }

        /// <summary>
        /// Reads security, status and ranks in any order until the message ends; a null response is
        /// created on the first field.
        /// </summary>
        private static AppProtos.GetFameLeaderboardResponse ReadGetFameLeaderboardResponse(AppProtos.GetFameLeaderboardResponse response, ProtoBuf.ProtoReader reader)
        {
            AppProtos.GetFameLeaderboardResponse.Status status = default(AppProtos.GetFameLeaderboardResponse.Status);
            for(int field; 0 < (field = reader.ReadFieldHeader()); )
                switch(field)
                {
                    case 1:
                        if(response == null)
                        {
                            response = new AppProtos.GetFameLeaderboardResponse();
                            ProtoBuf.ProtoReader.NoteObject(response, reader);
                        }
                        AppProtos.PayloadSecurity existing = response.payloadSecurity;
                        ProtoBuf.SubItemToken securityToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The current payloadSecurity is handed to ReadPayloadSecurity, so when
                        // field 1 appears a second time its contents go into the instance already
                        // present, as protocol buffers merge a repeated nested message.
                        AppProtos.PayloadSecurity security = ReadPayloadSecurity(existing, reader);
                        ProtoBuf.ProtoReader.EndSubItem(securityToken, reader);
                        // The field is replaced only when the reader returns an instance, so a
                        // null result keeps the earlier value.
                        if(security != null)
                            response.payloadSecurity = security;
                        break;
                    case 2:
                        if(response == null)
                        {
                            response = new AppProtos.GetFameLeaderboardResponse();
                            ProtoBuf.ProtoReader.NoteObject(response, reader);
                        }
                        int value = reader.ReadInt32();
                        // Wire 1, 2 and 3 map to OK, FAIL and Success; a value such as
                        // 4 throws.
                        switch(value)
                        {
                            case 1:
                                status = AppProtos.GetFameLeaderboardResponse.Status.ProtoResponseMappingError;
                                break;
                            case 2:
                                status = AppProtos.GetFameLeaderboardResponse.Status.UserNotOnLaaderboards;
                                break;
                            case 3:
                                status = AppProtos.GetFameLeaderboardResponse.Status.Success;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(AppProtos.GetFameLeaderboardResponse.Status), value);
                                break;
                        }
                        response.status = status;
                        break;
                    case 3:
                        if(response == null)
                        {
                            response = new AppProtos.GetFameLeaderboardResponse();
                            ProtoBuf.ProtoReader.NoteObject(response, reader);
                        }
                        List<AppProtos.FameLeaderboardPosition> ranks = response.ranks;
                        if(ranks == null)
                            ranks = new List<AppProtos.FameLeaderboardPosition>();
                        // Consecutive field-3 headers are consumed in the loop, so a run of ranks
                        // is read in wire order.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            ProtoBuf.SubItemToken rankToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each rank is read as a new object within its own length limit.
                            AppProtos.FameLeaderboardPosition rank = ReadFameLeaderboardPosition(null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(rankToken, reader);
                            ranks.Add(rank);
                        } while(reader.TryReadFieldHeader(fieldNumber));
                        break;
                    default:
                        if(response == null)
                        {
                            response = new AppProtos.GetFameLeaderboardResponse();
                            ProtoBuf.ProtoReader.NoteObject(response, reader);
                        }
                        // Unknown field numbers, such as 4 or more, are kept as extension data for
                        // a later write.
                        reader.AppendExtensionData(response);
                        break;
                }
            // A message with no fields still returns a new reply.
            if(response == null)
            {
                response = new AppProtos.GetFameLeaderboardResponse();
                ProtoBuf.ProtoReader.NoteObject(response, reader);
            }
            return response;
        }

        /// <summary>
        /// Writes a header and the status as 1, 2 or 3, the same mapping the reply writer uses, but
        /// it writes OK as well.
        /// </summary>
        private static void WriteStatus(AppProtos.GetFameLeaderboardResponse.Status status, ProtoBuf.ProtoWriter writer)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch(status)
            {
                case AppProtos.GetFameLeaderboardResponse.Status.ProtoResponseMappingError:
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case AppProtos.GetFameLeaderboardResponse.Status.UserNotOnLaaderboards:
                    ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case AppProtos.GetFameLeaderboardResponse.Status.Success:
                    ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, status);
                    break;
            }
        }
    }
