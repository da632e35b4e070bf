/*
 * Converts app message objects to and from protobuf bytes with protobuf-net's low-level
 * ProtoReader and ProtoWriter. Each message type has a Write method that emits its non-default
 * fields in ascending field order, and a Read method that loops over field headers until the
 * current message or sub-item ends, creating the target object when it meets the first field.
 * Child messages are handled by calling the child's Read or Write between StartSubItem and
 * EndSubItem, so those three calls must stay together and in that order. Unknown fields are kept
 * as extension data on read and written back after the known fields.
 */
using System;
using ProtoBuf;

public sealed partial class MySerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Fills a SongTitleWord from the reader, merging into value when one is passed. Fields absent
    /// from the input keep what value already held, and a repeated scalar field ends with its last
    /// occurrence. When value is null, a new object is created on the first field. Callers that
    /// read a nested word must wrap this call in StartSubItem/EndSubItem so that the loop stops at
    /// the end of the sub-message.
    /// </summary>
    private static AppProtos.SongTitleWord ReadSongTitleWord(AppProtos.SongTitleWord value, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the stream or of the current length-limited
        // sub-item, which is the only way this loop ends; any positive number is a field number to
        // dispatch on.
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case (int)1: {
                    // The object is created lazily in every case, so a message whose first field
                    // is unknown still gets an instance to hold the extension data.
                    if((object)value == null) {
                        AppProtos.SongTitleWord tmp = new AppProtos.SongTitleWord();
                        // Registers the new instance with the reader before its fields are filled,
                        // as protobuf-net expects for every object it materialises.
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    // Field 1 is a varint; if it appears twice, the second value overwrites the
                    // first.
                    uint fieldValue = source.ReadUInt32();
                    value.id = fieldValue;
                    break;
                }
                case (int)2: {
                    if((object)value == null) {
                        AppProtos.SongTitleWord tmp = new AppProtos.SongTitleWord();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    string fieldValue = source.ReadString();
                    // A null result leaves the current word untouched rather than clearing it.
                    if((object)fieldValue != null) value.word = fieldValue;
                    break;
                }
                case (int)3: {
                    if((object)value == null) {
                        AppProtos.SongTitleWord tmp = new AppProtos.SongTitleWord();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    uint fieldValue = source.ReadUInt32();
                    value.titlePosition = fieldValue;
                    break;
                }
                // Any field number other than 1 to 3 falls here, including fields added to the
                // message later.
                default: {
                    if((object)value == null) {
                        AppProtos.SongTitleWord tmp = new AppProtos.SongTitleWord();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    // The unread field is copied into value's extension store, so
                    // WriteSongTitleWord can emit it again unchanged.
                    source.AppendExtensionData(value);
                    break;
                }
            } /* switch */
        } /* while */
        // An empty input, such as a zero-length sub-item, never reaches a case, so the instance is
        // created here; the method therefore never returns null.
        if((object)value == null) {
            AppProtos.SongTitleWord tmp = new AppProtos.SongTitleWord();
            ProtoBuf.ProtoReader.NoteObject(tmp, source);
            value = tmp;
        }
        return value;
    }

    /// <summary>
    /// Writes status as field 1 and the nested word as field 2, then any retained unknown fields.
    /// Callers that nest this message must surround the call with StartSubItem/EndSubItem.
    /// </summary>
    private static void WriteSongTitleWordServiceCallResponse(AppProtos.SongTitleWordServiceCallResponse message, ProtoBuf.ProtoWriter dest) {
        // Only the exact type is accepted; a derived instance is rejected before any bytes are
        // written, so the fields of a subclass are never silently dropped.
        if(message.GetType() != typeof(AppProtos.SongTitleWordServiceCallResponse)) ThrowUnexpectedSubtype(typeof(AppProtos.SongTitleWordServiceCallResponse), message.GetType());
        {
            AppProtos.SongTitleWordServiceCallResponse.Status tmp = message.status;
            // When status equals UnableToCompleteOperation, nothing is written for field 1, so a reader leaves status
            // at whatever its target object already held. Success is always written, as 0.
            if(tmp != AppProtos.SongTitleWordServiceCallResponse.Status.UnableToCompleteOperation) {
                // The header combines field and wire type as (field << 3) | type, so field 1 as a
                // varint is the single byte 0x08, followed here by 0x00 for Success.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                switch (tmp) {
                    case AppProtos.SongTitleWordServiceCallResponse.Status.Success: {
                        ProtoBuf.ProtoWriter.WriteInt32((Int32)0, dest);
                        break;
                    }
                    case AppProtos.SongTitleWordServiceCallResponse.Status.UnableToCompleteOperation: {
                        ProtoBuf.ProtoWriter.WriteInt32((Int32)1, dest);
                        break;
                    }
                    default: {
                        // A status value outside the named members has no wire number, so the
                        // writer throws instead of emitting an arbitrary integer.
                        ProtoBuf.ProtoWriter.ThrowEnumException(dest, tmp);
                        break;
                    }
                } /* switch */
            }
        }
        {
            AppProtos.SongTitleWord tmp = message.songTitleWord;
            if((object)tmp != null) {
                // Wire type String marks a length-delimited payload; for field 2 the header byte
                // is (2 << 3) | 2 = 0x12.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                // StartSubItem reserves room for the length prefix of the nested message;
                // EndSubItem fills it in once WriteSongTitleWord has written the body, so all
                // three calls must run as a unit.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
                WriteSongTitleWord(tmp, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        } /* tmp */
        // Extension data comes after the known fields, so unknown fields appear last in the output
        // whatever their numbers.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, dest);
    }

    /// <summary>
    /// Reads a response, mapping wire values for status and merging the nested word into any word
    /// value already holds. As in the other readers, fields absent from the input keep their prior
    /// values.
    /// </summary>
    private static AppProtos.SongTitleWordServiceCallResponse ReadSongTitleWordServiceCallResponse(AppProtos.SongTitleWordServiceCallResponse value, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case (int)1: {
                    if((object)value == null) {
                        AppProtos.SongTitleWordServiceCallResponse tmp = new AppProtos.SongTitleWordServiceCallResponse();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    // Wire 0 becomes Success and 1 becomes UnableToCompleteOperation, the reverse mapping of
                    // WriteSongTitleWordServiceCallResponse.
                    int enumValue = source.ReadInt32();
                    switch(enumValue) {
                        case (int)0: {
                            value.status = AppProtos.SongTitleWordServiceCallResponse.Status.Success;
                            break;
                        }
                        case (int)1: {
                            value.status = AppProtos.SongTitleWordServiceCallResponse.Status.UnableToCompleteOperation;
                            break;
                        }
                        default: {
                            // Any other integer, such as 2, makes the reader throw instead of
                            // storing an undefined enum value.
                            source.ThrowEnumException(typeof(AppProtos.SongTitleWordServiceCallResponse.Status), enumValue);
                            break;
                        }
                    }
                    break;
                }
                case (int)2: {
                    if((object)value == null) {
                        AppProtos.SongTitleWordServiceCallResponse tmp = new AppProtos.SongTitleWordServiceCallResponse();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    // The existing word is passed on to the child reader, so a second field 2 in
                    // the same message merges into the first word instead of replacing it.
                    AppProtos.SongTitleWord oldVal = value.songTitleWord;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes, which makes ReadSongTitleWord's loop stop at the end of the nested
                    // message; EndSubItem then restores the outer limit.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    AppProtos.SongTitleWord newVal = ReadSongTitleWord(oldVal, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    AppProtos.SongTitleWord fieldValue = newVal;
                    // ReadSongTitleWord never returns null, so this assignment always happens; the
                    // guard only protects against null.
                    if((object)fieldValue != null) value.songTitleWord = fieldValue;
                    break;
                }
                default: {
                    if((object)value == null) {
                        AppProtos.SongTitleWordServiceCallResponse tmp = new AppProtos.SongTitleWordServiceCallResponse();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    source.AppendExtensionData(value);
                    break;
                }
            } /* switch */
        } /* while */
        // A response with no fields still comes back as a new, non-null instance.
        if((object)value == null) {
            AppProtos.SongTitleWordServiceCallResponse tmp = new AppProtos.SongTitleWordServiceCallResponse();
            ProtoBuf.ProtoReader.NoteObject(tmp, source);
            value = tmp;
        }
        return value;
    }

    /// <summary>
    /// Writes a status as a complete field 1 with its own header, independent of any enclosing
    /// message. It uses the same wire numbers as the response writer, but it also writes UnableToCompleteOperation (as
    /// 1) instead of skipping it.
    /// </summary>
    private static void WriteStatus(AppProtos.SongTitleWordServiceCallResponse.Status value, ProtoBuf.ProtoWriter dest) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (value) {
            case AppProtos.SongTitleWordServiceCallResponse.Status.Success: {
                ProtoBuf.ProtoWriter.WriteInt32((Int32)0, dest);
                break;
            }
            case AppProtos.SongTitleWordServiceCallResponse.Status.UnableToCompleteOperation: {
                ProtoBuf.ProtoWriter.WriteInt32((Int32)1, dest);
                break;
            }
            default: {
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                break;
            }
        } /* switch */
    }

    /// <summary>
    /// Reads one status varint and returns the mapped value; the value parameter is never read, so
    /// there is nothing to merge.
    /// </summary>
    private static AppProtos.SongTitleWordServiceCallResponse.Status ReadStatus(AppProtos.SongTitleWordServiceCallResponse.Status value, ProtoBuf.ProtoReader source) {
        // The default is only what would be returned if the switch fell through without throwing;
        // both valid wire numbers overwrite it.
        AppProtos.SongTitleWordServiceCallResponse.Status newValue = default(AppProtos.SongTitleWordServiceCallResponse.Status);
        int enumValue = source.ReadInt32();
        switch(enumValue) {
            case (int)0: {
                newValue = AppProtos.SongTitleWordServiceCallResponse.Status.Success;
                break;
            }
            case (int)1: {
                newValue = AppProtos.SongTitleWordServiceCallResponse.Status.UnableToCompleteOperation;
                break;
            }
            default: {
                // An unknown wire number throws, so the break and the return after it are never
                // reached with newValue still at its default.
                source.ThrowEnumException(typeof(AppProtos.SongTitleWordServiceCallResponse.Status), enumValue);
                break;
            }
        } /* switch */
        return newValue;
    }

    /// <summary>
    /// Writes a Sound's id, name and nested asset as fields 1 to 3, skipping each one that holds
    /// its default value, followed by any retained unknown fields.
    /// </summary>
    private static void WriteSound(AppProtos.Sound message, ProtoBuf.ProtoWriter dest) {
        if(message.GetType() != typeof(AppProtos.Sound)) ThrowUnexpectedSubtype(typeof(AppProtos.Sound), message.GetType());
        {
            uint fieldValue = message.id;
            // Zero is the proto default and is not written. A reader therefore cannot tell an id
            // of 0 from a missing id and keeps whatever its target held; an id of 5 is written as
            // 0x08 0x05.
            if(fieldValue != default(uint)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(fieldValue, dest);
            }
        } /* fieldValue */
        {
            string fieldValue = message.name;
            // Both null and empty names are skipped, so an empty string does not survive a write
            // and read into a fresh object; it reads back as the type's initial value.
            if(((object)fieldValue != null) && (fieldValue != "")) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(fieldValue, dest);
            }
        } /* fieldValue */
        {
            AppProtos.Asset tmp = message.asset;
            if((object)tmp != null) {
                // The asset goes out as a length-delimited field 3, header byte 0x1A, with
                // WriteAsset producing its body between the sub-item calls.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
                WriteAsset(tmp, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        } /* tmp */
        // Unknown fields captured when this Sound was read are re-emitted here, after field 3.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, dest);
    }

    /// <summary>
    /// Reads a Sound, merging into value when given; a nested asset is merged into the existing one
    /// as well.
    /// </summary>
    private static AppProtos.Sound ReadSound(AppProtos.Sound value, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case (int)1: {
                    if((object)value == null) {
                        AppProtos.Sound tmp = new AppProtos.Sound();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    // A varint larger than uint can hold makes the reader fail rather than wrap.
                    uint fieldValue = source.ReadUInt32();
                    value.id = fieldValue;
                    break;
                }
                case (int)2: {
                    if((object)value == null) {
                        AppProtos.Sound tmp = new AppProtos.Sound();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    string fieldValue = source.ReadString();
                    if((object)fieldValue != null) value.name = fieldValue;
                    break;
                }
                case (int)3: {
                    if((object)value == null) {
                        AppProtos.Sound tmp = new AppProtos.Sound();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    // Passing the old asset lets repeated field 3 entries combine into one object,
                    // following protobuf's merge rule for singular messages.
                    AppProtos.Asset oldVal = value.asset;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    AppProtos.Asset newVal = ReadAsset(oldVal, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    AppProtos.Asset fieldValue = newVal;
                    // ReadAsset's result replaces the field only when it is non-null.
                    if((object)fieldValue != null) value.asset = fieldValue;
                    break;
                }
                default: {
                    if((object)value == null) {
                        AppProtos.Sound tmp = new AppProtos.Sound();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    // Unknown fields on a Sound are stored with the object so that WriteSound can
                    // send them again.
                    source.AppendExtensionData(value);
                    break;
                }
            } /* switch */
        } /* while */
        // An empty Sound sub-item still yields an instance, so a parent's asset or sound field is
        // never set to null by this path.
        if((object)value == null) {
            AppProtos.Sound tmp = new AppProtos.Sound();
            ProtoBuf.ProtoReader.NoteObject(tmp, source);
            value = tmp;
        }
        return value;
    }

    /// <summary>
    /// Writes a StringChange's id as a varint and its name and value strings as length-delimited
    /// fields 2 and 3, skipping zero, null and empty values.
    /// </summary>
    private static void WriteStringChange(AppProtos.StringChange message, ProtoBuf.ProtoWriter dest) {
        if(message.GetType() != typeof(AppProtos.StringChange)) ThrowUnexpectedSubtype(typeof(AppProtos.StringChange), message.GetType());
        {
            uint fieldValue = message.id;
            if(fieldValue != default(uint)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(fieldValue, dest);
            }
        } /* fieldValue */
        {
            string fieldValue = message.name;
            // A name of "" is treated the same as a missing name and produces no bytes.
            if(((object)fieldValue != null) && (fieldValue != "")) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(fieldValue, dest);
            }
        } /* fieldValue */
        {
            // The field named value is written under number 3, header byte 0x1A.
            string fieldValue = message.value;
            if(((object)fieldValue != null) && (fieldValue != "")) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(fieldValue, dest);
            }
        } /* fieldValue */
        // Any fields read earlier but not known to this code are appended after field 3.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, dest);
    }

    /// <summary>
    /// Reads a StringChange field by field; later occurrences of the same field overwrite earlier
    /// ones, and absent fields leave value's prior contents.
    /// </summary>
    private static AppProtos.StringChange ReadStringChange(AppProtos.StringChange value, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case (int)1: {
                    if((object)value == null) {
                        AppProtos.StringChange tmp = new AppProtos.StringChange();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    uint fieldValue = source.ReadUInt32();
                    value.id = fieldValue;
                    break;
                }
                case (int)2: {
                    if((object)value == null) {
                        AppProtos.StringChange tmp = new AppProtos.StringChange();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    string fieldValue = source.ReadString();
                    if((object)fieldValue != null) value.name = fieldValue;
                    break;
                }
                case (int)3: {
                    if((object)value == null) {
                        AppProtos.StringChange tmp = new AppProtos.StringChange();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    string fieldValue = source.ReadString();
                    // Assigns the decoded text to the member named value on the object, which is
                    // distinct from the method's value parameter.
                    if((object)fieldValue != null) value.value = fieldValue;
                    break;
                }
                default: {
                    if((object)value == null) {
                        AppProtos.StringChange tmp = new AppProtos.StringChange();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    // Unknown field numbers, such as 4, are kept on the object instead of being
                    // skipped.
                    source.AppendExtensionData(value);
                    break;
                }
            } /* switch */
        } /* while */
        // Reading zero bytes still returns a fresh StringChange with no fields set.
        if((object)value == null) {
            AppProtos.StringChange tmp = new AppProtos.StringChange();
            ProtoBuf.ProtoReader.NoteObject(tmp, source);
            value = tmp;
        }
        return value;
    }

    /// <summary>
    /// Writes the three string members as fields 1 to 3 in that order. If all three are null or
    /// empty and no extension data was kept, the message body is empty and a parent writes only a
    /// zero length.
    /// </summary>
    private static void WriteSupportedLanguage(AppProtos.SupportedLanguage message, ProtoBuf.ProtoWriter dest) {
        if(message.GetType() != typeof(AppProtos.SupportedLanguage)) ThrowUnexpectedSubtype(typeof(AppProtos.SupportedLanguage), message.GetType());
        {
            string fieldValue = message.abbrieviation;
            // The member name abbrieviation is used as it stands; the wire only carries field
            // number 1.
            if(((object)fieldValue != null) && (fieldValue != "")) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(fieldValue, dest);
            }
        } /* fieldValue */
        {
            string fieldValue = message.internalName;
            if(((object)fieldValue != null) && (fieldValue != "")) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(fieldValue, dest);
            }
        } /* fieldValue */
        {
            string fieldValue = message.locKey;
            if(((object)fieldValue != null) && (fieldValue != "")) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(fieldValue, dest);
            }
        } /* fieldValue */
        // Retained unknown fields follow the three strings.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, dest);
    }

    /// <summary>
    /// Reads a SupportedLanguage, assigning each string field from the wire. Since all three are
    /// strings, every field arrives as a length-delimited payload.
    /// </summary>
    private static AppProtos.SupportedLanguage ReadSupportedLanguage(AppProtos.SupportedLanguage value, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case (int)1: {
                    if((object)value == null) {
                        AppProtos.SupportedLanguage tmp = new AppProtos.SupportedLanguage();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    string fieldValue = source.ReadString();
                    // A null read result leaves the prior abbrieviation in place.
                    if((object)fieldValue != null) value.abbrieviation = fieldValue;
                    break;
                }
                case (int)2: {
                    if((object)value == null) {
                        AppProtos.SupportedLanguage tmp = new AppProtos.SupportedLanguage();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    string fieldValue = source.ReadString();
                    if((object)fieldValue != null) value.internalName = fieldValue;
                    break;
                }
                case (int)3: {
                    if((object)value == null) {
                        AppProtos.SupportedLanguage tmp = new AppProtos.SupportedLanguage();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    string fieldValue = source.ReadString();
                    if((object)fieldValue != null) value.locKey = fieldValue;
                    break;
                }
                default: {
                    if((object)value == null) {
                        AppProtos.SupportedLanguage tmp = new AppProtos.SupportedLanguage();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    // An unrecognised field is stored as extension data so that a later write can
                    // send it again.
                    source.AppendExtensionData(value);
                    break;
                }
            } /* switch */
        } /* while */
        // Without any field the loop body never runs, so the instance is created here.
        if((object)value == null) {
            AppProtos.SupportedLanguage tmp = new AppProtos.SupportedLanguage();
            ProtoBuf.ProtoReader.NoteObject(tmp, source);
            value = tmp;
        }
        return value;
    }

    /// <summary>
    /// Writes a Task's sixteen fields in ascending number order. Scalars and strings are skipped at
    /// their defaults, each list element becomes its own length-delimited entry, and the nested
    /// outcome is written only when non-null. Retained unknown fields go last.
    /// </summary>
    private static void WriteTask(AppProtos.Task message, ProtoBuf.ProtoWriter dest) {
        if(message.GetType() != typeof(AppProtos.Task)) ThrowUnexpectedSubtype(typeof(AppProtos.Task), message.GetType());
        {
            uint fieldValue = message.id;
            if(fieldValue != default(uint)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(fieldValue, dest);
            }
        } /* fieldValue */
        {
            string fieldValue = message.uniqueId;
            if(((object)fieldValue != null) && (fieldValue != "")) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(fieldValue, dest);
            }
        } /* fieldValue */
        {
            string fieldValue = message.sceneName;
            if(((object)fieldValue != null) && (fieldValue != "")) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(fieldValue, dest);
            }
        } /* fieldValue */
        {
            // A null list writes nothing, and an empty list also writes nothing, so the reader
            // cannot tell the two apart.
            System.Collections.Generic.List<AppProtos.TaskCategory> fieldValue = message.categories;
            if((object)fieldValue != null) {
                // Each category is written with its own field 4 header and length prefix rather
                // than packed together; three categories produce three separate 0x22-headed
                // entries.
                foreach(AppProtos.TaskCategory item in fieldValue) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    WriteTaskCategory(item, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        } /* fieldValue */
        {
            string fieldValue = message.previousTaskId;
            if(((object)fieldValue != null) && (fieldValue != "")) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(fieldValue, dest);
            }
        } /* fieldValue */
        {
            string fieldValue = message.text;
            if(((object)fieldValue != null) && (fieldValue != "")) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(fieldValue, dest);
            }
        } /* fieldValue */
        {
            // A cooldown of zero is omitted like every other zero uint.
            uint fieldValue = message.cooldown;
            if(fieldValue != default(uint)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(fieldValue, dest);
            }
        } /* fieldValue */
        {
            System.Collections.Generic.List<AppProtos.VarRequirements> fieldValue = message.varReqs;
            if((object)fieldValue != null) {
                foreach(AppProtos.VarRequirements item in fieldValue) {
                    // Requirements go out as repeated field 8, each entry delimited by its own
                    // sub-item calls around WriteVarRequirements.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    WriteVarRequirements(item, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        } /* fieldValue */
        {
            // First-time costs and per-click costs share WriteCost and differ on the wire only by
            // their field number, 9 or 11.
            System.Collections.Generic.List<AppProtos.Cost> fieldValue = message.firstTimeCosts;
            if((object)fieldValue != null) {
                foreach(AppProtos.Cost item in fieldValue) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    WriteCost(item, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        } /* fieldValue */
        {
            AppProtos.Outcome tmp = message.outcome;
            if((object)tmp != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tmp, dest);
                // The outcome body is written between the sub-item calls; field 10's header byte
                // is (10 << 3) | 2 = 0x52.
                WriteOutcome(tmp, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        } /* tmp */
        {
            System.Collections.Generic.List<AppProtos.Cost> fieldValue = message.perClickCosts;
            if((object)fieldValue != null) {
                foreach(AppProtos.Cost item in fieldValue) {
                    // Per-click costs use field 11 and are written after the outcome, keeping the
                    // overall field order ascending.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    WriteCost(item, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        } /* fieldValue */
        {
            uint fieldValue = message.clicks;
            if(fieldValue != default(uint)) {
                // Field 12 as a varint has the header (12 << 3) | 0 = 96, which still fits in a
                // single byte.
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(fieldValue, dest);
            }
        } /* fieldValue */
        {
            string fieldValue = message.addType;
            if(((object)fieldValue != null) && (fieldValue != "")) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(fieldValue, dest);
            }
        } /* fieldValue */
        {
            // addParam and addParam2 are independent fields 14 and 15; either can be present
            // without the other.
            string fieldValue = message.addParam;
            if(((object)fieldValue != null) && (fieldValue != "")) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(fieldValue, dest);
            }
        } /* fieldValue */
        {
            string fieldValue = message.addParam2;
            if(((object)fieldValue != null) && (fieldValue != "")) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(fieldValue, dest);
            }
        } /* fieldValue */
        {
            // skillId is signed, so a negative value is written as a plain varint sign-extended to
            // 64 bits and takes ten bytes; -1 becomes nine 0xFF bytes followed by 0x01.
            System.Int32 fieldValue = message.skillId;
            if(fieldValue != default(System.Int32)) {
                // Field 16's header (16 << 3) | 0 = 128 no longer fits in seven bits and is
                // written as the two bytes 0x80 0x01.
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(fieldValue, dest);
            }
        } /* fieldValue */
        // Extension data follows field 16, the highest known field.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, dest);
    }

    /// <summary>
    /// Reads a Task, merging into value when given. Scalars and strings take their last value, the
    /// nested outcome merges into the existing one, and each list case reads every consecutive
    /// entry with the same field number before returning to the main loop.
    /// </summary>
    private static AppProtos.Task ReadTask(AppProtos.Task value, ProtoBuf.ProtoReader source) {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch(fieldNumber) {
                case (int)1: {
                    if((object)value == null) {
                        AppProtos.Task tmp = new AppProtos.Task();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    uint fieldValue = source.ReadUInt32();
                    value.id = fieldValue;
                    break;
                }
                case (int)2: {
                    if((object)value == null) {
                        AppProtos.Task tmp = new AppProtos.Task();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    string fieldValue = source.ReadString();
                    if((object)fieldValue != null) value.uniqueId = fieldValue;
                    break;
                }
                case (int)3: {
                    if((object)value == null) {
                        AppProtos.Task tmp = new AppProtos.Task();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    string fieldValue = source.ReadString();
                    if((object)fieldValue != null) value.sceneName = fieldValue;
                    break;
                }
                case (int)4: {
                    if((object)value == null) {
                        AppProtos.Task tmp = new AppProtos.Task();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    // Starts from the list already on the object, if any, and otherwise from a new
                    // one, before reading the entries.
                    System.Collections.Generic.List<AppProtos.TaskCategory> tmp0 = value.categories;
                    if(tmp0 == null) {
                        tmp0 = new System.Collections.Generic.List<AppProtos.TaskCategory>();
                    }
                    // Remembers the field number of the entry just matched so that the loop below
                    // can look for the same field directly.
                    int fieldNumber0 = source.FieldNumber;
                    do {
                        System.Collections.Generic.List<AppProtos.TaskCategory> item = tmp0;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each category is read into a new object, since null is passed, so list
                        // entries are never merged together, unlike the singular outcome field.
                        AppProtos.TaskCategory newItem = ReadTaskCategory(null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        item.Add(newItem);
                    } while(source.TryReadFieldHeader(fieldNumber0));
                    break;
                }
                case (int)5: {
                    if((object)value == null) {
                        AppProtos.Task tmp = new AppProtos.Task();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    string fieldValue = source.ReadString();
                    if((object)fieldValue != null) value.previousTaskId = fieldValue;
                    break;
                }
                case (int)6: {
                    if((object)value == null) {
                        AppProtos.Task tmp = new AppProtos.Task();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    string fieldValue = source.ReadString();
                    if((object)fieldValue != null) value.text = fieldValue;
                    break;
                }
                case (int)7: {
                    if((object)value == null) {
                        AppProtos.Task tmp = new AppProtos.Task();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    uint fieldValue = source.ReadUInt32();
                    // A cooldown missing from the input keeps the value already on the object.
                    value.cooldown = fieldValue;
                    break;
                }
                case (int)8: {
                    if((object)value == null) {
                        AppProtos.Task tmp = new AppProtos.Task();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    System.Collections.Generic.List<AppProtos.VarRequirements> tmp0 = value.varReqs;
                    if(tmp0 == null) {
                        tmp0 = new System.Collections.Generic.List<AppProtos.VarRequirements>();
                    }
                    int fieldNumber0 = source.FieldNumber;
                    do {
                        System.Collections.Generic.List<AppProtos.VarRequirements> item = tmp0;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each requirement entry is a separate sub-message read into a new object
                        // before it is added to tmp0.
                        AppProtos.VarRequirements newItem = ReadVarRequirements(null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        item.Add(newItem);
                    } while(source.TryReadFieldHeader(fieldNumber0));
                    break;
                }
                case (int)9: {
                    if((object)value == null) {
                        AppProtos.Task tmp = new AppProtos.Task();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    // Field 9 fills the firstTimeCosts list using the same loop as categories.
                    System.Collections.Generic.List<AppProtos.Cost> tmp0 = value.firstTimeCosts;
                    if(tmp0 == null) {
                        tmp0 = new System.Collections.Generic.List<AppProtos.Cost>();
                    }
                    int fieldNumber0 = source.FieldNumber;
                    do {
                        System.Collections.Generic.List<AppProtos.Cost> item = tmp0;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        AppProtos.Cost newItem = ReadCost(null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        item.Add(newItem);
                    } while(source.TryReadFieldHeader(fieldNumber0));
                    break;
                }
                case (int)10: {
                    if((object)value == null) {
                        AppProtos.Task tmp = new AppProtos.Task();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    // The existing outcome is passed to ReadOutcome so that several field 10
                    // entries merge into one object.
                    AppProtos.Outcome oldVal = value.outcome;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    AppProtos.Outcome newVal = ReadOutcome(oldVal, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    AppProtos.Outcome fieldValue = newVal;
                    if((object)fieldValue != null) value.outcome = fieldValue;
                    break;
                }
                case (int)11: {
                    if((object)value == null) {
                        AppProtos.Task tmp = new AppProtos.Task();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    // Field 11 fills perClickCosts; because the field number differs from 9,
                    // first-time and per-click costs never mix even though both use ReadCost.
                    System.Collections.Generic.List<AppProtos.Cost> tmp0 = value.perClickCosts;
                    if(tmp0 == null) {
                        tmp0 = new System.Collections.Generic.List<AppProtos.Cost>();
                    }
                    int fieldNumber0 = source.FieldNumber;
                    do {
                        System.Collections.Generic.List<AppProtos.Cost> item = tmp0;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        AppProtos.Cost newItem = ReadCost(null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        item.Add(newItem);
                    } while(source.TryReadFieldHeader(fieldNumber0));
                    break;
                }
                case (int)12: {
                    if((object)value == null) {
                        AppProtos.Task tmp = new AppProtos.Task();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    // Clicks is read as an unsigned varint, matching the writer's WriteUInt32.
                    uint fieldValue = source.ReadUInt32();
                    value.clicks = fieldValue;
                    break;
                }
                case (int)13: {
                    if((object)value == null) {
                        AppProtos.Task tmp = new AppProtos.Task();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    string fieldValue = source.ReadString();
                    if((object)fieldValue != null) value.addType = fieldValue;
                    break;
                }
                case (int)14: {
                    if((object)value == null) {
                        AppProtos.Task tmp = new AppProtos.Task();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    string fieldValue = source.ReadString();
                    if((object)fieldValue != null) value.addParam = fieldValue;
                    break;
                }
                case (int)15: {
                    if((object)value == null) {
                        AppProtos.Task tmp = new AppProtos.Task();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    string fieldValue = source.ReadString();
                    if((object)fieldValue != null) value.addParam2 = fieldValue;
                    break;
                }
                case (int)16: {
                    if((object)value == null) {
                        AppProtos.Task tmp = new AppProtos.Task();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    // ReadInt32 mirrors the writer's sign extension, so the ten-byte form of -1
                    // reads back as -1.
                    System.Int32 fieldValue = source.ReadInt32();
                    value.skillId = fieldValue;
                    break;
                }
                default: {
                    if((object)value == null) {
                        AppProtos.Task tmp = new AppProtos.Task();
                        ProtoBuf.ProtoReader.NoteObject(tmp, source);
                        value = tmp;
                    }
                    // Fields above 16, or any number the switch does not list, are kept on the
                    // Task as extension data.
                    source.AppendExtensionData(value);
                    break;
                }
            } /* switch */
        } /* while */
        // An empty Task input yields a new Task with its initial member values.
        if((object)value == null) {
            AppProtos.Task tmp = new AppProtos.Task();
            ProtoBuf.ProtoReader.NoteObject(tmp, source);
            value = tmp;
        }
        return value;
    }

    /// <summary>
    /// Writes a TaskCategory's id as field 1 and its categoryName as field 2, skipping zero and
    /// null or empty values, then appends retained unknown fields. WriteTask calls it for each
    /// element of its category list.
    /// </summary>
    private static void WriteTaskCategory(AppProtos.TaskCategory message, ProtoBuf.ProtoWriter dest) {
        // Derived category types are rejected before anything is written for this entry.
        if(message.GetType() != typeof(AppProtos.TaskCategory)) ThrowUnexpectedSubtype(typeof(AppProtos.TaskCategory), message.GetType());
        {
            uint fieldValue = message.id;
            // A category id of 0 produces no bytes, so a reader leaves that category's id at its
            // initial value.
            if(fieldValue != default(uint)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(fieldValue, dest);
            }
        } /* fieldValue */
        {
            string fieldValue = message.categoryName;
            // Null and empty names are both omitted, and read back alike.
            if(((object)fieldValue != null) && (fieldValue != "")) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(fieldValue, dest);
            }
        } /* fieldValue */
        // Unknown fields that were kept from an earlier read of this category are written after
        // field 2.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, dest);
    }
}
