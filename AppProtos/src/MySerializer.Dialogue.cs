public sealed partial class MySerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes every known Dialogue field as a tagged protobuf entry in ascending field-number
    /// order, 1 through 17, and omits any field that holds its default. Preserved unknown fields
    /// are appended last. Requirement and node lists are handed to WriteVarRequirements and
    /// WriteDialogueNode, each inside its own length-delimited sub-item.
    /// </summary>
    static void WriteDialogue(AppProtos.Dialogue obj, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact Dialogue type is accepted, and a derived instance throws instead of being
        // written. Only the fields declared on Dialogue would be emitted, and ReadDialogue always
        // builds a plain Dialogue.
        if (((object)obj).GetType() != typeof(AppProtos.Dialogue)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.Dialogue), ((object)obj).GetType());
        // Zero counts as the default, so an id of 0 produces no bytes at all. Any other value is
        // written as field 1 with a varint: id 300 becomes tag byte 0x08 followed by 0xAC 0x02.
        switch (obj.id)
        {
            case 0u:
                break;
            default:
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(obj.id, dest);
                break;
        }
        // Null and the empty string are both skipped, so a round trip cannot tell them apart. The
        // reader leaves name as the target object already had it.
        switch (obj.name)
        {
            case null: break;
            case "": break;
            default:
                // Strings use the length-delimited wire type. Field 2 gives tag byte 0x12, then
                // the UTF-8 byte length, then the bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(obj.name, dest);
                break;
        }
        switch (obj.location)
        {
            case null: break;
            case "": break;
            default:
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(obj.location, dest);
                break;
        }
        switch (obj.entity)
        {
            case null: break;
            case "": break;
            default:
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(obj.entity, dest);
                break;
        }
        switch (obj.priority)
        {
            case 0:
                break;
            default:
                // priority is signed and goes through WriteInt32, which under protobuf int32 rules
                // encodes a negative number as a full ten-byte varint. So -1 costs ten bytes while
                // 1 costs one.
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(obj.priority, dest);
                break;
        }
        switch (obj.anchor)
        {
            case null: break;
            case "": break;
            default:
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(obj.anchor, dest);
                break;
        }
        // The skip compares against none, not against the numeric zero of the C# enum. none is
        // therefore the value treated as the default for field 7.
        switch (obj.style)
        {
            case AppProtos.Dialogue.StyleEnum.none:
                break;
            default:
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
                // This switch turns enum members into explicit wire numbers instead of using their
                // C# underlying values: none is 1 and exclamation is 2. ReadDialogue's case 7 and
                // ReadStyleEnum must keep the same pairs, or stored data decodes to the wrong
                // member.
                switch (obj.style)
                {
                    case AppProtos.Dialogue.StyleEnum.none:
                        ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                        break;
                    case AppProtos.Dialogue.StyleEnum.exclamation:
                        ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                        break;
                    default:
                        // Any value outside the listed members, such as an integer cast to the
                        // enum, makes protobuf-net throw. The header for field 7 is already in the
                        // output by then.
                        ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj.style);
                        break;
                }
                break;
        }
        // Booleans follow the same rule: false is omitted and true is written as field 8 with
        // varint 1.
        switch (obj.autoOpen)
        {
            case false:
                break;
            default:
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(obj.autoOpen, dest);
                break;
        }
        switch (obj.feed)
        {
            case false:
                break;
            default:
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(obj.feed, dest);
                break;
        }
        switch (obj.call)
        {
            case false:
                break;
            default:
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(obj.call, dest);
                break;
        }
        switch (obj.filename)
        {
            case null: break;
            case "": break;
            default:
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(obj.filename, dest);
                break;
        }
        // A null list and an empty list both write nothing, so the reader sees them the same way.
        if (obj.varReqs != null)
        {
            System.Collections.Generic.List<AppProtos.VarRequirements> list = obj.varReqs;
            System.Collections.Generic.List<AppProtos.VarRequirements> list0 = list;
            foreach (AppProtos.VarRequirements item in list0)
            {
                // The header is written once per element, the standard unpacked repeated encoding.
                // Three requirements therefore produce three separate field 12 entries.
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
                // StartSubItem opens a length-prefixed nested message, and EndSubItem closes it
                // and fills in the length once WriteVarRequirements has finished. The two calls
                // must stay paired around the nested write.
                var tok = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                WriteVarRequirements(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
            }
        }
        if (obj.rootDialogueNodes != null)
        {
            System.Collections.Generic.List<AppProtos.DialogueNode> list = obj.rootDialogueNodes;
            System.Collections.Generic.List<AppProtos.DialogueNode> list0 = list;
            foreach (AppProtos.DialogueNode item in list0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, dest);
                var tok = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                WriteDialogueNode(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
            }
        }
        // Field 14 is skipped for Standard. RandomNpc is sent as 2 and RandomQuestGiver as 3, the same numbers
        // ReadDialogue and ReadType expect.
        switch (obj.type)
        {
            case AppProtos.Dialogue.Type.Standard:
                break;
            default:
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
                switch (obj.type)
                {
                    case AppProtos.Dialogue.Type.Standard:
                        ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                        break;
                    case AppProtos.Dialogue.Type.RandomNpc:
                        ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                        break;
                    case AppProtos.Dialogue.Type.RandomQuestGiver:
                        ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                        break;
                    default:
                        ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj.type);
                        break;
                }
                break;
        }
        switch (obj.npcId)
        {
            case 0u:
                break;
            default:
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(obj.npcId, dest);
                break;
        }
        // personality maps its seven members to wire values 1 through 7 in the order listed. The
        // first member is the default that is skipped for field 16.
        switch (obj.personality)
        {
            case AppProtos.PersonalityEnum.none:
                break;
            default:
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, dest);
                switch (obj.personality)
                {
                    case AppProtos.PersonalityEnum.none:
                        ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                        break;
                    case AppProtos.PersonalityEnum.adventurous:
                        ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                        break;
                    case AppProtos.PersonalityEnum.nerdy:
                        ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                        break;
                    case AppProtos.PersonalityEnum.confident:
                        ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                        break;
                    case AppProtos.PersonalityEnum.hopeless_romantic:
                        ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                        break;
                    case AppProtos.PersonalityEnum.rebel:
                        ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                        break;
                    case AppProtos.PersonalityEnum.hipster:
                        ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                        break;
                    default:
                        ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj.personality);
                        break;
                }
                break;
        }
        // randomType uses field 17 with wire values 1 to 9, and na is the default that is
        // omitted. For example, reject_platinum is written as the field 17 header followed by
        // varint 8.
        switch (obj.randomType)
        {
            case AppProtos.Dialogue.RandomTypeEnum.na:
                break;
            default:
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, dest);
                switch (obj.randomType)
                {
                    case AppProtos.Dialogue.RandomTypeEnum.na:
                        ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                        break;
                    case AppProtos.Dialogue.RandomTypeEnum.contact:
                        ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                        break;
                    case AppProtos.Dialogue.RandomTypeEnum.accept:
                        ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                        break;
                    case AppProtos.Dialogue.RandomTypeEnum.reject:
                        ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                        break;
                    case AppProtos.Dialogue.RandomTypeEnum.reject_bronze:
                        ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                        break;
                    case AppProtos.Dialogue.RandomTypeEnum.reject_silver:
                        ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                        break;
                    case AppProtos.Dialogue.RandomTypeEnum.reject_gold:
                        ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                        break;
                    case AppProtos.Dialogue.RandomTypeEnum.reject_platinum:
                        ProtoBuf.ProtoWriter.WriteInt32(8, dest);
                        break;
                    case AppProtos.Dialogue.RandomTypeEnum.reject_diamond:
                        ProtoBuf.ProtoWriter.WriteInt32(9, dest);
                        break;
                    default:
                        ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj.randomType);
                        break;
                }
                break;
        }
        // Unknown fields that ReadDialogue stored in the object's extension data are written back
        // last, after all known fields. Data carrying field numbers this code does not recognise
        // therefore survives a read-then-write cycle.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads fields until the reader reports no more headers, accepting them in any order and any
    /// number of times. A later occurrence of a scalar field overwrites an earlier one, and list
    /// entries are appended. obj may be an existing instance to merge into, or null, in which case
    /// a Dialogue is created when the first field arrives.
    /// </summary>
    static AppProtos.Dialogue ReadDialogue(AppProtos.Dialogue obj, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message, which ends the loop. Inside
        // a nested read that end is the sub-item's length, not the end of the whole stream.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // Every case repeats this lazy creation so the instance exists before its
                    // property is set, whichever field happens to come first.
                    if ((object)obj == null)
                    {
                        var newobj = new AppProtos.Dialogue();
                        // NoteObject registers the new instance with the reader as soon as it
                        // exists, before any of its fields are filled in.
                        ProtoBuf.ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    {
                        // The value is assigned as read, so a stream that carries id 0 explicitly
                        // still sets the property to 0.
                        uint id = source.ReadUInt32();
                        obj.id = id;
                    }
                    break;
                case 2:
                    if ((object)obj == null)
                    {
                        var newobj = new AppProtos.Dialogue();
                        ProtoBuf.ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    {
                        string s = source.ReadString();
                        // Only a non-null string overwrites the property; otherwise the existing
                        // value is kept.
                        if (s != null) obj.name = s;
                    }
                    break;
                case 3:
                    if ((object)obj == null)
                    {
                        var newobj = new AppProtos.Dialogue();
                        ProtoBuf.ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    {
                        string s = source.ReadString();
                        if (s != null) obj.location = s;
                    }
                    break;
                case 4:
                    if ((object)obj == null)
                    {
                        var newobj = new AppProtos.Dialogue();
                        ProtoBuf.ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    {
                        string s = source.ReadString();
                        if (s != null) obj.entity = s;
                    }
                    break;
                case 5:
                    if ((object)obj == null)
                    {
                        var newobj = new AppProtos.Dialogue();
                        ProtoBuf.ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    {
                        int i0 = source.ReadInt32();
                        obj.priority = i0;
                    }
                    break;
                case 6:
                    if ((object)obj == null)
                    {
                        var newobj = new AppProtos.Dialogue();
                        ProtoBuf.ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    {
                        string s = source.ReadString();
                        if (s != null) obj.anchor = s;
                    }
                    break;
                case 7:
                    if ((object)obj == null)
                    {
                        var newobj = new AppProtos.Dialogue();
                        ProtoBuf.ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    {
                        int x = source.ReadInt32();
                        // x0 starts at the enum's default only so it is definitely assigned. The
                        // default branch throws, so an unknown wire number such as 5 never reaches
                        // the assignment to style.
                        AppProtos.Dialogue.StyleEnum x0 = default(AppProtos.Dialogue.StyleEnum);
                        switch (x)
                        {
                            case 1:
                                x0 = AppProtos.Dialogue.StyleEnum.none;
                                break;
                            case 2:
                                x0 = AppProtos.Dialogue.StyleEnum.exclamation;
                                break;
                            default:
                                source.ThrowEnumException(typeof(AppProtos.Dialogue.StyleEnum), x);
                                break;
                        }
                        obj.style = x0;
                    }
                    break;
                case 8:
                    if ((object)obj == null)
                    {
                        var newobj = new AppProtos.Dialogue();
                        ProtoBuf.ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    {
                        bool b = source.ReadBoolean();
                        obj.autoOpen = b;
                    }
                    break;
                case 9:
                    if ((object)obj == null)
                    {
                        var newobj = new AppProtos.Dialogue();
                        ProtoBuf.ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    {
                        bool b = source.ReadBoolean();
                        obj.feed = b;
                    }
                    break;
                case 10:
                    if ((object)obj == null)
                    {
                        var newobj = new AppProtos.Dialogue();
                        ProtoBuf.ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    {
                        bool b = source.ReadBoolean();
                        obj.call = b;
                    }
                    break;
                case 11:
                    if ((object)obj == null)
                    {
                        var newobj = new AppProtos.Dialogue();
                        ProtoBuf.ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    {
                        string s = source.ReadString();
                        if (s != null) obj.filename = s;
                    }
                    break;
                case 12:
                    if ((object)obj == null)
                    {
                        var newobj = new AppProtos.Dialogue();
                        ProtoBuf.ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    {
                        System.Collections.Generic.List<AppProtos.VarRequirements> list = obj.varReqs;
                        if (list == null)
                        {
                            list = new System.Collections.Generic.List<AppProtos.VarRequirements>();
                        }
                        // FieldNumber is captured so that TryReadFieldHeader only keeps looping
                        // while the next entry is another field 12. Any other field number is left
                        // for the outer while loop, and field 12 entries that arrive later, after
                        // other fields, come back through this case.
                        int field = source.FieldNumber;
                        do
                        {
                            System.Collections.Generic.List<AppProtos.VarRequirements> obj0 = list;
                            // The reader's StartSubItem reads the length prefix and limits
                            // ReadVarRequirements to that many bytes. EndSubItem checks the nested
                            // message was fully consumed and restores the outer limit.
                            var tok = ProtoBuf.ProtoReader.StartSubItem(source);
                            AppProtos.VarRequirements subValue = ReadVarRequirements(null, source);
                            ProtoBuf.ProtoReader.EndSubItem(tok, source);
                            // Entries are appended in stream order, so the list order matches the
                            // order WriteDialogue iterated them in.
                            obj0.Add(subValue);
                        } while (source.TryReadFieldHeader(field));
                    }
                    break;
                case 13:
                    if ((object)obj == null)
                    {
                        var newobj = new AppProtos.Dialogue();
                        ProtoBuf.ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    {
                        System.Collections.Generic.List<AppProtos.DialogueNode> list = obj.rootDialogueNodes;
                        if (list == null)
                        {
                            list = new System.Collections.Generic.List<AppProtos.DialogueNode>();
                        }
                        int field = source.FieldNumber;
                        do
                        {
                            System.Collections.Generic.List<AppProtos.DialogueNode> obj0 = list;
                            var tok = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Root nodes are read the same way as the requirements in case 12:
                            // each is bounded by its own sub-item and appended in order.
                            AppProtos.DialogueNode subValue = ReadDialogueNode(null, source);
                            ProtoBuf.ProtoReader.EndSubItem(tok, source);
                            obj0.Add(subValue);
                        } while (source.TryReadFieldHeader(field));
                    }
                    break;
                case 14:
                    if ((object)obj == null)
                    {
                        var newobj = new AppProtos.Dialogue();
                        ProtoBuf.ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    {
                        int x = source.ReadInt32();
                        // Wire values 1, 2 and 3 map to Standard, RandomNpc and RandomQuestGiver, the inverse
                        // of WriteDialogue's field 14 switch. Anything else throws before type is
                        // assigned.
                        AppProtos.Dialogue.Type x0 = default(AppProtos.Dialogue.Type);
                        switch (x)
                        {
                            case 1:
                                x0 = AppProtos.Dialogue.Type.Standard;
                                break;
                            case 2:
                                x0 = AppProtos.Dialogue.Type.RandomNpc;
                                break;
                            case 3:
                                x0 = AppProtos.Dialogue.Type.RandomQuestGiver;
                                break;
                            default:
                                source.ThrowEnumException(typeof(AppProtos.Dialogue.Type), x);
                                break;
                        }
                        obj.type = x0;
                    }
                    break;
                case 15:
                    if ((object)obj == null)
                    {
                        var newobj = new AppProtos.Dialogue();
                        ProtoBuf.ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    {
                        uint npcId = source.ReadUInt32();
                        obj.npcId = npcId;
                    }
                    break;
                case 16:
                    if ((object)obj == null)
                    {
                        var newobj = new AppProtos.Dialogue();
                        ProtoBuf.ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    {
                        // The seven wire values invert WriteDialogue's field 16 table. The numbers
                        // come from this table, not from the C# values of PersonalityEnum.
                        int x = source.ReadInt32();
                        AppProtos.PersonalityEnum x0 = default(AppProtos.PersonalityEnum);
                        switch (x)
                        {
                            case 1:
                                x0 = AppProtos.PersonalityEnum.none;
                                break;
                            case 2:
                                x0 = AppProtos.PersonalityEnum.adventurous;
                                break;
                            case 3:
                                x0 = AppProtos.PersonalityEnum.nerdy;
                                break;
                            case 4:
                                x0 = AppProtos.PersonalityEnum.confident;
                                break;
                            case 5:
                                x0 = AppProtos.PersonalityEnum.hopeless_romantic;
                                break;
                            case 6:
                                x0 = AppProtos.PersonalityEnum.rebel;
                                break;
                            case 7:
                                x0 = AppProtos.PersonalityEnum.hipster;
                                break;
                            default:
                                source.ThrowEnumException(typeof(AppProtos.PersonalityEnum), x);
                                break;
                        }
                        obj.personality = x0;
                    }
                    break;
                case 17:
                    if ((object)obj == null)
                    {
                        var newobj = new AppProtos.Dialogue();
                        ProtoBuf.ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    {
                        int x = source.ReadInt32();
                        // Wire values 1 to 9 invert the field 17 table in WriteDialogue, and an
                        // out-of-range value such as 0 or 10 throws. A stream written by
                        // WriteDialogue never carries 0 here, because its smallest value is 1.
                        AppProtos.Dialogue.RandomTypeEnum x0 = default(AppProtos.Dialogue.RandomTypeEnum);
                        switch (x)
                        {
                            case 1:
                                x0 = AppProtos.Dialogue.RandomTypeEnum.na;
                                break;
                            case 2:
                                x0 = AppProtos.Dialogue.RandomTypeEnum.contact;
                                break;
                            case 3:
                                x0 = AppProtos.Dialogue.RandomTypeEnum.accept;
                                break;
                            case 4:
                                x0 = AppProtos.Dialogue.RandomTypeEnum.reject;
                                break;
                            case 5:
                                x0 = AppProtos.Dialogue.RandomTypeEnum.reject_bronze;
                                break;
                            case 6:
                                x0 = AppProtos.Dialogue.RandomTypeEnum.reject_silver;
                                break;
                            case 7:
                                x0 = AppProtos.Dialogue.RandomTypeEnum.reject_gold;
                                break;
                            case 8:
                                x0 = AppProtos.Dialogue.RandomTypeEnum.reject_platinum;
                                break;
                            case 9:
                                x0 = AppProtos.Dialogue.RandomTypeEnum.reject_diamond;
                                break;
                            default:
                                source.ThrowEnumException(typeof(AppProtos.Dialogue.RandomTypeEnum), x);
                                break;
                        }
                        obj.randomType = x0;
                    }
                    break;
                default:
                    if ((object)obj == null)
                    {
                        var newobj = new AppProtos.Dialogue();
                        ProtoBuf.ProtoReader.NoteObject(newobj, source);
                        obj = newobj;
                    }
                    // Unrecognised field numbers are not dropped. The raw field is copied into the
                    // object's extension data, which WriteDialogue emits again at the end.
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty message with no supplied instance reaches this point with obj still null, so a
        // Dialogue with no fields read is created. The method therefore never returns null.
        if ((object)obj == null)
        {
            var newobj = new AppProtos.Dialogue();
            ProtoBuf.ProtoReader.NoteObject(newobj, source);
            obj = newobj;
        }
        // When an instance was passed in, that same instance is returned with the fields read
        // merged into it.
        return (AppProtos.Dialogue)obj;
    }
    /// <summary>
    /// Writes a bare RandomTypeEnum as field 1 of its own message. Unlike the inline code in
    /// WriteDialogue, nothing is skipped for the default, so na is always written as varint
    /// 1.
    /// </summary>
    static void WriteRandomTypeEnum(AppProtos.Dialogue.RandomTypeEnum field, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch (field)
        {
            case AppProtos.Dialogue.RandomTypeEnum.na:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case AppProtos.Dialogue.RandomTypeEnum.contact:
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            case AppProtos.Dialogue.RandomTypeEnum.accept:
                ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            case AppProtos.Dialogue.RandomTypeEnum.reject:
                ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                break;
            case AppProtos.Dialogue.RandomTypeEnum.reject_bronze:
                ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                break;
            case AppProtos.Dialogue.RandomTypeEnum.reject_silver:
                ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                break;
            case AppProtos.Dialogue.RandomTypeEnum.reject_gold:
                ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                break;
            case AppProtos.Dialogue.RandomTypeEnum.reject_platinum:
                ProtoBuf.ProtoWriter.WriteInt32(8, dest);
                break;
            case AppProtos.Dialogue.RandomTypeEnum.reject_diamond:
                ProtoBuf.ProtoWriter.WriteInt32(9, dest);
                break;
            // An undefined member throws after the field 1 header has already been written.
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, field);
                break;
        }
    }
    /// <summary>
    /// Reads only the varint value, so the caller must already have consumed the field header. The
    /// incoming field argument is overwritten on every path that returns, and an unknown wire value
    /// throws instead of returning.
    /// </summary>
    static AppProtos.Dialogue.RandomTypeEnum ReadRandomTypeEnum(AppProtos.Dialogue.RandomTypeEnum field, ProtoBuf.ProtoReader source)
    {
        int value = source.ReadInt32();
        switch (value)
        {
            case 1: field = AppProtos.Dialogue.RandomTypeEnum.na; break;
            case 2: field = AppProtos.Dialogue.RandomTypeEnum.contact; break;
            case 3: field = AppProtos.Dialogue.RandomTypeEnum.accept; break;
            case 4: field = AppProtos.Dialogue.RandomTypeEnum.reject; break;
            case 5: field = AppProtos.Dialogue.RandomTypeEnum.reject_bronze; break;
            case 6: field = AppProtos.Dialogue.RandomTypeEnum.reject_silver; break;
            case 7: field = AppProtos.Dialogue.RandomTypeEnum.reject_gold; break;
            case 8: field = AppProtos.Dialogue.RandomTypeEnum.reject_platinum; break;
            case 9: field = AppProtos.Dialogue.RandomTypeEnum.reject_diamond; break;
            default: source.ThrowEnumException(typeof(AppProtos.Dialogue.RandomTypeEnum), value); break;
        }
        return field;
    }
    /// <summary>
    /// Same shape as WriteRandomTypeEnum, for StyleEnum: field 1 is always written, with none as
    /// 1 and exclamation as 2.
    /// </summary>
    static void WriteStyleEnum(AppProtos.Dialogue.StyleEnum field, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch (field)
        {
            case AppProtos.Dialogue.StyleEnum.none:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case AppProtos.Dialogue.StyleEnum.exclamation:
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, field);
                break;
        }
    }
    /// <summary>
    /// Decodes a StyleEnum varint with the same pairs as ReadDialogue's case 7. For example, wire 2
    /// returns exclamation and wire 3 throws.
    /// </summary>
    static AppProtos.Dialogue.StyleEnum ReadStyleEnum(AppProtos.Dialogue.StyleEnum field, ProtoBuf.ProtoReader source)
    {
        int value = source.ReadInt32();
        switch (value)
        {
            case 1: field = AppProtos.Dialogue.StyleEnum.none; break;
            case 2: field = AppProtos.Dialogue.StyleEnum.exclamation; break;
            default: source.ThrowEnumException(typeof(AppProtos.Dialogue.StyleEnum), value); break;
        }
        return field;
    }
    /// <summary>
    /// Writes a Dialogue.Type as field 1, with Standard, RandomNpc and RandomQuestGiver as 1, 2 and 3. Standard is
    /// written too, although WriteDialogue would omit it.
    /// </summary>
    static void WriteType(AppProtos.Dialogue.Type field, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch (field)
        {
            case AppProtos.Dialogue.Type.Standard:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case AppProtos.Dialogue.Type.RandomNpc:
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            case AppProtos.Dialogue.Type.RandomQuestGiver:
                ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, field);
                break;
        }
    }
    /// <summary>
    /// The inverse of WriteType, and the header must already be read. Wire 0 throws because no
    /// member uses it.
    /// </summary>
    static AppProtos.Dialogue.Type ReadType(AppProtos.Dialogue.Type field, ProtoBuf.ProtoReader source)
    {
        int value = source.ReadInt32();
        switch (value)
        {
            case 1: field = AppProtos.Dialogue.Type.Standard; break;
            case 2: field = AppProtos.Dialogue.Type.RandomNpc; break;
            case 3: field = AppProtos.Dialogue.Type.RandomQuestGiver; break;
            default: source.ThrowEnumException(typeof(AppProtos.Dialogue.Type), value); break;
        }
        return field;
    }
    /// <summary>
    /// Writes a dialogue node with the same default-skipping rules. id and gotoReference go out
    /// only when nonzero and startSound only when non-empty. Then each page and each response is
    /// written as its own nested sub-message, followed by preserved unknown fields.
    /// </summary>
    static void WriteDialogueNode(AppProtos.DialogueNode obj, ProtoBuf.ProtoWriter dest)
    {
        // As with Dialogue, only the exact DialogueNode type is accepted, and a derived instance
        // throws.
        if (((object)obj).GetType() != typeof(AppProtos.DialogueNode)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.DialogueNode), ((object)obj).GetType());
        switch (obj.id)
        {
            case 0u:
                break;
            default:
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(obj.id, dest);
                break;
        }
        // A gotoReference of 0 writes nothing, so a reader cannot tell a 0 value from a missing
        // field 2.
        switch (obj.gotoReference)
        {
            case 0u:
                break;
            default:
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(obj.gotoReference, dest);
                break;
        }
        switch (obj.startSound)
        {
            case null: break;
            case "": break;
            default:
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(obj.startSound, dest);
                break;
        }
        // Pages go out as repeated field 4 and responses as repeated field 5. All pages come
        // before all responses, and element order within each list is preserved.
        if (obj.pages != null)
        {
            System.Collections.Generic.List<AppProtos.DialogueNodeTextPage> list = obj.pages;
            System.Collections.Generic.List<AppProtos.DialogueNodeTextPage> list0 = list;
            foreach (AppProtos.DialogueNodeTextPage item in list0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                // Each page's length prefix is filled in when EndSubItem runs after
                // WriteDialogueNodeTextPage returns.
                var tok = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                WriteDialogueNodeTextPage(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
            }
        }
        if (obj.responses != null)
        {
            System.Collections.Generic.List<AppProtos.DialogueNodeUserResponse> list = obj.responses;
            System.Collections.Generic.List<AppProtos.DialogueNodeUserResponse> list0 = list;
            foreach (AppProtos.DialogueNodeUserResponse item in list0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                var tok = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                WriteDialogueNodeUserResponse(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
            }
        }
        // Extension data comes last here too, after all the known node fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}
