/*
 * Write and Read methods for the messages that other slices nest inside theirs: account and
 * security data, assets, costs, awards, songs and scenes. Same rules as every slice: defaults
 * stay off the wire, enums map to their declared numbers and throw on any other, unknown fields
 * are kept.
 */
public sealed partial class MySerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes Asset field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteAsset(global::AppProtos.Asset obj, ProtoBuf.ProtoWriter writer)
    {
        // Throws unless the runtime type is exactly Asset, so a derived class is refused rather
        // than written with only the base fields. The GetType call also dereferences obj, so obj
        // must not be null when this method is entered.
        if(((object)obj).GetType() != typeof(global::AppProtos.Asset)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.Asset), ((object)obj).GetType());
        {
            // Field 1 is sent only for a non-empty location. Null and "" both leave it off, so
            // ReadAsset keeps whatever location its target already held in either case.
            string value = obj.location;
            if(value != null && value != "")
            {
                // The header is one varint holding (field << 3) | wire type, here (1 << 3) | 2 =
                // 10, which fits in a single byte. WriteString then adds the UTF-8 byte length and
                // the bytes, so "ab" costs 1 + 1 + 2 = 4 bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // crc travels as an unsigned varint under field 2. A crc of 0 is not written, so a
            // zero checksum and an unset one look the same on the wire.
            uint value = obj.crc;
            if(value != 0u)
            {
                // A varint carries 7 payload bits per byte. After the one-byte header 16, crc 100
                // takes one byte, 300 takes two, and the largest uint, 4294967295, takes five.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        // Replays the fields that ReadAsset stored as extension data, with their bytes unchanged.
        // They come after fields 1 and 2, so an unknown field that arrived first on input is
        // written last on output.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads Asset, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.Asset ReadAsset(global::AppProtos.Asset obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader yields 0 once the current sub-item or the stream is used up, which ends
        // the loop. Callers that nest this message bracket the call with StartSubItem and
        // EndSubItem, so 0 marks the end of this Asset only.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                // The Asset is created lazily on the first field and passed to NoteObject before
                // any of its fields is set. When the caller passed an existing Asset, nothing is
                // created and the incoming fields overwrite it.
                if(obj == default(global::AppProtos.Asset)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Asset(), reader);
                {
                    string value = reader.ReadString();
                    // A location already on obj survives a null result. If field 1 appears twice,
                    // the second string replaces the first.
                    if(value != null) obj.location = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.Asset)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Asset(), reader);
                // Repeated occurrences are not summed: crc 5 followed by crc 9 in one message
                // leaves 9.
                obj.crc = reader.ReadUInt32();
                break;
            default:
                // Every field number except 1 and 2 comes here, so data from a wider schema is
                // kept rather than rejected.
                if(obj == default(global::AppProtos.Asset)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Asset(), reader);
                // Stores the current field's raw bytes on obj, so WriteAsset can send them again
                // without knowing what they mean.
                reader.AppendExtensionData(obj);
                break;
        }
        // With no fields at all the loop never runs, so this line creates and registers the Asset.
        // Zero bytes of input still give a usable object.
        if(obj == default(global::AppProtos.Asset)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Asset(), reader);
        return obj;
    }
    /// <summary>
    /// Writes AuditionScene field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteAuditionScene(global::AppProtos.AuditionScene obj, ProtoBuf.ProtoWriter writer)
    {
        // This is the same exact-type guard as in the other writers: a subclass of AuditionScene
        // throws, and a null obj fails at the GetType call.
        if(((object)obj).GetType() != typeof(global::AppProtos.AuditionScene)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.AuditionScene), ((object)obj).GetType());
        {
            // auditionSceneId 0 is not written. Any other value goes out as an unsigned varint
            // under the one-byte header 8.
            uint value = obj.auditionSceneId;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // scene is sent as field 2 only when it holds at least one character.
            string value = obj.scene;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // The chat is a nested message, and any non-null chat is written, even one whose
            // fields are all default. That costs the header 26 and a length of 0, and the reader
            // still builds an empty chat instead of leaving the field null.
            global::AppProtos.ProjectAuditionChat value = obj.projectAuditionChat;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-prefixed block and returns the token that EndSubItem
                // needs. Every byte WriteProjectAuditionChat emits between the two calls is
                // counted in that length.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WriteProjectAuditionChat(value, writer);
                // Closing with the same token keeps nesting balanced. Each StartSubItem in this
                // file is paired with exactly one EndSubItem in the same block.
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // A null projectNpcs list and an empty one both produce no bytes, so a reader cannot tell
        // them apart.
        if(obj.projectNpcs != null)
        {
            // Elements go out in list order, and ReadAuditionScene appends them in the order read,
            // so the order survives a round trip.
            foreach(global::AppProtos.ProjectNpc item in obj.projectNpcs)
            {
                // Each NPC gets its own field-4 header and length prefix. Three NPCs mean three
                // separate field-4 entries rather than one block.
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteProjectNpc(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // projectNpcName comes after the list on the wire because it has field number 5. It is
            // omitted when null or empty.
            string value = obj.projectNpcName;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        // Extension data kept from an earlier read follows the name, the last known field.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads AuditionScene, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.AuditionScene ReadAuditionScene(global::AppProtos.AuditionScene obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Fields are handled in whatever order they arrive. A field 5 before field 1 is accepted,
        // and so is a repeated field.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                // The AuditionScene is made on the first field of any number, so obj is non-null
                // in every branch below.
                if(obj == default(global::AppProtos.AuditionScene)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AuditionScene(), reader);
                obj.auditionSceneId = reader.ReadUInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.AuditionScene)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AuditionScene(), reader);
                {
                    string value = reader.ReadString();
                    // A second field 2 replaces the first scene, while a null read keeps the old
                    // one.
                    if(value != null) obj.scene = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.AuditionScene)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AuditionScene(), reader);
                {
                    // StartSubItem reads the chat's length prefix and fences the reader to it. The
                    // header loop in ReadProjectAuditionChat therefore stops at the chat's end
                    // instead of consuming the next AuditionScene field.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The current chat is passed in, so a second field 3 merges into the first. A
                    // chat id from one occurrence and a body from the other both end up on the
                    // same object.
                    global::AppProtos.ProjectAuditionChat value = ReadProjectAuditionChat(obj.projectAuditionChat, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // The returned chat is either the merged one or a newly made one. Storing it
                    // back is what attaches a fresh chat when obj had none.
                    if(value != null) obj.projectAuditionChat = value;
                }
                break;
            case 4:
                if(obj == default(global::AppProtos.AuditionScene)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AuditionScene(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passing null makes every list element a new ProjectNpc, so list entries
                    // never merge with each other or with existing ones.
                    global::AppProtos.ProjectNpc item = ReadProjectNpc(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Appends to the existing list, which must be non-null once the object is
                    // constructed or supplied. Merging three NPCs from the wire into an
                    // AuditionScene that already holds two leaves five.
                    obj.projectNpcs.Add(item);
                }
                break;
            case 5:
                if(obj == default(global::AppProtos.AuditionScene)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AuditionScene(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.projectNpcName = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.AuditionScene)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AuditionScene(), reader);
                // Field numbers other than 1 to 5 are kept as extension data, and
                // WriteAuditionScene sends them again.
                reader.AppendExtensionData(obj);
                break;
        }
        // An empty sub-item still returns a new AuditionScene. This is why a present but empty
        // field 12 in ReadProject yields a non-null scene.
        if(obj == default(global::AppProtos.AuditionScene)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AuditionScene(), reader);
        return obj;
    }
    /// <summary>
    /// Writes BodyItem field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteBodyItem(global::AppProtos.BodyItem obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard: subclasses of BodyItem throw, and obj must be non-null.
        if(((object)obj).GetType() != typeof(global::AppProtos.BodyItem)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.BodyItem), ((object)obj).GetType());
        {
            // id 0 is dropped. Ids from 1 to 127 cost one byte after the header 8, and ids from
            // 128 to 16383 cost two.
            uint value = obj.id;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // displayName is dropped when it is null or empty.
            string value = obj.displayName;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // imageNameKey follows the same rule as displayName: only non-empty strings are sent,
            // here as field 3.
            string value = obj.imageNameKey;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // itemCategoryId 0 counts as unset and is not sent.
            uint value = obj.itemCategoryId;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // tint is a signed int here, so a negative tint goes out as a ten-byte varint. A tint
            // of -1 costs eleven bytes with its header, whereas FurnitureItem stores tint as a
            // uint.
            int value = obj.tint;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            // genderId 0 is not sent, and a reader that sees no field 6 keeps the genderId it
            // already had.
            uint value = obj.genderId;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // unlockTypeId and unlockValue are independent fields 7 and 8. Either can be sent
            // without the other.
            uint value = obj.unlockTypeId;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // unlockValue 0 is left off just like unlockTypeId 0, so the pair (5, 0) arrives as
            // field 7 alone.
            uint value = obj.unlockValue;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // The soft and hard currency values are separate unsigned fields 9 and 10. A price of
            // 0 in either is simply absent from the bytes.
            uint value = obj.softCurrencyValue;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // hardCurrencyValue is field 10, written only when nonzero.
            uint value = obj.hardCurrencyValue;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // sellValue 0 is omitted, like the prices.
            uint value = obj.sellValue;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // The bonus fields 12 to 17 all follow one rule: unsigned varints, omitted at 0. A
            // bonus of 1 costs two bytes while its header still fits in one byte.
            uint value = obj.recordingBonus;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // videoBonus, field 13.
            uint value = obj.videoBonus;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // concertBonus, field 14.
            uint value = obj.concertBonus;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // casualBonus is field 15, the last field whose Variant header fits in one byte: (15
            // << 3) | 0 = 120.
            uint value = obj.casualBonus;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // From field 16 on, the header needs two bytes because 16 << 3 = 128 exceeds 127. A
            // formalBonus of 5 therefore costs three bytes in all.
            uint value = obj.formalBonus;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // fashionBonus, field 17, also has a two-byte header.
            uint value = obj.fashionBonus;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // A non-null textureBundle is written as nested field 18 with a two-byte header. This
            // happens even when the bundle has no non-default fields, so its presence survives a
            // round trip.
            global::AppProtos.TextureBundle value = obj.textureBundle;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, writer);
                // The token ties this block to the EndSubItem two lines below.
                // WriteTextureBundle's bytes make up the block's length.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WriteTextureBundle(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // false is not sent. true costs three bytes here: two for the field-19 header and one
            // for the value 1.
            bool value = obj.isDefaultEquipped;
            if(value != false)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
            }
        }
        // The list is written unpacked, with one header per element. Categories [3, 7] give two
        // field-20 entries of three bytes each, and ReadBodyItem accepts this form as well as the
        // packed one.
        if(obj.otherBodyEquipCategoriesOccupied != null)
        {
            // Order is kept element by element. A list holding 3 twice writes 3 twice; nothing is
            // deduplicated.
            foreach(int item in obj.otherBodyEquipCategoriesOccupied)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(item, writer);
            }
        }
        {
            // isPurchasable false is omitted, and true is written as 1 under field 21.
            bool value = obj.isPurchasable;
            if(value != false)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
            }
        }
        {
            // startDate is an unsigned 64-bit varint, omitted when 0. Large values can take up to
            // ten bytes.
            ulong value = obj.startDate;
            if(value != 0UL)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt64(value, writer);
            }
        }
        {
            // endDate follows the same rule as startDate, as field 23.
            ulong value = obj.endDate;
            if(value != 0UL)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt64(value, writer);
            }
        }
        // Any extension data is written after field 23.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads BodyItem, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.BodyItem ReadBodyItem(global::AppProtos.BodyItem obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Arrival order is free, so any of the 23 known numbers may come first or repeat.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                // Lazy creation happens on whichever field arrives first; later branches reuse the
                // same instance.
                if(obj == default(global::AppProtos.BodyItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BodyItem(), reader);
                // id is read as an unsigned varint, and a repeated field 1 overwrites it.
                obj.id = reader.ReadUInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.BodyItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BodyItem(), reader);
                {
                    string value = reader.ReadString();
                    // A null string leaves displayName as it was.
                    if(value != null) obj.displayName = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.BodyItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BodyItem(), reader);
                {
                    string value = reader.ReadString();
                    // Same rule for imageNameKey: last non-null value wins.
                    if(value != null) obj.imageNameKey = value;
                }
                break;
            case 4:
                if(obj == default(global::AppProtos.BodyItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BodyItem(), reader);
                // itemCategoryId is overwritten by each field 4 seen.
                obj.itemCategoryId = reader.ReadUInt32();
                break;
            case 5:
                if(obj == default(global::AppProtos.BodyItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BodyItem(), reader);
                // ReadInt32 turns the ten-byte varint back into the negative value, so a tint of
                // -1 written by WriteBodyItem reads back as -1.
                obj.tint = reader.ReadInt32();
                break;
            case 6:
                if(obj == default(global::AppProtos.BodyItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BodyItem(), reader);
                // genderId, field 6.
                obj.genderId = reader.ReadUInt32();
                break;
            case 7:
                if(obj == default(global::AppProtos.BodyItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BodyItem(), reader);
                // unlockTypeId and unlockValue are read independently; a message may carry only
                // one of them.
                obj.unlockTypeId = reader.ReadUInt32();
                break;
            case 8:
                if(obj == default(global::AppProtos.BodyItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BodyItem(), reader);
                obj.unlockValue = reader.ReadUInt32();
                break;
            case 9:
                if(obj == default(global::AppProtos.BodyItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BodyItem(), reader);
                // The currency values are stored as sent; nothing here checks that a nonzero price
                // exists.
                obj.softCurrencyValue = reader.ReadUInt32();
                break;
            case 10:
                if(obj == default(global::AppProtos.BodyItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BodyItem(), reader);
                obj.hardCurrencyValue = reader.ReadUInt32();
                break;
            case 11:
                if(obj == default(global::AppProtos.BodyItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BodyItem(), reader);
                // sellValue, field 11.
                obj.sellValue = reader.ReadUInt32();
                break;
            case 12:
                if(obj == default(global::AppProtos.BodyItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BodyItem(), reader);
                // The six bonus fields 12 to 17 are each a plain overwrite.
                obj.recordingBonus = reader.ReadUInt32();
                break;
            case 13:
                if(obj == default(global::AppProtos.BodyItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BodyItem(), reader);
                obj.videoBonus = reader.ReadUInt32();
                break;
            case 14:
                if(obj == default(global::AppProtos.BodyItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BodyItem(), reader);
                obj.concertBonus = reader.ReadUInt32();
                break;
            case 15:
                if(obj == default(global::AppProtos.BodyItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BodyItem(), reader);
                obj.casualBonus = reader.ReadUInt32();
                break;
            case 16:
                if(obj == default(global::AppProtos.BodyItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BodyItem(), reader);
                // formalBonus comes from field 16, whose two-byte header ReadFieldHeader has
                // already consumed.
                obj.formalBonus = reader.ReadUInt32();
                break;
            case 17:
                if(obj == default(global::AppProtos.BodyItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BodyItem(), reader);
                obj.fashionBonus = reader.ReadUInt32();
                break;
            case 18:
                if(obj == default(global::AppProtos.BodyItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BodyItem(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The existing textureBundle is passed in, so repeated field 18 entries merge
                    // into one bundle.
                    global::AppProtos.TextureBundle value = ReadTextureBundle(obj.textureBundle, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Stores the merged or new bundle back on the item.
                    if(value != null) obj.textureBundle = value;
                }
                break;
            case 19:
                if(obj == default(global::AppProtos.BodyItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BodyItem(), reader);
                // isDefaultEquipped is set by each field 19; when the field is absent, the
                // previous value stays.
                obj.isDefaultEquipped = reader.ReadBoolean();
                break;
            case 20:
                if(obj == default(global::AppProtos.BodyItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BodyItem(), reader);
                // Wire type String here means the packed form: one length-delimited block holding
                // several varints. Any other wire type is a single unpacked element, read by the
                // else branch.
                if(reader.WireType == ProtoBuf.WireType.String)
                {
                    // Fences the reader to the packed block. The loop below adds one int per
                    // varint until the block's bytes are used up, so [3, 7] packed adds two
                    // entries.
                    ProtoBuf.SubItemToken packed = ProtoBuf.ProtoReader.StartSubItem(reader);
                    while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) obj.otherBodyEquipCategoriesOccupied.Add(reader.ReadInt32());
                    // Closing the block returns the reader to the enclosing BodyItem, so the
                    // header loop can continue with the next field.
                    ProtoBuf.ProtoReader.EndSubItem(packed, reader);
                }
                else obj.otherBodyEquipCategoriesOccupied.Add(reader.ReadInt32());
                break;
            case 21:
                if(obj == default(global::AppProtos.BodyItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BodyItem(), reader);
                // isPurchasable, field 21.
                obj.isPurchasable = reader.ReadBoolean();
                break;
            case 22:
                if(obj == default(global::AppProtos.BodyItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BodyItem(), reader);
                // startDate is read as an unsigned 64-bit varint, matching WriteUInt64 on the
                // writing side.
                obj.startDate = reader.ReadUInt64();
                break;
            case 23:
                if(obj == default(global::AppProtos.BodyItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BodyItem(), reader);
                // endDate, field 23; the code does not check it against startDate.
                obj.endDate = reader.ReadUInt64();
                break;
            default:
                if(obj == default(global::AppProtos.BodyItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BodyItem(), reader);
                // Numbers above 23 land here and are kept as extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // An empty BodyItem sub-item still yields a new instance.
        if(obj == default(global::AppProtos.BodyItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BodyItem(), reader);
        return obj;
    }
    /// <summary>
    /// Writes Cost field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteCost(global::AppProtos.Cost obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard for Cost; a null obj fails at GetType.
        if(((object)obj).GetType() != typeof(global::AppProtos.Cost)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.Cost), ((object)obj).GetType());
        {
            // id 0 is omitted.
            uint value = obj.id;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // quantity is a signed int. Zero is omitted, and a negative quantity such as -2 goes
            // out as a ten-byte varint.
            int value = obj.quantity;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            // Energy is the one member left off the wire; every other member is written, None
            // included. A reader that sees no field 3 leaves type unchanged.
            global::AppProtos.Cost.Type value = obj.type;
            if(value != global::AppProtos.Cost.Type.Energy)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                // The switch maps each member to its declared wire number instead of casting:
                // Energy 1, SoftCurrency 2, HardCurrency 3, None 4.
                switch(value)
                {
                    case global::AppProtos.Cost.Type.Energy: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.Cost.Type.SoftCurrency: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case global::AppProtos.Cost.Type.HardCurrency: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                    case global::AppProtos.Cost.Type.None: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                    // A value outside the four named members, such as (Cost.Type)9, throws here
                    // rather than writing a number ReadCost would refuse.
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        // Extension data follows field 3.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads Cost, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.Cost ReadCost(global::AppProtos.Cost obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Fields 1 to 3 may arrive in any order.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.Cost)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Cost(), reader);
                // id is overwritten by each field 1.
                obj.id = reader.ReadUInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.Cost)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Cost(), reader);
                // quantity is read as signed, so the ten-byte form of -2 comes back as -2.
                obj.quantity = reader.ReadInt32();
                break;
            case 3:
                if(obj == default(global::AppProtos.Cost)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Cost(), reader);
                {
                    // The default(Cost.Type) placeholder is replaced by each non-throwing branch
                    // below before it is stored.
                    global::AppProtos.Cost.Type value = default(global::AppProtos.Cost.Type);
                    {
                        // The raw number is read as int32 before mapping, so the wire number and
                        // the enum's own value need not match.
                        int rawValue = reader.ReadInt32();
                        // Raw 3 becomes HardCurrency. Raw 0 or 5 matches no case and throws, even
                        // though 0 is what a zero-filled field would hold.
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.Cost.Type.Energy; break;
                            case 2: value = global::AppProtos.Cost.Type.SoftCurrency; break;
                            case 3: value = global::AppProtos.Cost.Type.HardCurrency; break;
                            case 4: value = global::AppProtos.Cost.Type.None; break;
                            // Throws with the enum type and the raw value, so a bad Cost stops the
                            // whole read instead of storing an unnamed value.
                            default: reader.ThrowEnumException(typeof(global::AppProtos.Cost.Type), rawValue); break;
                        }
                    }
                    // Assigned only when the mapping succeeded.
                    obj.type = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.Cost)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Cost(), reader);
                // Field numbers other than 1 to 3 go to extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // An empty Cost block still gives a non-null Cost, so DialogueNodeUserResponse's costs
        // list never receives null.
        if(obj == default(global::AppProtos.Cost)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Cost(), reader);
        return obj;
    }
    /// <summary>
    /// Writes Costar field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteCostar(global::AppProtos.Costar obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard for Costar.
        if(((object)obj).GetType() != typeof(global::AppProtos.Costar)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.Costar), ((object)obj).GetType());
        {
            // taskId is written unconditionally, even when 0. A Costar with taskId 0 still costs
            // two bytes for field 1: header 8 and value 0.
            int value = obj.taskId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            // contactId is written whenever it is non-null, including "". An empty id costs header
            // 18 plus length 0 and reads back as "", while a null id sends nothing.
            string value = obj.contactId;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // isNpc is always written, so false costs two bytes: header 24 and value 0. Costar {
            // taskId 0, contactId null, isNpc false } is therefore four bytes, not zero.
            bool value = obj.isNpc;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
        }
        // Extension data follows field 3.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads Costar, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.Costar ReadCostar(global::AppProtos.Costar obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // The writer always sends fields 1 and 3, so input from WriteCostar carries both.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.Costar)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Costar(), reader);
                // An explicit 0 is still assigned: field 1 with value 0 overwrites a merged taskId
                // of 5.
                obj.taskId = reader.ReadInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.Costar)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Costar(), reader);
                {
                    string value = reader.ReadString();
                    // contactId is assigned even when it is "", because only null is filtered.
                    if(value != null) obj.contactId = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.Costar)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Costar(), reader);
                // isNpc is taken from field 3; when the field is absent, the previous value stays.
                obj.isNpc = reader.ReadBoolean();
                break;
            default:
                if(obj == default(global::AppProtos.Costar)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Costar(), reader);
                // Other field numbers are kept as extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // Empty input gives a new Costar, so CurrentProject's placedCostars never receives null.
        if(obj == default(global::AppProtos.Costar)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Costar(), reader);
        return obj;
    }
    /// <summary>
    /// Writes CurrentProject field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteCurrentProject(global::AppProtos.CurrentProject obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard for CurrentProject.
        if(((object)obj).GetType() != typeof(global::AppProtos.CurrentProject)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.CurrentProject), ((object)obj).GetType());
        {
            // projectId is a signed int and is omitted at 0.
            int value = obj.projectId;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            // projectContext is sent only when non-empty.
            string value = obj.projectContext;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // locationBegun 0 is not sent.
            int value = obj.locationBegun;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            // notes is a float sent as four fixed bytes. The != 0f test also drops -0f, because
            // -0f == 0f in C#, while NaN is not equal to 0f and so is written.
            float value = obj.notes;
            if(value != 0f)
            {
                // Fixed32 means the value takes exactly four bytes whatever its size, unlike the
                // varint fields around it.
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
                ProtoBuf.ProtoWriter.WriteSingle(value, writer);
            }
        }
        {
            // endDate is an unsigned 64-bit varint, omitted at 0.
            ulong value = obj.endDate;
            if(value != 0UL)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt64(value, writer);
            }
        }
        {
            // songIdIfMusicVideoProject, field 6, is sent only when non-empty.
            string value = obj.songIdIfMusicVideoProject;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        // Each placed Costar is its own field-7 sub-item. Since WriteCostar always sends fields 1
        // and 3, each costar costs at least six bytes with its header and length.
        if(obj.placedCostars != null)
        {
            // List order is kept on the wire.
            foreach(global::AppProtos.Costar item in obj.placedCostars)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteCostar(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // displayedTasks are written one sub-item per task under field 8, and each is delegated to
        // WriteDisplayedTask.
        if(obj.displayedTasks != null)
        {
            foreach(global::AppProtos.DisplayedTask item in obj.displayedTasks)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteDisplayedTask(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // completedTasks is written unpacked. [10, 200] gives a two-byte entry for 10 and a
        // three-byte entry for 200, because 200 needs a two-byte varint.
        if(obj.completedTasks != null)
        {
            foreach(int item in obj.completedTasks)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(item, writer);
            }
        }
        {
            // pointsEarned is a float in four fixed bytes, omitted at 0 or -0.
            float value = obj.pointsEarned;
            if(value != 0f)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Fixed32, writer);
                ProtoBuf.ProtoWriter.WriteSingle(value, writer);
            }
        }
        {
            // combinedTaskBonuses follows the same float rule as field 11.
            float value = obj.combinedTaskBonuses;
            if(value != 0f)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Fixed32, writer);
                ProtoBuf.ProtoWriter.WriteSingle(value, writer);
            }
        }
        {
            // A non-null songTitleIfSongRecordProject is nested as field 12 through
            // WriteSongTitle.
            global::AppProtos.SongTitle value = obj.songTitleIfSongRecordProject;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WriteSongTitle(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // themeId 0 is omitted.
            int value = obj.themeId;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            // songTitleOfMusicVideo, field 14, is a string and is omitted when empty.
            string value = obj.songTitleOfMusicVideo;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // InspirationTypeEnum.None is the member left off. Love and the rest are written with
            // their declared numbers.
            global::AppProtos.InspirationTypeEnum value = obj.inspiration;
            if(value != global::AppProtos.InspirationTypeEnum.None)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
                // Mapping from member to wire number: None 1, Love 2, Adventure 3, Rage 4, Power
                // 5, Beauty 6, Magic 7, Fun 8.
                switch(value)
                {
                    case global::AppProtos.InspirationTypeEnum.None: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.InspirationTypeEnum.Love: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case global::AppProtos.InspirationTypeEnum.Adventure: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                    case global::AppProtos.InspirationTypeEnum.Rage: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                    case global::AppProtos.InspirationTypeEnum.Power: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
                    case global::AppProtos.InspirationTypeEnum.Beauty: ProtoBuf.ProtoWriter.WriteInt32(6, writer); break;
                    case global::AppProtos.InspirationTypeEnum.Magic: ProtoBuf.ProtoWriter.WriteInt32(7, writer); break;
                    case global::AppProtos.InspirationTypeEnum.Fun: ProtoBuf.ProtoWriter.WriteInt32(8, writer); break;
                    // A value outside these eight members throws rather than writing a number the
                    // readers would refuse.
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        {
            // songTitleString is field 16, so its length-delimited header is two bytes: (16 << 3)
            // | 2 = 130.
            string value = obj.songTitleString;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        // Extension data follows field 16.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads CurrentProject, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.CurrentProject ReadCurrentProject(global::AppProtos.CurrentProject obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Any of fields 1 to 16 may come in any order.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.CurrentProject)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.CurrentProject(), reader);
                // projectId is overwritten per occurrence.
                obj.projectId = reader.ReadInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.CurrentProject)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.CurrentProject(), reader);
                {
                    string value = reader.ReadString();
                    // projectContext keeps its prior value on a null read.
                    if(value != null) obj.projectContext = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.CurrentProject)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.CurrentProject(), reader);
                // locationBegun, field 3.
                obj.locationBegun = reader.ReadInt32();
                break;
            case 4:
                if(obj == default(global::AppProtos.CurrentProject)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.CurrentProject(), reader);
                // ReadSingle reads the four fixed bytes written by WriteSingle.
                obj.notes = reader.ReadSingle();
                break;
            case 5:
                if(obj == default(global::AppProtos.CurrentProject)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.CurrentProject(), reader);
                // endDate is read as an unsigned 64-bit varint.
                obj.endDate = reader.ReadUInt64();
                break;
            case 6:
                if(obj == default(global::AppProtos.CurrentProject)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.CurrentProject(), reader);
                {
                    string value = reader.ReadString();
                    // songIdIfMusicVideoProject, field 6.
                    if(value != null) obj.songIdIfMusicVideoProject = value;
                }
                break;
            case 7:
                if(obj == default(global::AppProtos.CurrentProject)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.CurrentProject(), reader);
                {
                    // Fences the reader to one Costar's bytes.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Null makes each costar new, so entries never merge together.
                    global::AppProtos.Costar item = ReadCostar(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Appends to placedCostars, which must already be non-null. Existing entries
                    // stay in place, and these are added after them.
                    obj.placedCostars.Add(item);
                }
                break;
            case 8:
                if(obj == default(global::AppProtos.CurrentProject)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.CurrentProject(), reader);
                {
                    // Each field 8 is one DisplayedTask sub-item.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each task is read into a fresh object.
                    global::AppProtos.DisplayedTask item = ReadDisplayedTask(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Appended in wire order after any tasks obj already held.
                    obj.displayedTasks.Add(item);
                }
                break;
            case 9:
                if(obj == default(global::AppProtos.CurrentProject)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.CurrentProject(), reader);
                // Accepts both packed (wire type String) and unpacked elements, so [10, 200] may
                // arrive as one block or as two entries.
                if(reader.WireType == ProtoBuf.WireType.String)
                {
                    // The loop inside this block adds one int per varint until the block ends.
                    ProtoBuf.SubItemToken packed = ProtoBuf.ProtoReader.StartSubItem(reader);
                    while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) obj.completedTasks.Add(reader.ReadInt32());
                    // Hands control back to the CurrentProject header loop.
                    ProtoBuf.ProtoReader.EndSubItem(packed, reader);
                }
                else obj.completedTasks.Add(reader.ReadInt32());
                break;
            case 10:
                if(obj == default(global::AppProtos.CurrentProject)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.CurrentProject(), reader);
                // pointsEarned is read as a four-byte float.
                obj.pointsEarned = reader.ReadSingle();
                break;
            case 11:
                if(obj == default(global::AppProtos.CurrentProject)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.CurrentProject(), reader);
                // combinedTaskBonuses, field 11.
                obj.combinedTaskBonuses = reader.ReadSingle();
                break;
            case 12:
                if(obj == default(global::AppProtos.CurrentProject)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.CurrentProject(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Repeated field 12 entries merge into the existing
                    // songTitleIfSongRecordProject.
                    global::AppProtos.SongTitle value = ReadSongTitle(obj.songTitleIfSongRecordProject, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Stores the merged or new title.
                    if(value != null) obj.songTitleIfSongRecordProject = value;
                }
                break;
            case 13:
                if(obj == default(global::AppProtos.CurrentProject)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.CurrentProject(), reader);
                // themeId, field 13.
                obj.themeId = reader.ReadInt32();
                break;
            case 14:
                if(obj == default(global::AppProtos.CurrentProject)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.CurrentProject(), reader);
                {
                    string value = reader.ReadString();
                    // songTitleOfMusicVideo, field 14.
                    if(value != null) obj.songTitleOfMusicVideo = value;
                }
                break;
            case 15:
                if(obj == default(global::AppProtos.CurrentProject)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.CurrentProject(), reader);
                {
                    // The placeholder is replaced before use, or the read throws.
                    global::AppProtos.InspirationTypeEnum value = default(global::AppProtos.InspirationTypeEnum);
                    {
                        // The wire number is read first and then mapped by value.
                        int rawValue = reader.ReadInt32();
                        // Raw 1 maps to None, which WriteCurrentProject never sends but which is
                        // accepted here. Raw 9 throws.
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.InspirationTypeEnum.None; break;
                            case 2: value = global::AppProtos.InspirationTypeEnum.Love; break;
                            case 3: value = global::AppProtos.InspirationTypeEnum.Adventure; break;
                            case 4: value = global::AppProtos.InspirationTypeEnum.Rage; break;
                            case 5: value = global::AppProtos.InspirationTypeEnum.Power; break;
                            case 6: value = global::AppProtos.InspirationTypeEnum.Beauty; break;
                            case 7: value = global::AppProtos.InspirationTypeEnum.Magic; break;
                            case 8: value = global::AppProtos.InspirationTypeEnum.Fun; break;
                            // An unknown inspiration number aborts the read.
                            default: reader.ThrowEnumException(typeof(global::AppProtos.InspirationTypeEnum), rawValue); break;
                        }
                    }
                    // Stored only after a successful mapping.
                    obj.inspiration = value;
                }
                break;
            case 16:
                if(obj == default(global::AppProtos.CurrentProject)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.CurrentProject(), reader);
                {
                    string value = reader.ReadString();
                    // songTitleString, field 16.
                    if(value != null) obj.songTitleString = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.CurrentProject)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.CurrentProject(), reader);
                // Numbers above 16 are kept as extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // Empty input still yields a CurrentProject, so ReadUser's field 23 always stores an
        // object.
        if(obj == default(global::AppProtos.CurrentProject)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.CurrentProject(), reader);
        return obj;
    }
    /// <summary>
    /// Writes DelayedFameAward field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteDelayedFameAward(global::AppProtos.DelayedFameAward obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard for DelayedFameAward.
        if(((object)obj).GetType() != typeof(global::AppProtos.DelayedFameAward)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.DelayedFameAward), ((object)obj).GetType());
        {
            // date is an unsigned 64-bit varint, omitted at 0.
            ulong value = obj.date;
            if(value != 0UL)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt64(value, writer);
            }
        }
        {
            // fameAward 0 is not sent.
            uint value = obj.fameAward;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // notesEarned 0 is not sent.
            uint value = obj.notesEarned;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // SongIdForVideo, field 4, is omitted when null or empty.
            string value = obj.SongIdForVideo;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // newSong is nested as field 5 through WriteUserSong whenever it is non-null.
            global::AppProtos.UserSong value = obj.newSong;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WriteUserSong(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Extension data follows field 5.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads DelayedFameAward, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.DelayedFameAward ReadDelayedFameAward(global::AppProtos.DelayedFameAward obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Fields 1 to 5 may come in any order.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.DelayedFameAward)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DelayedFameAward(), reader);
                // date is read as an unsigned 64-bit varint.
                obj.date = reader.ReadUInt64();
                break;
            case 2:
                if(obj == default(global::AppProtos.DelayedFameAward)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DelayedFameAward(), reader);
                // fameAward, field 2.
                obj.fameAward = reader.ReadUInt32();
                break;
            case 3:
                if(obj == default(global::AppProtos.DelayedFameAward)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DelayedFameAward(), reader);
                // notesEarned, field 3.
                obj.notesEarned = reader.ReadUInt32();
                break;
            case 4:
                if(obj == default(global::AppProtos.DelayedFameAward)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DelayedFameAward(), reader);
                {
                    string value = reader.ReadString();
                    // SongIdForVideo keeps its prior value on a null read.
                    if(value != null) obj.SongIdForVideo = value;
                }
                break;
            case 5:
                if(obj == default(global::AppProtos.DelayedFameAward)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DelayedFameAward(), reader);
                {
                    // Fences the reader to the nested song.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Repeated field 5 entries merge into the existing newSong.
                    global::AppProtos.UserSong value = ReadUserSong(obj.newSong, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Stores the merged or new song.
                    if(value != null) obj.newSong = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.DelayedFameAward)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DelayedFameAward(), reader);
                // Unknown field numbers are kept as extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // Empty input yields a new award, so ReadUser's delayedFameAwards receives no null
        // entries.
        if(obj == default(global::AppProtos.DelayedFameAward)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DelayedFameAward(), reader);
        return obj;
    }
    /// <summary>
    /// Reads DialogueNode, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.DialogueNode ReadDialogueNode(global::AppProtos.DialogueNode obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Reads a node whose responses can hold further nodes; the call depth follows the depth of
        // that nesting in the input.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.DialogueNode)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DialogueNode(), reader);
                // id, field 1.
                obj.id = reader.ReadUInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.DialogueNode)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DialogueNode(), reader);
                // gotoReference is stored as read; nothing here checks it against any other node.
                obj.gotoReference = reader.ReadUInt32();
                break;
            case 3:
                if(obj == default(global::AppProtos.DialogueNode)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DialogueNode(), reader);
                {
                    string value = reader.ReadString();
                    // startSound keeps its prior value on a null read.
                    if(value != null) obj.startSound = value;
                }
                break;
            case 4:
                if(obj == default(global::AppProtos.DialogueNode)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DialogueNode(), reader);
                {
                    // Each field 4 is one page sub-item.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Pages are read fresh and never merge.
                    global::AppProtos.DialogueNodeTextPage item = ReadDialogueNodeTextPage(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Pages are appended in wire order, which is the order in which they are kept.
                    obj.pages.Add(item);
                }
                break;
            case 5:
                if(obj == default(global::AppProtos.DialogueNode)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DialogueNode(), reader);
                {
                    // Each response is read by ReadDialogueNodeUserResponse, which calls
                    // ReadDialogueNode again for its nextNode. A chain of five nested nodes means
                    // five levels of these calls.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.DialogueNodeUserResponse item = ReadDialogueNodeUserResponse(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Responses keep their wire order.
                    obj.responses.Add(item);
                }
                break;
            default:
                if(obj == default(global::AppProtos.DialogueNode)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DialogueNode(), reader);
                // Unknown field numbers are kept as extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // Empty input yields a node, so a response's nextNode field that is present but empty is
        // non-null.
        if(obj == default(global::AppProtos.DialogueNode)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DialogueNode(), reader);
        return obj;
    }
    /// <summary>
    /// Writes DialogueNodeTextPage field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteDialogueNodeTextPage(global::AppProtos.DialogueNodeTextPage obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard for DialogueNodeTextPage.
        if(((object)obj).GetType() != typeof(global::AppProtos.DialogueNodeTextPage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.DialogueNodeTextPage), ((object)obj).GetType());
        {
            // The page's only field, text, is omitted when null or empty. An empty page therefore
            // writes zero bytes of its own, but the caller's header and length still mark it.
            string value = obj.text;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        // Extension data follows field 1.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads DialogueNodeTextPage, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.DialogueNodeTextPage ReadDialogueNodeTextPage(global::AppProtos.DialogueNodeTextPage obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // The loop handles only field 1 and unknown fields.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.DialogueNodeTextPage)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DialogueNodeTextPage(), reader);
                {
                    string value = reader.ReadString();
                    // text keeps its prior value on a null read.
                    if(value != null) obj.text = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.DialogueNodeTextPage)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DialogueNodeTextPage(), reader);
                // Any other number is kept as extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // A zero-length page still gives a page object, so DialogueNode.pages keeps its count.
        if(obj == default(global::AppProtos.DialogueNodeTextPage)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DialogueNodeTextPage(), reader);
        return obj;
    }
    /// <summary>
    /// Writes DialogueNodeUserResponse field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteDialogueNodeUserResponse(global::AppProtos.DialogueNodeUserResponse obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard for DialogueNodeUserResponse.
        if(((object)obj).GetType() != typeof(global::AppProtos.DialogueNodeUserResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.DialogueNodeUserResponse), ((object)obj).GetType());
        {
            // text, field 1, is omitted when empty.
            string value = obj.text;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        // Each Cost becomes its own field-2 sub-item. A cost with the default type and zero values
        // writes a zero-length body but is still counted.
        if(obj.costs != null)
        {
            // Cost order is kept.
            foreach(global::AppProtos.Cost item in obj.costs)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteCost(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // A non-null nextNode is written by WriteDialogueNode, which can contain more
            // responses. Writing therefore recurses as deep as the nesting in the object graph.
            global::AppProtos.DialogueNode value = obj.nextNode;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WriteDialogueNode(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // outcome is nested as field 4 through WriteOutcome.
            global::AppProtos.Outcome value = obj.outcome;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WriteOutcome(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // The member good is left off. bad and neutral are written.
            global::AppProtos.DialogueNodeUserResponse.QualityEnum value = obj.quality;
            if(value != global::AppProtos.DialogueNodeUserResponse.QualityEnum.good)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                // Mapping: good 1, bad 2, neutral 3.
                switch(value)
                {
                    case global::AppProtos.DialogueNodeUserResponse.QualityEnum.good: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.DialogueNodeUserResponse.QualityEnum.bad: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case global::AppProtos.DialogueNodeUserResponse.QualityEnum.neutral: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                    // Any other value throws before a number is written.
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        {
            // dialogueNodeId 0 is omitted.
            uint value = obj.dialogueNodeId;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // order 0 is omitted, so a first response numbered 0 and an unnumbered one look alike
            // on the wire.
            uint value = obj.order;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        // Extension data follows field 7.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads DialogueNodeUserResponse, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.DialogueNodeUserResponse ReadDialogueNodeUserResponse(global::AppProtos.DialogueNodeUserResponse obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Fields 1 to 7 may come in any order.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.DialogueNodeUserResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DialogueNodeUserResponse(), reader);
                {
                    string value = reader.ReadString();
                    // text, field 1.
                    if(value != null) obj.text = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.DialogueNodeUserResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DialogueNodeUserResponse(), reader);
                {
                    // Fences the reader to one Cost.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each Cost is read fresh, and an unknown type number inside it throws out of
                    // this read as well.
                    global::AppProtos.Cost item = ReadCost(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Costs are appended in wire order.
                    obj.costs.Add(item);
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.DialogueNodeUserResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DialogueNodeUserResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // A repeated field 3 merges into the existing nextNode instead of replacing
                    // it.
                    global::AppProtos.DialogueNode value = ReadDialogueNode(obj.nextNode, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Stores the merged or new node.
                    if(value != null) obj.nextNode = value;
                }
                break;
            case 4:
                if(obj == default(global::AppProtos.DialogueNodeUserResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DialogueNodeUserResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Repeated field 4 entries merge into one outcome, whose lists then hold the
                    // entries from both occurrences.
                    global::AppProtos.Outcome value = ReadOutcome(obj.outcome, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Stores the merged or new outcome.
                    if(value != null) obj.outcome = value;
                }
                break;
            case 5:
                if(obj == default(global::AppProtos.DialogueNodeUserResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DialogueNodeUserResponse(), reader);
                {
                    // The placeholder is replaced before use, or the read throws.
                    global::AppProtos.DialogueNodeUserResponse.QualityEnum value = default(global::AppProtos.DialogueNodeUserResponse.QualityEnum);
                    {
                        int rawValue = reader.ReadInt32();
                        // Raw 2 maps to bad; raw 4 throws.
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.DialogueNodeUserResponse.QualityEnum.good; break;
                            case 2: value = global::AppProtos.DialogueNodeUserResponse.QualityEnum.bad; break;
                            case 3: value = global::AppProtos.DialogueNodeUserResponse.QualityEnum.neutral; break;
                            // An unknown quality number aborts the read.
                            default: reader.ThrowEnumException(typeof(global::AppProtos.DialogueNodeUserResponse.QualityEnum), rawValue); break;
                        }
                    }
                    // Stored only after a successful mapping.
                    obj.quality = value;
                }
                break;
            case 6:
                if(obj == default(global::AppProtos.DialogueNodeUserResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DialogueNodeUserResponse(), reader);
                // dialogueNodeId, field 6.
                obj.dialogueNodeId = reader.ReadUInt32();
                break;
            case 7:
                if(obj == default(global::AppProtos.DialogueNodeUserResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DialogueNodeUserResponse(), reader);
                // order, field 7.
                obj.order = reader.ReadUInt32();
                break;
            default:
                if(obj == default(global::AppProtos.DialogueNodeUserResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DialogueNodeUserResponse(), reader);
                // Unknown field numbers are kept as extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // Empty input yields a response object.
        if(obj == default(global::AppProtos.DialogueNodeUserResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DialogueNodeUserResponse(), reader);
        return obj;
    }
    /// <summary>
    /// Writes DisplayType field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteDisplayType(global::AppProtos.DisplayType obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard for DisplayType.
        if(((object)obj).GetType() != typeof(global::AppProtos.DisplayType)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.DisplayType), ((object)obj).GetType());
        {
            // displayTypeId 0 is omitted.
            uint value = obj.displayTypeId;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // displayTypeName is omitted when empty.
            string value = obj.displayTypeName;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        // Extension data follows field 2.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads DisplayType, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.DisplayType ReadDisplayType(global::AppProtos.DisplayType obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Two known fields; anything else is kept.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.DisplayType)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DisplayType(), reader);
                // displayTypeId, field 1.
                obj.displayTypeId = reader.ReadUInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.DisplayType)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DisplayType(), reader);
                {
                    string value = reader.ReadString();
                    // displayTypeName keeps its prior value on a null read.
                    if(value != null) obj.displayTypeName = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.DisplayType)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DisplayType(), reader);
                // Unknown numbers go to extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // Empty input yields a DisplayType.
        if(obj == default(global::AppProtos.DisplayType)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DisplayType(), reader);
        return obj;
    }
    /// <summary>
    /// Writes DisplayedTask field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteDisplayedTask(global::AppProtos.DisplayedTask obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard for DisplayedTask.
        if(((object)obj).GetType() != typeof(global::AppProtos.DisplayedTask)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.DisplayedTask), ((object)obj).GetType());
        {
            // Unlike Costar's taskId, this taskId is omitted when it is 0.
            int value = obj.taskId;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        // Each Reward is nested as its own field-2 entry through WriteReward.
        if(obj.rewards != null)
        {
            foreach(global::AppProtos.Reward item in obj.rewards)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteReward(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // clickedCount 0 is omitted; negative counts would take ten bytes.
            int value = obj.clickedCount;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            // dateLastCompleted is a signed long, unlike the ulong dates elsewhere in this file.
            // It is omitted at 0, and a negative value takes ten bytes.
            long value = obj.dateLastCompleted;
            if(value != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            }
        }
        // Extension data follows field 4.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads DisplayedTask, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.DisplayedTask ReadDisplayedTask(global::AppProtos.DisplayedTask obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Fields 1 to 4 may come in any order.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.DisplayedTask)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DisplayedTask(), reader);
                // taskId, field 1.
                obj.taskId = reader.ReadInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.DisplayedTask)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DisplayedTask(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each reward is read fresh.
                    global::AppProtos.Reward item = ReadReward(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Rewards are appended in wire order.
                    obj.rewards.Add(item);
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.DisplayedTask)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DisplayedTask(), reader);
                // clickedCount, field 3.
                obj.clickedCount = reader.ReadInt32();
                break;
            case 4:
                if(obj == default(global::AppProtos.DisplayedTask)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DisplayedTask(), reader);
                // dateLastCompleted is read as a signed 64-bit varint.
                obj.dateLastCompleted = reader.ReadInt64();
                break;
            default:
                if(obj == default(global::AppProtos.DisplayedTask)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DisplayedTask(), reader);
                // Unknown numbers go to extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // Empty input yields a task, so both displayedTasks and goalTasks lists receive objects,
        // never null.
        if(obj == default(global::AppProtos.DisplayedTask)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DisplayedTask(), reader);
        return obj;
    }
    /// <summary>
    /// Writes EquippedBodyItem field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteEquippedBodyItem(global::AppProtos.EquippedBodyItem obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard for EquippedBodyItem.
        if(((object)obj).GetType() != typeof(global::AppProtos.EquippedBodyItem)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.EquippedBodyItem), ((object)obj).GetType());
        {
            // bodyEquipCategoryId 0 is omitted.
            int value = obj.bodyEquipCategoryId;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            // refId 0 is omitted. An EquippedBodyItem with both fields 0 writes an empty body, yet
            // still counts as one list entry.
            int value = obj.refId;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        // Extension data follows field 2.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads EquippedBodyItem, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.EquippedBodyItem ReadEquippedBodyItem(global::AppProtos.EquippedBodyItem obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Two known fields.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.EquippedBodyItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.EquippedBodyItem(), reader);
                // bodyEquipCategoryId, field 1.
                obj.bodyEquipCategoryId = reader.ReadInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.EquippedBodyItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.EquippedBodyItem(), reader);
                // refId, field 2.
                obj.refId = reader.ReadInt32();
                break;
            default:
                if(obj == default(global::AppProtos.EquippedBodyItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.EquippedBodyItem(), reader);
                // Unknown numbers go to extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // Empty input still yields an object, so an all-zero item keeps its slot in the list.
        if(obj == default(global::AppProtos.EquippedBodyItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.EquippedBodyItem(), reader);
        return obj;
    }
    /// <summary>
    /// Writes Event field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteEvent(global::AppProtos.Event obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard for Event.
        if(((object)obj).GetType() != typeof(global::AppProtos.Event)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.Event), ((object)obj).GetType());
        {
            // id 0 is omitted.
            uint value = obj.id;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            global::AppProtos.Event.Type value = obj.type;
            if(value != global::AppProtos.Event.Type.TODO)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                switch(value)
                {
                    case global::AppProtos.Event.Type.TODO: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.Event.Type.GOTO: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case global::AppProtos.Event.Type.load_scene: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                    case global::AppProtos.Event.Type.refresh_entrances: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                    case global::AppProtos.Event.Type.refresh_chats: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
                    case global::AppProtos.Event.Type.refresh_dialogues: ProtoBuf.ProtoWriter.WriteInt32(6, writer); break;
                    case global::AppProtos.Event.Type.start_project: ProtoBuf.ProtoWriter.WriteInt32(7, writer); break;
                    case global::AppProtos.Event.Type.start_project_aud: ProtoBuf.ProtoWriter.WriteInt32(8, writer); break;
                    case global::AppProtos.Event.Type.start_project_working: ProtoBuf.ProtoWriter.WriteInt32(9, writer); break;
                    // For example play_sound is written as 10, so the field costs two bytes:
                    // header 16 and value 10.
                    case global::AppProtos.Event.Type.play_sound: ProtoBuf.ProtoWriter.WriteInt32(10, writer); break;
                    case global::AppProtos.Event.Type.set_privomex_vision: ProtoBuf.ProtoWriter.WriteInt32(11, writer); break;
                    case global::AppProtos.Event.Type.buy_property: ProtoBuf.ProtoWriter.WriteInt32(12, writer); break;
                    case global::AppProtos.Event.Type.play_anim_happy: ProtoBuf.ProtoWriter.WriteInt32(13, writer); break;
                    case global::AppProtos.Event.Type.play_anim_sad: ProtoBuf.ProtoWriter.WriteInt32(14, writer); break;
                    case global::AppProtos.Event.Type.play_anim_excited: ProtoBuf.ProtoWriter.WriteInt32(15, writer); break;
                    case global::AppProtos.Event.Type.play_anim_surprised: ProtoBuf.ProtoWriter.WriteInt32(16, writer); break;
                    case global::AppProtos.Event.Type.play_anim_derp: ProtoBuf.ProtoWriter.WriteInt32(17, writer); break;
                    case global::AppProtos.Event.Type.play_anim_angry: ProtoBuf.ProtoWriter.WriteInt32(18, writer); break;
                    case global::AppProtos.Event.Type.play_anim_love: ProtoBuf.ProtoWriter.WriteInt32(19, writer); break;
                    case global::AppProtos.Event.Type.play_anim_wink: ProtoBuf.ProtoWriter.WriteInt32(20, writer); break;
                    case global::AppProtos.Event.Type.continue_project: ProtoBuf.ProtoWriter.WriteInt32(21, writer); break;
                    case global::AppProtos.Event.Type.play_anim_sing: ProtoBuf.ProtoWriter.WriteInt32(22, writer); break;
                    case global::AppProtos.Event.Type.play_anim_approve: ProtoBuf.ProtoWriter.WriteInt32(23, writer); break;
                    case global::AppProtos.Event.Type.play_anim_disapprove: ProtoBuf.ProtoWriter.WriteInt32(24, writer); break;
                    case global::AppProtos.Event.Type.play_anim_extra: ProtoBuf.ProtoWriter.WriteInt32(25, writer); break;
                    case global::AppProtos.Event.Type.add_npc: ProtoBuf.ProtoWriter.WriteInt32(26, writer); break;
                    case global::AppProtos.Event.Type.reject_random: ProtoBuf.ProtoWriter.WriteInt32(27, writer); break;
                    case global::AppProtos.Event.Type.add_contact: ProtoBuf.ProtoWriter.WriteInt32(28, writer); break;
                    case global::AppProtos.Event.Type.add_contact_paid: ProtoBuf.ProtoWriter.WriteInt32(29, writer); break;
                    // A value that is none of the 29 members throws.
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        {
            // The string field is also called value. It is field 3 and is omitted when empty.
            string value = obj.value;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        // Extension data follows field 3.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads Event, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.Event ReadEvent(global::AppProtos.Event obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Fields 1 to 3 may come in any order.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.Event)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Event(), reader);
                // id, field 1.
                obj.id = reader.ReadUInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.Event)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Event(), reader);
                {
                    // The placeholder is replaced before use, or the read throws.
                    global::AppProtos.Event.Type value = default(global::AppProtos.Event.Type);
                    {
                        // The wire number is read as int32.
                        int rawValue = reader.ReadInt32();
                        // Raw 13 becomes play_anim_happy and raw 29 add_contact_paid. Raw 0 and
                        // raw 30 both throw.
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.Event.Type.TODO; break;
                            case 2: value = global::AppProtos.Event.Type.GOTO; break;
                            case 3: value = global::AppProtos.Event.Type.load_scene; break;
                            case 4: value = global::AppProtos.Event.Type.refresh_entrances; break;
                            case 5: value = global::AppProtos.Event.Type.refresh_chats; break;
                            case 6: value = global::AppProtos.Event.Type.refresh_dialogues; break;
                            case 7: value = global::AppProtos.Event.Type.start_project; break;
                            case 8: value = global::AppProtos.Event.Type.start_project_aud; break;
                            case 9: value = global::AppProtos.Event.Type.start_project_working; break;
                            case 10: value = global::AppProtos.Event.Type.play_sound; break;
                            case 11: value = global::AppProtos.Event.Type.set_privomex_vision; break;
                            case 12: value = global::AppProtos.Event.Type.buy_property; break;
                            case 13: value = global::AppProtos.Event.Type.play_anim_happy; break;
                            case 14: value = global::AppProtos.Event.Type.play_anim_sad; break;
                            case 15: value = global::AppProtos.Event.Type.play_anim_excited; break;
                            case 16: value = global::AppProtos.Event.Type.play_anim_surprised; break;
                            case 17: value = global::AppProtos.Event.Type.play_anim_derp; break;
                            case 18: value = global::AppProtos.Event.Type.play_anim_angry; break;
                            case 19: value = global::AppProtos.Event.Type.play_anim_love; break;
                            case 20: value = global::AppProtos.Event.Type.play_anim_wink; break;
                            case 21: value = global::AppProtos.Event.Type.continue_project; break;
                            case 22: value = global::AppProtos.Event.Type.play_anim_sing; break;
                            case 23: value = global::AppProtos.Event.Type.play_anim_approve; break;
                            case 24: value = global::AppProtos.Event.Type.play_anim_disapprove; break;
                            case 25: value = global::AppProtos.Event.Type.play_anim_extra; break;
                            case 26: value = global::AppProtos.Event.Type.add_npc; break;
                            case 27: value = global::AppProtos.Event.Type.reject_random; break;
                            case 28: value = global::AppProtos.Event.Type.add_contact; break;
                            case 29: value = global::AppProtos.Event.Type.add_contact_paid; break;
                            // An unknown event number aborts the read of the whole enclosing
                            // message.
                            default: reader.ThrowEnumException(typeof(global::AppProtos.Event.Type), rawValue); break;
                        }
                    }
                    // Stored only after a successful mapping.
                    obj.type = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.Event)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Event(), reader);
                {
                    string value = reader.ReadString();
                    // value keeps its prior contents on a null read.
                    if(value != null) obj.value = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.Event)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Event(), reader);
                // Unknown numbers go to extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // Empty input yields an Event, so Outcome.events receives no null entries.
        if(obj == default(global::AppProtos.Event)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Event(), reader);
        return obj;
    }
    /// <summary>
    /// Writes FameLeaderboardPosition field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteFameLeaderboardPosition(global::AppProtos.FameLeaderboardPosition obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard for FameLeaderboardPosition.
        if(((object)obj).GetType() != typeof(global::AppProtos.FameLeaderboardPosition)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.FameLeaderboardPosition), ((object)obj).GetType());
        {
            // This id is a string, sent as field 1 only when non-empty.
            string value = obj.id;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // Unranked is the member left off.
            global::AppProtos.FameLeague value = obj.league;
            if(value != global::AppProtos.FameLeague.Unranked)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                // Mapping: Unranked 1, Bronze 2, Silver 3, Gold 4, Platinum 5, Diamond 6.
                switch(value)
                {
                    case global::AppProtos.FameLeague.Unranked: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.FameLeague.Bronze: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case global::AppProtos.FameLeague.Silver: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                    case global::AppProtos.FameLeague.Gold: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                    case global::AppProtos.FameLeague.Platinum: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
                    case global::AppProtos.FameLeague.Diamond: ProtoBuf.ProtoWriter.WriteInt32(6, writer); break;
                    // Any other league value throws.
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        {
            // rank is a signed long, omitted at 0.
            long value = obj.rank;
            if(value != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            }
        }
        {
            // username, field 4, is omitted when empty.
            string value = obj.username;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // delta is a signed int. Zero is omitted, and a negative delta such as -3 costs a
            // ten-byte varint.
            int value = obj.delta;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            // fanCount is a double in eight fixed bytes. 0 and -0 are omitted, and NaN is written.
            double value = obj.fanCount;
            if(value != 0d)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed64, writer);
                ProtoBuf.ProtoWriter.WriteDouble(value, writer);
            }
        }
        {
            // highlight false is omitted.
            bool value = obj.highlight;
            if(value != false)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
            }
        }
        {
            // fame 0 is omitted.
            int value = obj.fame;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        // Extension data follows field 8.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads FameLeaderboardPosition, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.FameLeaderboardPosition ReadFameLeaderboardPosition(global::AppProtos.FameLeaderboardPosition obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Fields 1 to 8 may come in any order.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.FameLeaderboardPosition)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FameLeaderboardPosition(), reader);
                {
                    string value = reader.ReadString();
                    // id keeps its prior value on a null read.
                    if(value != null) obj.id = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.FameLeaderboardPosition)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FameLeaderboardPosition(), reader);
                {
                    // The placeholder is replaced before use, or the read throws.
                    global::AppProtos.FameLeague value = default(global::AppProtos.FameLeague);
                    {
                        int rawValue = reader.ReadInt32();
                        // Raw 4 becomes Gold; raw 7 throws.
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.FameLeague.Unranked; break;
                            case 2: value = global::AppProtos.FameLeague.Bronze; break;
                            case 3: value = global::AppProtos.FameLeague.Silver; break;
                            case 4: value = global::AppProtos.FameLeague.Gold; break;
                            case 5: value = global::AppProtos.FameLeague.Platinum; break;
                            case 6: value = global::AppProtos.FameLeague.Diamond; break;
                            // An unknown league number aborts the read.
                            default: reader.ThrowEnumException(typeof(global::AppProtos.FameLeague), rawValue); break;
                        }
                    }
                    // Stored only after a successful mapping.
                    obj.league = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.FameLeaderboardPosition)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FameLeaderboardPosition(), reader);
                // rank is read as a signed 64-bit varint.
                obj.rank = reader.ReadInt64();
                break;
            case 4:
                if(obj == default(global::AppProtos.FameLeaderboardPosition)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FameLeaderboardPosition(), reader);
                {
                    string value = reader.ReadString();
                    // username, field 4.
                    if(value != null) obj.username = value;
                }
                break;
            case 5:
                if(obj == default(global::AppProtos.FameLeaderboardPosition)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FameLeaderboardPosition(), reader);
                // delta is read as signed, so the ten-byte -3 comes back as -3.
                obj.delta = reader.ReadInt32();
                break;
            case 6:
                if(obj == default(global::AppProtos.FameLeaderboardPosition)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FameLeaderboardPosition(), reader);
                // ReadDouble reads the eight fixed bytes written by WriteDouble.
                obj.fanCount = reader.ReadDouble();
                break;
            case 7:
                if(obj == default(global::AppProtos.FameLeaderboardPosition)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FameLeaderboardPosition(), reader);
                // highlight, field 7.
                obj.highlight = reader.ReadBoolean();
                break;
            case 8:
                if(obj == default(global::AppProtos.FameLeaderboardPosition)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FameLeaderboardPosition(), reader);
                // fame, field 8.
                obj.fame = reader.ReadInt32();
                break;
            default:
                if(obj == default(global::AppProtos.FameLeaderboardPosition)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FameLeaderboardPosition(), reader);
                // Unknown numbers go to extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // Empty input yields a position.
        if(obj == default(global::AppProtos.FameLeaderboardPosition)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FameLeaderboardPosition(), reader);
        return obj;
    }
    /// <summary>
    /// Writes FurnitureItem field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteFurnitureItem(global::AppProtos.FurnitureItem obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard for FurnitureItem.
        if(((object)obj).GetType() != typeof(global::AppProtos.FurnitureItem)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.FurnitureItem), ((object)obj).GetType());
        {
            // id 0 is omitted.
            uint value = obj.id;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // displayName is omitted when empty.
            string value = obj.displayName;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // imageNameKey is omitted when empty.
            string value = obj.imageNameKey;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // itemCategoryId 0 is omitted.
            uint value = obj.itemCategoryId;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // tint is unsigned here, so even its largest value, 4294967295, takes five bytes
            // rather than the ten a negative BodyItem tint would.
            uint value = obj.tint;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // The fields from unlockTypeId on sit one number lower than in BodyItem, since
            // FurnitureItem has no genderId. The two layouts cannot be read with each other's
            // reader.
            uint value = obj.unlockTypeId;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // unlockValue, field 7, is omitted at 0.
            uint value = obj.unlockValue;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // softCurrencyValue, field 8.
            uint value = obj.softCurrencyValue;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // hardCurrencyValue, field 9.
            uint value = obj.hardCurrencyValue;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // The bonus fields 10 to 15 are unsigned varints, omitted at 0.
            uint value = obj.recordingBonus;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            uint value = obj.videoBonus;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            uint value = obj.concertBonus;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            uint value = obj.casualBonus;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            uint value = obj.formalBonus;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // fashionBonus is field 15, the last one-byte header here.
            uint value = obj.fashionBonus;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // locationId is field 16, so it has a two-byte header; 0 is omitted.
            uint value = obj.locationId;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // textureBundle is field 17 here, against 18 in BodyItem. It is nested through
            // WriteTextureBundle whenever non-null.
            global::AppProtos.TextureBundle value = obj.textureBundle;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WriteTextureBundle(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Extension data follows field 17.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads FurnitureItem, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.FurnitureItem ReadFurnitureItem(global::AppProtos.FurnitureItem obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Fields 1 to 17 may come in any order.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.FurnitureItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FurnitureItem(), reader);
                // id, field 1.
                obj.id = reader.ReadUInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.FurnitureItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FurnitureItem(), reader);
                {
                    string value = reader.ReadString();
                    // displayName keeps its prior value on a null read.
                    if(value != null) obj.displayName = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.FurnitureItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FurnitureItem(), reader);
                {
                    string value = reader.ReadString();
                    // imageNameKey, field 3.
                    if(value != null) obj.imageNameKey = value;
                }
                break;
            case 4:
                if(obj == default(global::AppProtos.FurnitureItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FurnitureItem(), reader);
                // itemCategoryId, field 4.
                obj.itemCategoryId = reader.ReadUInt32();
                break;
            case 5:
                if(obj == default(global::AppProtos.FurnitureItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FurnitureItem(), reader);
                // tint is read unsigned, matching WriteUInt32.
                obj.tint = reader.ReadUInt32();
                break;
            case 6:
                if(obj == default(global::AppProtos.FurnitureItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FurnitureItem(), reader);
                // unlockTypeId, field 6.
                obj.unlockTypeId = reader.ReadUInt32();
                break;
            case 7:
                if(obj == default(global::AppProtos.FurnitureItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FurnitureItem(), reader);
                // unlockValue, field 7.
                obj.unlockValue = reader.ReadUInt32();
                break;
            case 8:
                if(obj == default(global::AppProtos.FurnitureItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FurnitureItem(), reader);
                // softCurrencyValue, field 8.
                obj.softCurrencyValue = reader.ReadUInt32();
                break;
            case 9:
                if(obj == default(global::AppProtos.FurnitureItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FurnitureItem(), reader);
                // hardCurrencyValue, field 9.
                obj.hardCurrencyValue = reader.ReadUInt32();
                break;
            case 10:
                if(obj == default(global::AppProtos.FurnitureItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FurnitureItem(), reader);
                // The six bonus fields 10 to 15 are each a plain overwrite.
                obj.recordingBonus = reader.ReadUInt32();
                break;
            case 11:
                if(obj == default(global::AppProtos.FurnitureItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FurnitureItem(), reader);
                obj.videoBonus = reader.ReadUInt32();
                break;
            case 12:
                if(obj == default(global::AppProtos.FurnitureItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FurnitureItem(), reader);
                obj.concertBonus = reader.ReadUInt32();
                break;
            case 13:
                if(obj == default(global::AppProtos.FurnitureItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FurnitureItem(), reader);
                obj.casualBonus = reader.ReadUInt32();
                break;
            case 14:
                if(obj == default(global::AppProtos.FurnitureItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FurnitureItem(), reader);
                obj.formalBonus = reader.ReadUInt32();
                break;
            case 15:
                if(obj == default(global::AppProtos.FurnitureItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FurnitureItem(), reader);
                obj.fashionBonus = reader.ReadUInt32();
                break;
            case 16:
                if(obj == default(global::AppProtos.FurnitureItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FurnitureItem(), reader);
                // locationId, field 16.
                obj.locationId = reader.ReadUInt32();
                break;
            case 17:
                if(obj == default(global::AppProtos.FurnitureItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FurnitureItem(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Repeated field 17 entries merge into the existing bundle.
                    global::AppProtos.TextureBundle value = ReadTextureBundle(obj.textureBundle, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Stores the merged or new bundle.
                    if(value != null) obj.textureBundle = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.FurnitureItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FurnitureItem(), reader);
                // Unknown numbers, including 18 and above, go to extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // Empty input yields a FurnitureItem.
        if(obj == default(global::AppProtos.FurnitureItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FurnitureItem(), reader);
        return obj;
    }
    /// <summary>
    /// Writes NewsOutlet field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteNewsOutlet(global::AppProtos.NewsOutlet obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard for NewsOutlet.
        if(((object)obj).GetType() != typeof(global::AppProtos.NewsOutlet)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.NewsOutlet), ((object)obj).GetType());
        {
            // newsOutletId 0 is omitted.
            uint value = obj.newsOutletId;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // displayName is omitted when empty.
            string value = obj.displayName;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // feedName is omitted when empty.
            string value = obj.feedName;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // imageUrl is sent as a plain string, unchecked, and omitted when empty.
            string value = obj.imageUrl;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // version 0 is omitted, so version 0 and a missing version read the same.
            uint value = obj.version;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        // Extension data follows field 5.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads NewsOutlet, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.NewsOutlet ReadNewsOutlet(global::AppProtos.NewsOutlet obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Fields 1 to 5 may come in any order.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.NewsOutlet)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.NewsOutlet(), reader);
                // newsOutletId, field 1.
                obj.newsOutletId = reader.ReadUInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.NewsOutlet)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.NewsOutlet(), reader);
                {
                    string value = reader.ReadString();
                    // displayName, field 2.
                    if(value != null) obj.displayName = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.NewsOutlet)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.NewsOutlet(), reader);
                {
                    string value = reader.ReadString();
                    // feedName, field 3.
                    if(value != null) obj.feedName = value;
                }
                break;
            case 4:
                if(obj == default(global::AppProtos.NewsOutlet)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.NewsOutlet(), reader);
                {
                    string value = reader.ReadString();
                    // imageUrl, field 4.
                    if(value != null) obj.imageUrl = value;
                }
                break;
            case 5:
                if(obj == default(global::AppProtos.NewsOutlet)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.NewsOutlet(), reader);
                // version, field 5; a repeat overwrites.
                obj.version = reader.ReadUInt32();
                break;
            default:
                if(obj == default(global::AppProtos.NewsOutlet)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.NewsOutlet(), reader);
                // Unknown numbers go to extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // Empty input yields a NewsOutlet.
        if(obj == default(global::AppProtos.NewsOutlet)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.NewsOutlet(), reader);
        return obj;
    }
    /// <summary>
    /// Writes Outcome field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteOutcome(global::AppProtos.Outcome obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard for Outcome.
        if(((object)obj).GetType() != typeof(global::AppProtos.Outcome)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.Outcome), ((object)obj).GetType());
        {
            // outcomeId 0 is omitted.
            uint value = obj.outcomeId;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        // The four lists are written grouped by field: all rewards, then all varChanges, events
        // and stringChanges. Order within each list is kept, but any interleaving among lists in
        // the input is not.
        if(obj.rewards != null)
        {
            // Each reward becomes a field-2 sub-item.
            foreach(global::AppProtos.Reward item in obj.rewards)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteReward(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Each VarChange is nested through WriteVarChange under field 3.
        if(obj.varChanges != null)
        {
            foreach(global::AppProtos.VarChange item in obj.varChanges)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteVarChange(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Each Event is nested under field 4, and WriteEvent throws on an undeclared event type.
        if(obj.events != null)
        {
            foreach(global::AppProtos.Event item in obj.events)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteEvent(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Each StringChange is nested under field 5.
        if(obj.stringChanges != null)
        {
            foreach(global::AppProtos.StringChange item in obj.stringChanges)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteStringChange(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Extension data follows the four lists.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads Outcome, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.Outcome ReadOutcome(global::AppProtos.Outcome obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Lists may arrive interleaved; each field number appends to its own list.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.Outcome)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Outcome(), reader);
                // outcomeId, field 1.
                obj.outcomeId = reader.ReadUInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.Outcome)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Outcome(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each reward is read fresh.
                    global::AppProtos.Reward item = ReadReward(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Appends to rewards. Merging into an Outcome that already has rewards adds to
                    // them.
                    obj.rewards.Add(item);
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.Outcome)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Outcome(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each VarChange is read fresh.
                    global::AppProtos.VarChange item = ReadVarChange(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Appended in wire order.
                    obj.varChanges.Add(item);
                }
                break;
            case 4:
                if(obj == default(global::AppProtos.Outcome)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Outcome(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each Event is read fresh, and an unknown event number throws from here.
                    global::AppProtos.Event item = ReadEvent(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Appended in wire order.
                    obj.events.Add(item);
                }
                break;
            case 5:
                if(obj == default(global::AppProtos.Outcome)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Outcome(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each StringChange is read fresh.
                    global::AppProtos.StringChange item = ReadStringChange(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Appended in wire order.
                    obj.stringChanges.Add(item);
                }
                break;
            default:
                if(obj == default(global::AppProtos.Outcome)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Outcome(), reader);
                // Unknown numbers go to extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // Empty input yields an Outcome with whatever lists construction gives it.
        if(obj == default(global::AppProtos.Outcome)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Outcome(), reader);
        return obj;
    }
    /// <summary>
    /// Writes PayloadSecurity field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WritePayloadSecurity(global::AppProtos.PayloadSecurity obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard for PayloadSecurity.
        if(((object)obj).GetType() != typeof(global::AppProtos.PayloadSecurity)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.PayloadSecurity), ((object)obj).GetType());
        {
            // userId is omitted when empty.
            string value = obj.userId;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // sessionKey is sent as a plain string under field 2 and omitted when empty.
            string value = obj.sessionKey;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // syncSeq is an unsigned 64-bit varint, omitted at 0, so a sequence of 0 is
            // indistinguishable from none.
            ulong value = obj.syncSeq;
            if(value != 0UL)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt64(value, writer);
            }
        }
        // Extension data follows field 3.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads PayloadSecurity, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.PayloadSecurity ReadPayloadSecurity(global::AppProtos.PayloadSecurity obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Fields 1 to 3 may come in any order.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.PayloadSecurity)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.PayloadSecurity(), reader);
                {
                    string value = reader.ReadString();
                    // userId keeps its prior value on a null read.
                    if(value != null) obj.userId = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.PayloadSecurity)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.PayloadSecurity(), reader);
                {
                    string value = reader.ReadString();
                    // sessionKey, field 2.
                    if(value != null) obj.sessionKey = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.PayloadSecurity)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.PayloadSecurity(), reader);
                // syncSeq is read as an unsigned 64-bit varint, and a repeat overwrites.
                obj.syncSeq = reader.ReadUInt64();
                break;
            default:
                if(obj == default(global::AppProtos.PayloadSecurity)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.PayloadSecurity(), reader);
                // Unknown numbers go to extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // Empty input yields a PayloadSecurity.
        if(obj == default(global::AppProtos.PayloadSecurity)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.PayloadSecurity(), reader);
        return obj;
    }
    /// <summary>
    /// Reads Project, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.Project ReadProject(global::AppProtos.Project obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Known numbers are 1 to 5, 9, 12, 13 and 15 to 22; every other number falls to the
        // default branch.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.Project)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Project(), reader);
                // projectId is unsigned here, unlike the signed projectId of CurrentProject.
                obj.projectId = reader.ReadUInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.Project)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Project(), reader);
                {
                    // The placeholder is replaced before use, or the read throws.
                    global::AppProtos.Project.Type value = default(global::AppProtos.Project.Type);
                    {
                        int rawValue = reader.ReadInt32();
                        // Mapping: professional 1, songrecord 2, concert 3, musicvideo 4, none 5.
                        // Raw 6 throws.
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.Project.Type.professional; break;
                            case 2: value = global::AppProtos.Project.Type.songrecord; break;
                            case 3: value = global::AppProtos.Project.Type.concert; break;
                            case 4: value = global::AppProtos.Project.Type.musicvideo; break;
                            case 5: value = global::AppProtos.Project.Type.none; break;
                            // An unknown project type aborts the read.
                            default: reader.ThrowEnumException(typeof(global::AppProtos.Project.Type), rawValue); break;
                        }
                    }
                    // Wire field 2 is stored in the member projectType.
                    obj.projectType = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.Project)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Project(), reader);
                // projectRoleId, field 3.
                obj.projectRoleId = reader.ReadUInt32();
                break;
            case 4:
                if(obj == default(global::AppProtos.Project)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Project(), reader);
                // randomlyAssigned, field 4.
                obj.randomlyAssigned = reader.ReadBoolean();
                break;
            case 5:
                if(obj == default(global::AppProtos.Project)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Project(), reader);
                {
                    string value = reader.ReadString();
                    // music keeps its prior value on a null read.
                    if(value != null) obj.music = value;
                }
                break;
            case 9:
                if(obj == default(global::AppProtos.Project)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Project(), reader);
                {
                    string value = reader.ReadString();
                    // name comes from field 9; numbers 6 to 8 are not handled here.
                    if(value != null) obj.name = value;
                }
                break;
            case 12:
                if(obj == default(global::AppProtos.Project)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Project(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Repeated field 12 entries merge into the existing auditionScene.
                    global::AppProtos.AuditionScene value = ReadAuditionScene(obj.auditionScene, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Stores the merged or new scene.
                    if(value != null) obj.auditionScene = value;
                }
                break;
            case 13:
                if(obj == default(global::AppProtos.Project)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Project(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each WorkingScene is read fresh.
                    global::AppProtos.WorkingScene item = ReadWorkingScene(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Appended in wire order.
                    obj.workingScenes.Add(item);
                }
                break;
            case 15:
                if(obj == default(global::AppProtos.Project)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Project(), reader);
                {
                    string value = reader.ReadString();
                    // filename, field 15.
                    if(value != null) obj.filename = value;
                }
                break;
            case 16:
                if(obj == default(global::AppProtos.Project)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Project(), reader);
                {
                    string value = reader.ReadString();
                    // songTitleOverride, field 16.
                    if(value != null) obj.songTitleOverride = value;
                }
                break;
            case 17:
                if(obj == default(global::AppProtos.Project)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Project(), reader);
                {
                    string value = reader.ReadString();
                    // songTypeOverride, field 17.
                    if(value != null) obj.songTypeOverride = value;
                }
                break;
            case 18:
                if(obj == default(global::AppProtos.Project)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Project(), reader);
                // priority, field 18.
                obj.priority = reader.ReadUInt32();
                break;
            case 19:
                if(obj == default(global::AppProtos.Project)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Project(), reader);
                // newsOutletId is unsigned here and signed in UserNewsfeedData.
                obj.newsOutletId = reader.ReadUInt32();
                break;
            case 20:
                if(obj == default(global::AppProtos.Project)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Project(), reader);
                {
                    string value = reader.ReadString();
                    // completionFeedMessage, field 20.
                    if(value != null) obj.completionFeedMessage = value;
                }
                break;
            case 21:
                if(obj == default(global::AppProtos.Project)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Project(), reader);
                // Accepts packed or unpacked costarSkillSlots. The slots [1, 1, 2] add three
                // entries either way, with duplicates kept.
                if(reader.WireType == ProtoBuf.WireType.String)
                {
                    // The loop inside this block reads varints until the packed block ends.
                    ProtoBuf.SubItemToken packed = ProtoBuf.ProtoReader.StartSubItem(reader);
                    while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) obj.costarSkillSlots.Add(reader.ReadInt32());
                    // Returns to the Project header loop.
                    ProtoBuf.ProtoReader.EndSubItem(packed, reader);
                }
                else obj.costarSkillSlots.Add(reader.ReadInt32());
                break;
            case 22:
                if(obj == default(global::AppProtos.Project)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Project(), reader);
                // points is signed, field 22.
                obj.points = reader.ReadInt32();
                break;
            default:
                if(obj == default(global::AppProtos.Project)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Project(), reader);
                // Numbers 6, 7, 8, 10, 11, 14 and above 22 are kept as extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // Empty input yields a Project.
        if(obj == default(global::AppProtos.Project)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Project(), reader);
        return obj;
    }
    /// <summary>
    /// Writes ProjectAuditionChat field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteProjectAuditionChat(global::AppProtos.ProjectAuditionChat obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard for ProjectAuditionChat.
        if(((object)obj).GetType() != typeof(global::AppProtos.ProjectAuditionChat)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.ProjectAuditionChat), ((object)obj).GetType());
        {
            // auditionChatId 0 is omitted.
            uint value = obj.auditionChatId;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // projectNpcName is omitted when empty.
            string value = obj.projectNpcName;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // body is omitted when empty.
            string value = obj.body;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // command is sent as an opaque string; nothing here parses it.
            string value = obj.command;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        // Extension data follows field 4.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads ProjectAuditionChat, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.ProjectAuditionChat ReadProjectAuditionChat(global::AppProtos.ProjectAuditionChat obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Fields 1 to 4 may come in any order.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.ProjectAuditionChat)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectAuditionChat(), reader);
                // auditionChatId, field 1.
                obj.auditionChatId = reader.ReadUInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.ProjectAuditionChat)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectAuditionChat(), reader);
                {
                    string value = reader.ReadString();
                    // projectNpcName, field 2.
                    if(value != null) obj.projectNpcName = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.ProjectAuditionChat)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectAuditionChat(), reader);
                {
                    string value = reader.ReadString();
                    // body, field 3.
                    if(value != null) obj.body = value;
                }
                break;
            case 4:
                if(obj == default(global::AppProtos.ProjectAuditionChat)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectAuditionChat(), reader);
                {
                    string value = reader.ReadString();
                    // command, field 4.
                    if(value != null) obj.command = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.ProjectAuditionChat)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectAuditionChat(), reader);
                // Unknown numbers go to extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // Empty input yields a chat, so AuditionScene's field 3 stores a non-null chat when
        // present.
        if(obj == default(global::AppProtos.ProjectAuditionChat)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectAuditionChat(), reader);
        return obj;
    }
    /// <summary>
    /// Writes ProjectNpc field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteProjectNpc(global::AppProtos.ProjectNpc obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard for ProjectNpc.
        if(((object)obj).GetType() != typeof(global::AppProtos.ProjectNpc)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.ProjectNpc), ((object)obj).GetType());
        {
            // projectNpcId 0 is omitted.
            uint value = obj.projectNpcId;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // uniqueId is omitted when empty.
            string value = obj.uniqueId;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // typeName is omitted when empty.
            string value = obj.typeName;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        // Extension data follows field 3.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads ProjectNpc, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.ProjectNpc ReadProjectNpc(global::AppProtos.ProjectNpc obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Fields 1 to 3 may come in any order.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.ProjectNpc)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectNpc(), reader);
                // projectNpcId, field 1.
                obj.projectNpcId = reader.ReadUInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.ProjectNpc)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectNpc(), reader);
                {
                    string value = reader.ReadString();
                    // uniqueId keeps its prior value on a null read.
                    if(value != null) obj.uniqueId = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.ProjectNpc)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectNpc(), reader);
                {
                    string value = reader.ReadString();
                    // typeName, field 3.
                    if(value != null) obj.typeName = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.ProjectNpc)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectNpc(), reader);
                // Unknown numbers go to extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // Empty input yields an NPC, so list counts match the number of field entries.
        if(obj == default(global::AppProtos.ProjectNpc)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectNpc(), reader);
        return obj;
    }
    /// <summary>
    /// Writes ProjectRoles field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteProjectRoles(global::AppProtos.ProjectRoles obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard for ProjectRoles.
        if(((object)obj).GetType() != typeof(global::AppProtos.ProjectRoles)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.ProjectRoles), ((object)obj).GetType());
        {
            // id 0 is omitted.
            uint value = obj.id;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // name is omitted when empty.
            string value = obj.name;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // level 0 is omitted.
            uint value = obj.level;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // time is unsigned and omitted at 0.
            uint value = obj.time;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // target is signed, omitted at 0, and takes ten bytes when negative.
            int value = obj.target;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            // minFame 0 is omitted; nothing here checks that minFame does not exceed maxFame.
            int value = obj.minFame;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            // maxFame 0 is omitted.
            int value = obj.maxFame;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            // fameRewardMin is a float in four fixed bytes, omitted at 0 or -0.
            float value = obj.fameRewardMin;
            if(value != 0f)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Fixed32, writer);
                ProtoBuf.ProtoWriter.WriteSingle(value, writer);
            }
        }
        {
            // fameRewardMax follows the same float rule.
            float value = obj.fameRewardMax;
            if(value != 0f)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Fixed32, writer);
                ProtoBuf.ProtoWriter.WriteSingle(value, writer);
            }
        }
        {
            // availableForRandomQuests false is omitted.
            bool value = obj.availableForRandomQuests;
            if(value != false)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
            }
        }
        {
            // outcome is nested as field 11 through WriteOutcome.
            global::AppProtos.Outcome value = obj.outcome;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WriteOutcome(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // extendProjectCost is field 12, omitted at 0.
            uint value = obj.extendProjectCost;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        // Extension data follows field 12.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads ProjectRoles, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.ProjectRoles ReadProjectRoles(global::AppProtos.ProjectRoles obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Fields 1 to 12 may come in any order.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.ProjectRoles)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectRoles(), reader);
                // id, field 1.
                obj.id = reader.ReadUInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.ProjectRoles)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectRoles(), reader);
                {
                    string value = reader.ReadString();
                    // name keeps its prior value on a null read.
                    if(value != null) obj.name = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.ProjectRoles)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectRoles(), reader);
                // level, field 3.
                obj.level = reader.ReadUInt32();
                break;
            case 4:
                if(obj == default(global::AppProtos.ProjectRoles)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectRoles(), reader);
                // time, field 4.
                obj.time = reader.ReadUInt32();
                break;
            case 5:
                if(obj == default(global::AppProtos.ProjectRoles)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectRoles(), reader);
                // target is read as signed.
                obj.target = reader.ReadInt32();
                break;
            case 6:
                if(obj == default(global::AppProtos.ProjectRoles)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectRoles(), reader);
                // minFame, field 6.
                obj.minFame = reader.ReadInt32();
                break;
            case 7:
                if(obj == default(global::AppProtos.ProjectRoles)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectRoles(), reader);
                // maxFame, field 7.
                obj.maxFame = reader.ReadInt32();
                break;
            case 8:
                if(obj == default(global::AppProtos.ProjectRoles)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectRoles(), reader);
                // fameRewardMin is read as a four-byte float.
                obj.fameRewardMin = reader.ReadSingle();
                break;
            case 9:
                if(obj == default(global::AppProtos.ProjectRoles)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectRoles(), reader);
                // fameRewardMax, field 9.
                obj.fameRewardMax = reader.ReadSingle();
                break;
            case 10:
                if(obj == default(global::AppProtos.ProjectRoles)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectRoles(), reader);
                // availableForRandomQuests, field 10.
                obj.availableForRandomQuests = reader.ReadBoolean();
                break;
            case 11:
                if(obj == default(global::AppProtos.ProjectRoles)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectRoles(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Repeated field 11 entries merge into the existing outcome, concatenating its
                    // lists.
                    global::AppProtos.Outcome value = ReadOutcome(obj.outcome, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Stores the merged or new outcome.
                    if(value != null) obj.outcome = value;
                }
                break;
            case 12:
                if(obj == default(global::AppProtos.ProjectRoles)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectRoles(), reader);
                // extendProjectCost, field 12.
                obj.extendProjectCost = reader.ReadUInt32();
                break;
            default:
                if(obj == default(global::AppProtos.ProjectRoles)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectRoles(), reader);
                // Unknown numbers go to extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // Empty input yields a ProjectRoles.
        if(obj == default(global::AppProtos.ProjectRoles)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectRoles(), reader);
        return obj;
    }
    /// <summary>
    /// Writes SinglePlaceableItemSet field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteSinglePlaceableItemSet(global::AppProtos.SinglePlaceableItemSet obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard for SinglePlaceableItemSet.
        if(((object)obj).GetType() != typeof(global::AppProtos.SinglePlaceableItemSet)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.SinglePlaceableItemSet), ((object)obj).GetType());
        {
            // placementButtonId 0 is omitted.
            int value = obj.placementButtonId;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            // selectedIndex 0 is omitted, so index 0 arrives as no field and the reader keeps its
            // prior index. A negative index such as -1 costs ten bytes.
            int value = obj.selectedIndex;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        // Each RefItem is nested under field 3 through WriteRefItem, in list order.
        if(obj.items != null)
        {
            foreach(global::AppProtos.RefItem item in obj.items)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteRefItem(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // categoryId comes after the list because it is field 4.
            int value = obj.categoryId;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        // Extension data follows field 4.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads SinglePlaceableItemSet, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.SinglePlaceableItemSet ReadSinglePlaceableItemSet(global::AppProtos.SinglePlaceableItemSet obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Fields 1 to 4 may come in any order.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.SinglePlaceableItemSet)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SinglePlaceableItemSet(), reader);
                // placementButtonId, field 1.
                obj.placementButtonId = reader.ReadInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.SinglePlaceableItemSet)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SinglePlaceableItemSet(), reader);
                // selectedIndex is read as signed; it is not checked against the item count.
                obj.selectedIndex = reader.ReadInt32();
                break;
            case 3:
                if(obj == default(global::AppProtos.SinglePlaceableItemSet)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SinglePlaceableItemSet(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each RefItem is read fresh.
                    global::AppProtos.RefItem item = ReadRefItem(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Appended in wire order, which selectedIndex refers to.
                    obj.items.Add(item);
                }
                break;
            case 4:
                if(obj == default(global::AppProtos.SinglePlaceableItemSet)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SinglePlaceableItemSet(), reader);
                // categoryId, field 4.
                obj.categoryId = reader.ReadInt32();
                break;
            default:
                if(obj == default(global::AppProtos.SinglePlaceableItemSet)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SinglePlaceableItemSet(), reader);
                // Unknown numbers go to extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // Empty input yields a set, so User.instruments gets no null entries.
        if(obj == default(global::AppProtos.SinglePlaceableItemSet)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SinglePlaceableItemSet(), reader);
        return obj;
    }
    /// <summary>
    /// Writes Skill field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteSkill(global::AppProtos.Skill obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard for Skill.
        if(((object)obj).GetType() != typeof(global::AppProtos.Skill)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.Skill), ((object)obj).GetType());
        {
            // id 0 is omitted.
            uint value = obj.id;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // displayName is omitted when empty.
            string value = obj.displayName;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // bodyCategoryId 0 is omitted.
            uint value = obj.bodyCategoryId;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // furnitureCategoryId 0 is omitted.
            uint value = obj.furnitureCategoryId;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        // Extension data follows field 4.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads Skill, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.Skill ReadSkill(global::AppProtos.Skill obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Fields 1 to 4 may come in any order.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.Skill)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Skill(), reader);
                // id, field 1.
                obj.id = reader.ReadUInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.Skill)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Skill(), reader);
                {
                    string value = reader.ReadString();
                    // displayName, field 2.
                    if(value != null) obj.displayName = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.Skill)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Skill(), reader);
                // bodyCategoryId, field 3.
                obj.bodyCategoryId = reader.ReadUInt32();
                break;
            case 4:
                if(obj == default(global::AppProtos.Skill)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Skill(), reader);
                // furnitureCategoryId, field 4.
                obj.furnitureCategoryId = reader.ReadUInt32();
                break;
            default:
                if(obj == default(global::AppProtos.Skill)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Skill(), reader);
                // Unknown numbers go to extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // Empty input yields a Skill.
        if(obj == default(global::AppProtos.Skill)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Skill(), reader);
        return obj;
    }
    /// <summary>
    /// Writes SkillAward field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteSkillAward(global::AppProtos.SkillAward obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard for SkillAward.
        if(((object)obj).GetType() != typeof(global::AppProtos.SkillAward)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.SkillAward), ((object)obj).GetType());
        {
            // skillId 0 is omitted here, unlike UserSkill, which always writes its skillId.
            int value = obj.skillId;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            // levelAward is nested as field 2 through WriteLevelAward whenever it is non-null.
            global::AppProtos.LevelAward value = obj.levelAward;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WriteLevelAward(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Extension data follows field 2.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads SkillAward, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.SkillAward ReadSkillAward(global::AppProtos.SkillAward obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Two known fields.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.SkillAward)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SkillAward(), reader);
                // skillId, field 1.
                obj.skillId = reader.ReadInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.SkillAward)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SkillAward(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Repeated field 2 entries merge into the existing levelAward.
                    global::AppProtos.LevelAward value = ReadLevelAward(obj.levelAward, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Stores the merged or new award.
                    if(value != null) obj.levelAward = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.SkillAward)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SkillAward(), reader);
                // Unknown numbers go to extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // Empty input yields a SkillAward.
        if(obj == default(global::AppProtos.SkillAward)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SkillAward(), reader);
        return obj;
    }
    /// <summary>
    /// Writes SongLeaderboardPosition field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteSongLeaderboardPosition(global::AppProtos.SongLeaderboardPosition obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard for SongLeaderboardPosition.
        if(((object)obj).GetType() != typeof(global::AppProtos.SongLeaderboardPosition)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.SongLeaderboardPosition), ((object)obj).GetType());
        {
            // id is a string, omitted when empty.
            string value = obj.id;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // rank is a signed long, omitted at 0.
            long value = obj.rank;
            if(value != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            }
        }
        {
            // songName is omitted when empty.
            string value = obj.songName;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // author is omitted when empty.
            string value = obj.author;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // authorId is omitted when empty.
            string value = obj.authorId;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // sales is a double in eight fixed bytes. 0 and -0 are omitted, and NaN is written.
            double value = obj.sales;
            if(value != 0d)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed64, writer);
                ProtoBuf.ProtoWriter.WriteDouble(value, writer);
            }
        }
        {
            // highlight false is omitted.
            bool value = obj.highlight;
            if(value != false)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
            }
        }
        {
            // delta is a signed long here and a signed int in FameLeaderboardPosition. A negative
            // delta takes ten bytes.
            long value = obj.delta;
            if(value != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            }
        }
        {
            // songTitle is nested as field 9 through WriteSongTitle whenever it is non-null.
            global::AppProtos.SongTitle value = obj.songTitle;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WriteSongTitle(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // hasVideo false is omitted.
            bool value = obj.hasVideo;
            if(value != false)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
            }
        }
        {
            // InspirationTypeEnum.None is left off, the same rule CurrentProject uses.
            global::AppProtos.InspirationTypeEnum value = obj.inspiration;
            if(value != global::AppProtos.InspirationTypeEnum.None)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
                // The same eight-member mapping as in CurrentProject, from None 1 to Fun 8.
                switch(value)
                {
                    case global::AppProtos.InspirationTypeEnum.None: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.InspirationTypeEnum.Love: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case global::AppProtos.InspirationTypeEnum.Adventure: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                    case global::AppProtos.InspirationTypeEnum.Rage: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                    case global::AppProtos.InspirationTypeEnum.Power: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
                    case global::AppProtos.InspirationTypeEnum.Beauty: ProtoBuf.ProtoWriter.WriteInt32(6, writer); break;
                    case global::AppProtos.InspirationTypeEnum.Magic: ProtoBuf.ProtoWriter.WriteInt32(7, writer); break;
                    case global::AppProtos.InspirationTypeEnum.Fun: ProtoBuf.ProtoWriter.WriteInt32(8, writer); break;
                    // Any other value throws.
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        // Extension data follows field 11.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads SongLeaderboardPosition, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.SongLeaderboardPosition ReadSongLeaderboardPosition(global::AppProtos.SongLeaderboardPosition obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Fields 1 to 11 may come in any order.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.SongLeaderboardPosition)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SongLeaderboardPosition(), reader);
                {
                    string value = reader.ReadString();
                    // id keeps its prior value on a null read.
                    if(value != null) obj.id = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.SongLeaderboardPosition)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SongLeaderboardPosition(), reader);
                // rank is read as a signed 64-bit varint.
                obj.rank = reader.ReadInt64();
                break;
            case 3:
                if(obj == default(global::AppProtos.SongLeaderboardPosition)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SongLeaderboardPosition(), reader);
                {
                    string value = reader.ReadString();
                    // songName, field 3.
                    if(value != null) obj.songName = value;
                }
                break;
            case 4:
                if(obj == default(global::AppProtos.SongLeaderboardPosition)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SongLeaderboardPosition(), reader);
                {
                    string value = reader.ReadString();
                    // author, field 4.
                    if(value != null) obj.author = value;
                }
                break;
            case 5:
                if(obj == default(global::AppProtos.SongLeaderboardPosition)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SongLeaderboardPosition(), reader);
                {
                    string value = reader.ReadString();
                    // authorId, field 5.
                    if(value != null) obj.authorId = value;
                }
                break;
            case 6:
                if(obj == default(global::AppProtos.SongLeaderboardPosition)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SongLeaderboardPosition(), reader);
                // sales is read as an eight-byte double.
                obj.sales = reader.ReadDouble();
                break;
            case 7:
                if(obj == default(global::AppProtos.SongLeaderboardPosition)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SongLeaderboardPosition(), reader);
                // highlight, field 7.
                obj.highlight = reader.ReadBoolean();
                break;
            case 8:
                if(obj == default(global::AppProtos.SongLeaderboardPosition)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SongLeaderboardPosition(), reader);
                // delta is read as signed 64-bit.
                obj.delta = reader.ReadInt64();
                break;
            case 9:
                if(obj == default(global::AppProtos.SongLeaderboardPosition)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SongLeaderboardPosition(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Repeated field 9 entries merge into the existing songTitle.
                    global::AppProtos.SongTitle value = ReadSongTitle(obj.songTitle, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Stores the merged or new title.
                    if(value != null) obj.songTitle = value;
                }
                break;
            case 10:
                if(obj == default(global::AppProtos.SongLeaderboardPosition)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SongLeaderboardPosition(), reader);
                // hasVideo, field 10.
                obj.hasVideo = reader.ReadBoolean();
                break;
            case 11:
                if(obj == default(global::AppProtos.SongLeaderboardPosition)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SongLeaderboardPosition(), reader);
                {
                    // The placeholder is replaced before use, or the read throws.
                    global::AppProtos.InspirationTypeEnum value = default(global::AppProtos.InspirationTypeEnum);
                    {
                        int rawValue = reader.ReadInt32();
                        // Raw 8 becomes Fun; raw 0 throws.
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.InspirationTypeEnum.None; break;
                            case 2: value = global::AppProtos.InspirationTypeEnum.Love; break;
                            case 3: value = global::AppProtos.InspirationTypeEnum.Adventure; break;
                            case 4: value = global::AppProtos.InspirationTypeEnum.Rage; break;
                            case 5: value = global::AppProtos.InspirationTypeEnum.Power; break;
                            case 6: value = global::AppProtos.InspirationTypeEnum.Beauty; break;
                            case 7: value = global::AppProtos.InspirationTypeEnum.Magic; break;
                            case 8: value = global::AppProtos.InspirationTypeEnum.Fun; break;
                            // An unknown inspiration number aborts the read.
                            default: reader.ThrowEnumException(typeof(global::AppProtos.InspirationTypeEnum), rawValue); break;
                        }
                    }
                    // Stored only after a successful mapping.
                    obj.inspiration = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.SongLeaderboardPosition)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SongLeaderboardPosition(), reader);
                // Unknown numbers go to extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // Empty input yields a position.
        if(obj == default(global::AppProtos.SongLeaderboardPosition)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SongLeaderboardPosition(), reader);
        return obj;
    }
    /// <summary>
    /// Writes SongTitle field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteSongTitle(global::AppProtos.SongTitle obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard for SongTitle.
        if(((object)obj).GetType() != typeof(global::AppProtos.SongTitle)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.SongTitle), ((object)obj).GetType());
        {
            // part1, part2 and part3 are unsigned values, each omitted at 0. A title with parts
            // (4, 0, 9) sends only fields 1 and 3.
            uint value = obj.part1;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // part2 0 is omitted.
            uint value = obj.part2;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // part3 0 is omitted.
            uint value = obj.part3;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // title is omitted when empty; it is kept apart from the three parts.
            string value = obj.title;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        // Extension data follows field 4.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads SongTitle, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.SongTitle ReadSongTitle(global::AppProtos.SongTitle obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Fields 1 to 4 may come in any order.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.SongTitle)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SongTitle(), reader);
                // part1, field 1.
                obj.part1 = reader.ReadUInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.SongTitle)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SongTitle(), reader);
                // part2, field 2.
                obj.part2 = reader.ReadUInt32();
                break;
            case 3:
                if(obj == default(global::AppProtos.SongTitle)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SongTitle(), reader);
                // part3, field 3.
                obj.part3 = reader.ReadUInt32();
                break;
            case 4:
                if(obj == default(global::AppProtos.SongTitle)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SongTitle(), reader);
                {
                    string value = reader.ReadString();
                    // title keeps its prior value on a null read.
                    if(value != null) obj.title = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.SongTitle)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SongTitle(), reader);
                // Unknown numbers go to extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // Empty input yields a SongTitle, so a present but empty nested title is non-null in its
        // parent.
        if(obj == default(global::AppProtos.SongTitle)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SongTitle(), reader);
        return obj;
    }
    /// <summary>
    /// Writes SongTitleInspiration field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteSongTitleInspiration(global::AppProtos.SongTitleInspiration obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard for SongTitleInspiration.
        if(((object)obj).GetType() != typeof(global::AppProtos.SongTitleInspiration)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.SongTitleInspiration), ((object)obj).GetType());
        {
            // songTitleWordId 0 is omitted.
            uint value = obj.songTitleWordId;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // InspirationTypeEnum.None is the member left off.
            global::AppProtos.InspirationTypeEnum value = obj.inspirationType;
            if(value != global::AppProtos.InspirationTypeEnum.None)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                // The same mapping as the other inspiration writers: None 1 through Fun 8.
                switch(value)
                {
                    case global::AppProtos.InspirationTypeEnum.None: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.InspirationTypeEnum.Love: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case global::AppProtos.InspirationTypeEnum.Adventure: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                    case global::AppProtos.InspirationTypeEnum.Rage: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                    case global::AppProtos.InspirationTypeEnum.Power: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
                    case global::AppProtos.InspirationTypeEnum.Beauty: ProtoBuf.ProtoWriter.WriteInt32(6, writer); break;
                    case global::AppProtos.InspirationTypeEnum.Magic: ProtoBuf.ProtoWriter.WriteInt32(7, writer); break;
                    case global::AppProtos.InspirationTypeEnum.Fun: ProtoBuf.ProtoWriter.WriteInt32(8, writer); break;
                    // Any other value throws.
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        // Extension data follows field 2.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads SongTitleInspiration, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.SongTitleInspiration ReadSongTitleInspiration(global::AppProtos.SongTitleInspiration obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Two known fields.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.SongTitleInspiration)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SongTitleInspiration(), reader);
                // songTitleWordId, field 1.
                obj.songTitleWordId = reader.ReadUInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.SongTitleInspiration)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SongTitleInspiration(), reader);
                {
                    // The placeholder is replaced before use, or the read throws.
                    global::AppProtos.InspirationTypeEnum value = default(global::AppProtos.InspirationTypeEnum);
                    {
                        int rawValue = reader.ReadInt32();
                        // Raw 5 becomes Power; raw 9 throws.
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.InspirationTypeEnum.None; break;
                            case 2: value = global::AppProtos.InspirationTypeEnum.Love; break;
                            case 3: value = global::AppProtos.InspirationTypeEnum.Adventure; break;
                            case 4: value = global::AppProtos.InspirationTypeEnum.Rage; break;
                            case 5: value = global::AppProtos.InspirationTypeEnum.Power; break;
                            case 6: value = global::AppProtos.InspirationTypeEnum.Beauty; break;
                            case 7: value = global::AppProtos.InspirationTypeEnum.Magic; break;
                            case 8: value = global::AppProtos.InspirationTypeEnum.Fun; break;
                            // An unknown inspiration number aborts the read.
                            default: reader.ThrowEnumException(typeof(global::AppProtos.InspirationTypeEnum), rawValue); break;
                        }
                    }
                    // Stored only after a successful mapping.
                    obj.inspirationType = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.SongTitleInspiration)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SongTitleInspiration(), reader);
                // Unknown numbers go to extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // Empty input yields the object.
        if(obj == default(global::AppProtos.SongTitleInspiration)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SongTitleInspiration(), reader);
        return obj;
    }
    /// <summary>
    /// Writes SongTitleWord field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteSongTitleWord(global::AppProtos.SongTitleWord obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard for SongTitleWord.
        if(((object)obj).GetType() != typeof(global::AppProtos.SongTitleWord)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.SongTitleWord), ((object)obj).GetType());
        {
            // id 0 is omitted.
            uint value = obj.id;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // word is omitted when empty.
            string value = obj.word;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // titlePosition 0 is omitted, so position 0 and an unset position look the same.
            uint value = obj.titlePosition;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        // Extension data follows field 3.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Writes User field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteUser(global::AppProtos.User obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard for User.
        if(((object)obj).GetType() != typeof(global::AppProtos.User)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.User), ((object)obj).GetType());
        {
            // id is a string, omitted when empty.
            string value = obj.id;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // username is omitted when empty.
            string value = obj.username;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // gameVersion is sent as an opaque string and omitted when empty.
            string value = obj.gameVersion;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // hardCurrency is a signed long. 0 is omitted, and a negative balance takes ten bytes.
            long value = obj.hardCurrency;
            if(value != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            }
        }
        {
            // softCurrency follows the same rule as field 4.
            long value = obj.softCurrency;
            if(value != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            }
        }
        {
            // energy is a float in four fixed bytes, omitted at 0 or -0. A fractional value such
            // as 2.5 is kept exactly.
            float value = obj.energy;
            if(value != 0f)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, writer);
                ProtoBuf.ProtoWriter.WriteSingle(value, writer);
            }
        }
        {
            // energyCap 0 is omitted.
            int value = obj.energyCap;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            // friendCap 0 is omitted.
            int value = obj.friendCap;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            // xp is a signed long, omitted at 0.
            long value = obj.xp;
            if(value != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            }
        }
        {
            // fame is a signed int here, whereas UserPublicData holds fame as a uint.
            int value = obj.fame;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        // uncheckedClientState is written unpacked, one field-11 entry per int, in list order.
        if(obj.uncheckedClientState != null)
        {
            foreach(int item in obj.uncheckedClientState)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(item, writer);
            }
        }
        // Each InventoryCategory is nested under field 12 through WriteInventoryCategory.
        if(obj.inventory != null)
        {
            foreach(global::AppProtos.InventoryCategory item in obj.inventory)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteInventoryCategory(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // hairColor 0 is omitted. The five color fields take numbers 13 to 17 in the order
            // hair, skin, eye, lip, eyeShadow, which differs from UserPublicData.
            int value = obj.hairColor;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            // skinColor, field 14.
            int value = obj.skinColor;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            // eyeColor, field 15.
            int value = obj.eyeColor;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            // lipColor is field 16, the first two-byte header in this message.
            int value = obj.lipColor;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            // eyeShadowColor, field 17.
            int value = obj.eyeShadowColor;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        // Each UserSkill is nested under field 18, and WriteUserSkill always writes its skillId.
        if(obj.skills != null)
        {
            foreach(global::AppProtos.UserSkill item in obj.skills)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteUserSkill(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // finalized false is omitted.
            bool value = obj.finalized;
            if(value != false)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
            }
        }
        {
            // gender is a plain int, omitted at 0.
            int value = obj.gender;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        // Each EquippedBodyItem is nested under field 21.
        if(obj.equippedBodyItems != null)
        {
            foreach(global::AppProtos.EquippedBodyItem item in obj.equippedBodyItems)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteEquippedBodyItem(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Each UserNewsfeedData is nested under field 22, and its writer throws on an undeclared
        // message type.
        if(obj.newsfeedData != null)
        {
            foreach(global::AppProtos.UserNewsfeedData item in obj.newsfeedData)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteUserNewsfeedData(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // A non-null currentProject is nested as field 23 through WriteCurrentProject.
            global::AppProtos.CurrentProject value = obj.currentProject;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WriteCurrentProject(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // This inspiration is a list of UserInspiration entries under field 24, not the enum of
        // the same name on CurrentProject.
        if(obj.inspiration != null)
        {
            foreach(global::AppProtos.UserInspiration item in obj.inspiration)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteUserInspiration(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Each UserQuest is nested under field 25 through WriteUserQuest.
        if(obj.quests != null)
        {
            foreach(global::AppProtos.UserQuest item in obj.quests)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteUserQuest(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // completedQuests is written unpacked under field 26.
        if(obj.completedQuests != null)
        {
            foreach(int item in obj.completedQuests)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(item, writer);
            }
        }
        {
            // energyLastRegenerationUpdateDate is a signed long, omitted at 0.
            long value = obj.energyLastRegenerationUpdateDate;
            if(value != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            }
        }
        // Each UserVariable is nested under field 28.
        if(obj.userVariables != null)
        {
            foreach(global::AppProtos.UserVariable item in obj.userVariables)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteUserVariable(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // ownedProperties is written unpacked under field 29. Duplicates are written as they
        // stand.
        if(obj.ownedProperties != null)
        {
            foreach(int item in obj.ownedProperties)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(29, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(item, writer);
            }
        }
        {
            // tutorialProgress 0 is omitted.
            int value = obj.tutorialProgress;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            // tutorialComplete false is omitted, so it and tutorialProgress can disagree on the
            // wire without any check.
            bool value = obj.tutorialComplete;
            if(value != false)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(31, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
            }
        }
        // Each DelayedFameAward is nested under field 32.
        if(obj.delayedFameAwards != null)
        {
            foreach(global::AppProtos.DelayedFameAward item in obj.delayedFameAwards)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(32, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteDelayedFameAward(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // locationId is signed here and unsigned in FurnitureItem.
            int value = obj.locationId;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(33, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            // monetizer false is omitted.
            bool value = obj.monetizer;
            if(value != false)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(34, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
            }
        }
        // goalTasks reuses DisplayedTask under field 35, so the same writer serves both this list
        // and CurrentProject.displayedTasks.
        if(obj.goalTasks != null)
        {
            foreach(global::AppProtos.DisplayedTask item in obj.goalTasks)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(35, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteDisplayedTask(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // lastDialogueNodeIdRecorded is signed and omitted at 0.
            int value = obj.lastDialogueNodeIdRecorded;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(36, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            // lastDialogueNodeUserResponseRecorded, field 37, follows the same rule.
            int value = obj.lastDialogueNodeUserResponseRecorded;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(37, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        // Each SinglePlaceableItemSet is nested under field 38.
        if(obj.instruments != null)
        {
            foreach(global::AppProtos.SinglePlaceableItemSet item in obj.instruments)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(38, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteSinglePlaceableItemSet(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // banned false is omitted.
            bool value = obj.banned;
            if(value != false)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(39, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
            }
        }
        {
            // tier0monetizer is the member left off.
            global::AppProtos.PurchaseScoreTierEnum value = obj.purchaseScoreTier;
            if(value != global::AppProtos.PurchaseScoreTierEnum.tier0monetizer)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(40, ProtoBuf.WireType.Variant, writer);
                // Mapping: tier0monetizer 1 through tier4monetizer 5, each one higher than its
                // tier digit.
                switch(value)
                {
                    case global::AppProtos.PurchaseScoreTierEnum.tier0monetizer: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.PurchaseScoreTierEnum.tier1monetizer: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case global::AppProtos.PurchaseScoreTierEnum.tier2monetizer: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                    case global::AppProtos.PurchaseScoreTierEnum.tier3monetizer: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                    case global::AppProtos.PurchaseScoreTierEnum.tier4monetizer: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
                    // Any other tier throws.
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        {
            // purchaseScore is field 41, omitted at 0; nothing ties it to purchaseScoreTier here.
            int value = obj.purchaseScore;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(41, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        // Extension data follows field 41.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads User, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.User ReadUser(global::AppProtos.User obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // All numbers from 1 to 41 are handled; anything else is kept as extension data.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                {
                    string value = reader.ReadString();
                    // id keeps its prior value on a null read.
                    if(value != null) obj.id = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                {
                    string value = reader.ReadString();
                    // username, field 2.
                    if(value != null) obj.username = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                {
                    string value = reader.ReadString();
                    // gameVersion, field 3.
                    if(value != null) obj.gameVersion = value;
                }
                break;
            case 4:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                // hardCurrency is read as signed 64-bit.
                obj.hardCurrency = reader.ReadInt64();
                break;
            case 5:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                // softCurrency is read as signed 64-bit.
                obj.softCurrency = reader.ReadInt64();
                break;
            case 6:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                // energy is read as a four-byte float.
                obj.energy = reader.ReadSingle();
                break;
            case 7:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                // energyCap, field 7.
                obj.energyCap = reader.ReadInt32();
                break;
            case 8:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                // friendCap, field 8.
                obj.friendCap = reader.ReadInt32();
                break;
            case 9:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                // xp is read as signed 64-bit.
                obj.xp = reader.ReadInt64();
                break;
            case 10:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                // fame is read as signed 32-bit.
                obj.fame = reader.ReadInt32();
                break;
            case 11:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                // Accepts packed or unpacked uncheckedClientState, and appends to what obj already
                // holds.
                if(reader.WireType == ProtoBuf.WireType.String)
                {
                    // The loop inside this block reads varints until the packed block ends.
                    ProtoBuf.SubItemToken packed = ProtoBuf.ProtoReader.StartSubItem(reader);
                    while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) obj.uncheckedClientState.Add(reader.ReadInt32());
                    // Returns to the User header loop.
                    ProtoBuf.ProtoReader.EndSubItem(packed, reader);
                }
                else obj.uncheckedClientState.Add(reader.ReadInt32());
                break;
            case 12:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each inventory category is read fresh.
                    global::AppProtos.InventoryCategory item = ReadInventoryCategory(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Appended in wire order.
                    obj.inventory.Add(item);
                }
                break;
            case 13:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                // The five color fields are plain overwrites by number: 13 hair, 14 skin, 15 eye,
                // 16 lip, 17 eyeShadow.
                obj.hairColor = reader.ReadInt32();
                break;
            case 14:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                // skinColor, field 14.
                obj.skinColor = reader.ReadInt32();
                break;
            case 15:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                // eyeColor, field 15.
                obj.eyeColor = reader.ReadInt32();
                break;
            case 16:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                // lipColor, field 16.
                obj.lipColor = reader.ReadInt32();
                break;
            case 17:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                // eyeShadowColor, field 17.
                obj.eyeShadowColor = reader.ReadInt32();
                break;
            case 18:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each UserSkill is read fresh.
                    global::AppProtos.UserSkill item = ReadUserSkill(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Skills are appended; duplicates of one skillId are kept as separate entries.
                    obj.skills.Add(item);
                }
                break;
            case 19:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                // finalized, field 19.
                obj.finalized = reader.ReadBoolean();
                break;
            case 20:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                // gender, field 20.
                obj.gender = reader.ReadInt32();
                break;
            case 21:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each equipped item is read fresh.
                    global::AppProtos.EquippedBodyItem item = ReadEquippedBodyItem(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Appended in wire order.
                    obj.equippedBodyItems.Add(item);
                }
                break;
            case 22:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each newsfeed entry is read fresh, and an unknown message type throws here.
                    global::AppProtos.UserNewsfeedData item = ReadUserNewsfeedData(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Appended in wire order.
                    obj.newsfeedData.Add(item);
                }
                break;
            case 23:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Repeated field 23 entries merge into the existing currentProject, so its
                    // lists grow rather than reset.
                    global::AppProtos.CurrentProject value = ReadCurrentProject(obj.currentProject, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Stores the merged or new project.
                    if(value != null) obj.currentProject = value;
                }
                break;
            case 24:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each UserInspiration is read fresh.
                    global::AppProtos.UserInspiration item = ReadUserInspiration(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Appended in wire order.
                    obj.inspiration.Add(item);
                }
                break;
            case 25:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each quest is read fresh.
                    global::AppProtos.UserQuest item = ReadUserQuest(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Appended in wire order.
                    obj.quests.Add(item);
                }
                break;
            case 26:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                // Accepts packed or unpacked completedQuests.
                if(reader.WireType == ProtoBuf.WireType.String)
                {
                    ProtoBuf.SubItemToken packed = ProtoBuf.ProtoReader.StartSubItem(reader);
                    while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) obj.completedQuests.Add(reader.ReadInt32());
                    ProtoBuf.ProtoReader.EndSubItem(packed, reader);
                }
                else obj.completedQuests.Add(reader.ReadInt32());
                break;
            case 27:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                // energyLastRegenerationUpdateDate is read as signed 64-bit.
                obj.energyLastRegenerationUpdateDate = reader.ReadInt64();
                break;
            case 28:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each UserVariable is read fresh.
                    global::AppProtos.UserVariable item = ReadUserVariable(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Appended in wire order; no two entries are merged by name.
                    obj.userVariables.Add(item);
                }
                break;
            case 29:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                // Accepts packed or unpacked ownedProperties.
                if(reader.WireType == ProtoBuf.WireType.String)
                {
                    ProtoBuf.SubItemToken packed = ProtoBuf.ProtoReader.StartSubItem(reader);
                    while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) obj.ownedProperties.Add(reader.ReadInt32());
                    ProtoBuf.ProtoReader.EndSubItem(packed, reader);
                }
                else obj.ownedProperties.Add(reader.ReadInt32());
                break;
            case 30:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                // tutorialProgress, field 30.
                obj.tutorialProgress = reader.ReadInt32();
                break;
            case 31:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                // tutorialComplete, field 31.
                obj.tutorialComplete = reader.ReadBoolean();
                break;
            case 32:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each delayed award is read fresh.
                    global::AppProtos.DelayedFameAward item = ReadDelayedFameAward(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Appended in wire order.
                    obj.delayedFameAwards.Add(item);
                }
                break;
            case 33:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                // locationId is read as signed.
                obj.locationId = reader.ReadInt32();
                break;
            case 34:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                // monetizer, field 34.
                obj.monetizer = reader.ReadBoolean();
                break;
            case 35:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Goal tasks are read with the same reader as CurrentProject's displayed
                    // tasks.
                    global::AppProtos.DisplayedTask item = ReadDisplayedTask(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Appended in wire order.
                    obj.goalTasks.Add(item);
                }
                break;
            case 36:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                // lastDialogueNodeIdRecorded, field 36.
                obj.lastDialogueNodeIdRecorded = reader.ReadInt32();
                break;
            case 37:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                // lastDialogueNodeUserResponseRecorded, field 37.
                obj.lastDialogueNodeUserResponseRecorded = reader.ReadInt32();
                break;
            case 38:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each instrument set is read fresh.
                    global::AppProtos.SinglePlaceableItemSet item = ReadSinglePlaceableItemSet(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Appended in wire order.
                    obj.instruments.Add(item);
                }
                break;
            case 39:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                // banned, field 39.
                obj.banned = reader.ReadBoolean();
                break;
            case 40:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                {
                    // The placeholder is replaced before use, or the read throws.
                    global::AppProtos.PurchaseScoreTierEnum value = default(global::AppProtos.PurchaseScoreTierEnum);
                    {
                        int rawValue = reader.ReadInt32();
                        // Raw 1 becomes tier0monetizer and raw 5 tier4monetizer; raw 0 and raw 6
                        // throw.
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.PurchaseScoreTierEnum.tier0monetizer; break;
                            case 2: value = global::AppProtos.PurchaseScoreTierEnum.tier1monetizer; break;
                            case 3: value = global::AppProtos.PurchaseScoreTierEnum.tier2monetizer; break;
                            case 4: value = global::AppProtos.PurchaseScoreTierEnum.tier3monetizer; break;
                            case 5: value = global::AppProtos.PurchaseScoreTierEnum.tier4monetizer; break;
                            // An unknown tier aborts the whole User read.
                            default: reader.ThrowEnumException(typeof(global::AppProtos.PurchaseScoreTierEnum), rawValue); break;
                        }
                    }
                    // Stored only after a successful mapping.
                    obj.purchaseScoreTier = value;
                }
                break;
            case 41:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                // purchaseScore, field 41.
                obj.purchaseScore = reader.ReadInt32();
                break;
            default:
                if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
                // Numbers above 41 are kept as extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // Empty input yields a User.
        if(obj == default(global::AppProtos.User)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.User(), reader);
        return obj;
    }
    /// <summary>
    /// Writes UserNewsfeedData field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteUserNewsfeedData(global::AppProtos.UserNewsfeedData obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard for UserNewsfeedData.
        if(((object)obj).GetType() != typeof(global::AppProtos.UserNewsfeedData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.UserNewsfeedData), ((object)obj).GetType());
        {
            // newsOutletId is signed here and omitted at 0.
            int value = obj.newsOutletId;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            // projectId 0 is omitted.
            int value = obj.projectId;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            // message is omitted when empty.
            string value = obj.message;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // dateClaimable is an unsigned 64-bit varint, omitted at 0.
            ulong value = obj.dateClaimable;
            if(value != 0UL)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt64(value, writer);
            }
        }
        {
            // isClaimed false is omitted.
            bool value = obj.isClaimed;
            if(value != false)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
            }
        }
        {
            // fame 0 is omitted; a negative fame change takes ten bytes.
            int value = obj.fame;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            // NewsOutletMessage.Type.None is the member left off.
            global::AppProtos.NewsOutletMessage.Type value = obj.type;
            if(value != global::AppProtos.NewsOutletMessage.Type.None)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                // Mapping: None 1, ProjectFinish 2, ProjectGood 3, ProjectBad 4, FameDecay 5.
                switch(value)
                {
                    case global::AppProtos.NewsOutletMessage.Type.None: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.NewsOutletMessage.Type.ProjectFinish: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case global::AppProtos.NewsOutletMessage.Type.ProjectGood: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                    case global::AppProtos.NewsOutletMessage.Type.ProjectBad: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                    case global::AppProtos.NewsOutletMessage.Type.FameDecay: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
                    // Any other value throws.
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        {
            // songTitleString, field 8, is omitted when empty.
            string value = obj.songTitleString;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        // Extension data follows field 8.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads UserNewsfeedData, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.UserNewsfeedData ReadUserNewsfeedData(global::AppProtos.UserNewsfeedData obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Fields 1 to 8 may come in any order.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.UserNewsfeedData)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserNewsfeedData(), reader);
                // newsOutletId, field 1.
                obj.newsOutletId = reader.ReadInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.UserNewsfeedData)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserNewsfeedData(), reader);
                // projectId, field 2.
                obj.projectId = reader.ReadInt32();
                break;
            case 3:
                if(obj == default(global::AppProtos.UserNewsfeedData)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserNewsfeedData(), reader);
                {
                    string value = reader.ReadString();
                    // message keeps its prior value on a null read.
                    if(value != null) obj.message = value;
                }
                break;
            case 4:
                if(obj == default(global::AppProtos.UserNewsfeedData)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserNewsfeedData(), reader);
                // dateClaimable is read as unsigned 64-bit.
                obj.dateClaimable = reader.ReadUInt64();
                break;
            case 5:
                if(obj == default(global::AppProtos.UserNewsfeedData)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserNewsfeedData(), reader);
                // isClaimed, field 5.
                obj.isClaimed = reader.ReadBoolean();
                break;
            case 6:
                if(obj == default(global::AppProtos.UserNewsfeedData)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserNewsfeedData(), reader);
                // fame is read as signed.
                obj.fame = reader.ReadInt32();
                break;
            case 7:
                if(obj == default(global::AppProtos.UserNewsfeedData)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserNewsfeedData(), reader);
                {
                    // The placeholder is replaced before use, or the read throws.
                    global::AppProtos.NewsOutletMessage.Type value = default(global::AppProtos.NewsOutletMessage.Type);
                    {
                        int rawValue = reader.ReadInt32();
                        // Raw 5 becomes FameDecay; raw 6 throws.
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.NewsOutletMessage.Type.None; break;
                            case 2: value = global::AppProtos.NewsOutletMessage.Type.ProjectFinish; break;
                            case 3: value = global::AppProtos.NewsOutletMessage.Type.ProjectGood; break;
                            case 4: value = global::AppProtos.NewsOutletMessage.Type.ProjectBad; break;
                            case 5: value = global::AppProtos.NewsOutletMessage.Type.FameDecay; break;
                            // An unknown message type aborts the read.
                            default: reader.ThrowEnumException(typeof(global::AppProtos.NewsOutletMessage.Type), rawValue); break;
                        }
                    }
                    // Stored only after a successful mapping.
                    obj.type = value;
                }
                break;
            case 8:
                if(obj == default(global::AppProtos.UserNewsfeedData)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserNewsfeedData(), reader);
                {
                    string value = reader.ReadString();
                    // songTitleString, field 8.
                    if(value != null) obj.songTitleString = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.UserNewsfeedData)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserNewsfeedData(), reader);
                // Unknown numbers go to extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // Empty input yields an entry.
        if(obj == default(global::AppProtos.UserNewsfeedData)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserNewsfeedData(), reader);
        return obj;
    }
    /// <summary>
    /// Writes UserPublicData field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteUserPublicData(global::AppProtos.UserPublicData obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard for UserPublicData.
        if(((object)obj).GetType() != typeof(global::AppProtos.UserPublicData)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.UserPublicData), ((object)obj).GetType());
        {
            // userId is omitted when empty.
            string value = obj.userId;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // username is omitted when empty.
            string value = obj.username;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // dateLastLogin is an unsigned 64-bit varint, omitted at 0.
            ulong value = obj.dateLastLogin;
            if(value != 0UL)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt64(value, writer);
            }
        }
        {
            // level 0 is omitted.
            uint value = obj.level;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // fame is unsigned here, so it can never go out as the ten-byte negative form that
            // User's signed fame allows.
            uint value = obj.fame;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // genderId 0 is omitted.
            uint value = obj.genderId;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // friend false is omitted.
            bool value = obj.friend;
            if(value != false)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
            }
        }
        // Each UserSkill is nested under field 8.
        if(obj.skills != null)
        {
            foreach(global::AppProtos.UserSkill item in obj.skills)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteUserSkill(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // fanCount is a signed long here and a double in FameLeaderboardPosition.
            long value = obj.fanCount;
            if(value != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            }
        }
        // Each EquippedBodyItem is nested under field 10.
        if(obj.equippedBodyItems != null)
        {
            foreach(global::AppProtos.EquippedBodyItem item in obj.equippedBodyItems)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteEquippedBodyItem(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // The colors use numbers 11 to 15 in the order eye, eyeShadow, hair, lip, skin, not
            // User's order.
            int value = obj.eyeColor;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            // eyeShadowColor, field 12.
            int value = obj.eyeShadowColor;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            // hairColor, field 13.
            int value = obj.hairColor;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            // lipColor, field 14.
            int value = obj.lipColor;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            // skinColor, field 15.
            int value = obj.skinColor;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        // Extension data follows field 15.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads UserPublicData, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.UserPublicData ReadUserPublicData(global::AppProtos.UserPublicData obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Fields 1 to 15 may come in any order.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.UserPublicData)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserPublicData(), reader);
                {
                    string value = reader.ReadString();
                    // userId keeps its prior value on a null read.
                    if(value != null) obj.userId = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.UserPublicData)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserPublicData(), reader);
                {
                    string value = reader.ReadString();
                    // username, field 2.
                    if(value != null) obj.username = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.UserPublicData)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserPublicData(), reader);
                // dateLastLogin is read as unsigned 64-bit.
                obj.dateLastLogin = reader.ReadUInt64();
                break;
            case 4:
                if(obj == default(global::AppProtos.UserPublicData)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserPublicData(), reader);
                // level, field 4.
                obj.level = reader.ReadUInt32();
                break;
            case 5:
                if(obj == default(global::AppProtos.UserPublicData)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserPublicData(), reader);
                // fame is read unsigned.
                obj.fame = reader.ReadUInt32();
                break;
            case 6:
                if(obj == default(global::AppProtos.UserPublicData)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserPublicData(), reader);
                // genderId, field 6.
                obj.genderId = reader.ReadUInt32();
                break;
            case 7:
                if(obj == default(global::AppProtos.UserPublicData)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserPublicData(), reader);
                // friend, field 7.
                obj.friend = reader.ReadBoolean();
                break;
            case 8:
                if(obj == default(global::AppProtos.UserPublicData)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserPublicData(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each skill is read fresh.
                    global::AppProtos.UserSkill item = ReadUserSkill(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Appended in wire order.
                    obj.skills.Add(item);
                }
                break;
            case 9:
                if(obj == default(global::AppProtos.UserPublicData)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserPublicData(), reader);
                // fanCount is read as signed 64-bit.
                obj.fanCount = reader.ReadInt64();
                break;
            case 10:
                if(obj == default(global::AppProtos.UserPublicData)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserPublicData(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each equipped item is read fresh.
                    global::AppProtos.EquippedBodyItem item = ReadEquippedBodyItem(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Appended in wire order.
                    obj.equippedBodyItems.Add(item);
                }
                break;
            case 11:
                if(obj == default(global::AppProtos.UserPublicData)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserPublicData(), reader);
                // Color numbers here follow this message's own order: 11 eye, 12 eyeShadow, 13
                // hair, 14 lip, 15 skin.
                obj.eyeColor = reader.ReadInt32();
                break;
            case 12:
                if(obj == default(global::AppProtos.UserPublicData)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserPublicData(), reader);
                // eyeShadowColor, field 12.
                obj.eyeShadowColor = reader.ReadInt32();
                break;
            case 13:
                if(obj == default(global::AppProtos.UserPublicData)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserPublicData(), reader);
                // hairColor, field 13.
                obj.hairColor = reader.ReadInt32();
                break;
            case 14:
                if(obj == default(global::AppProtos.UserPublicData)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserPublicData(), reader);
                // lipColor, field 14.
                obj.lipColor = reader.ReadInt32();
                break;
            case 15:
                if(obj == default(global::AppProtos.UserPublicData)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserPublicData(), reader);
                // skinColor, field 15.
                obj.skinColor = reader.ReadInt32();
                break;
            default:
                if(obj == default(global::AppProtos.UserPublicData)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserPublicData(), reader);
                // Unknown numbers go to extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // Empty input yields the object.
        if(obj == default(global::AppProtos.UserPublicData)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserPublicData(), reader);
        return obj;
    }
    /// <summary>
    /// Writes UserQuest field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteUserQuest(global::AppProtos.UserQuest obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard for UserQuest.
        if(((object)obj).GetType() != typeof(global::AppProtos.UserQuest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.UserQuest), ((object)obj).GetType());
        {
            // id is signed and omitted at 0.
            int value = obj.id;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            // endDate is a signed long, omitted at 0. startDate comes later as field 4, so on the
            // wire the end precedes the start.
            long value = obj.endDate;
            if(value != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            }
        }
        // Each UserGoal is nested under field 3 through WriteUserGoal.
        if(obj.goals != null)
        {
            foreach(global::AppProtos.UserGoal item in obj.goals)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteUserGoal(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // startDate is a signed long, omitted at 0.
            long value = obj.startDate;
            if(value != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            }
        }
        // Extension data follows field 4.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads UserQuest, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.UserQuest ReadUserQuest(global::AppProtos.UserQuest obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Fields 1 to 4 may come in any order.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.UserQuest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserQuest(), reader);
                // id, field 1.
                obj.id = reader.ReadInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.UserQuest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserQuest(), reader);
                // endDate is read as signed 64-bit; it is not compared with startDate.
                obj.endDate = reader.ReadInt64();
                break;
            case 3:
                if(obj == default(global::AppProtos.UserQuest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserQuest(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each goal is read fresh.
                    global::AppProtos.UserGoal item = ReadUserGoal(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Appended in wire order.
                    obj.goals.Add(item);
                }
                break;
            case 4:
                if(obj == default(global::AppProtos.UserQuest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserQuest(), reader);
                // startDate, field 4.
                obj.startDate = reader.ReadInt64();
                break;
            default:
                if(obj == default(global::AppProtos.UserQuest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserQuest(), reader);
                // Unknown numbers go to extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // Empty input yields a quest.
        if(obj == default(global::AppProtos.UserQuest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserQuest(), reader);
        return obj;
    }
    /// <summary>
    /// Writes UserSkill field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteUserSkill(global::AppProtos.UserSkill obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard for UserSkill.
        if(((object)obj).GetType() != typeof(global::AppProtos.UserSkill)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.UserSkill), ((object)obj).GetType());
        {
            // skillId is always written, even when 0, so every UserSkill costs at least two bytes:
            // header 8 and value 0.
            int value = obj.skillId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        {
            // points 0 is omitted; negative points take ten bytes.
            int value = obj.points;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        // Extension data follows field 2.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads UserSkill, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.UserSkill ReadUserSkill(global::AppProtos.UserSkill obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Two known fields.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.UserSkill)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserSkill(), reader);
                // skillId is assigned even when 0, which the writer always sends.
                obj.skillId = reader.ReadInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.UserSkill)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserSkill(), reader);
                // points, field 2.
                obj.points = reader.ReadInt32();
                break;
            default:
                if(obj == default(global::AppProtos.UserSkill)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserSkill(), reader);
                // Unknown numbers go to extension data.
                reader.AppendExtensionData(obj);
                break;
        }
        // Empty input yields a UserSkill.
        if(obj == default(global::AppProtos.UserSkill)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserSkill(), reader);
        return obj;
    }
    /// <summary>
    /// Writes WorkingScene field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteWorkingScene(global::AppProtos.WorkingScene obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type guard for WorkingScene.
        if(((object)obj).GetType() != typeof(global::AppProtos.WorkingScene)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.WorkingScene), ((object)obj).GetType());
        {
            // workingSceneId 0 is omitted.
            uint value = obj.workingSceneId;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            // scene is omitted when empty.
            string value = obj.scene;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        // Each ProjectNpc is nested under field 3, the same writer AuditionScene uses for its
        // field 4.
        if(obj.npcs != null)
        {
            foreach(global::AppProtos.ProjectNpc item in obj.npcs)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteProjectNpc(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Each TaskGroup is nested under field 4 through WriteTaskGroup.
        if(obj.taskGroups != null)
        {
            foreach(global::AppProtos.TaskGroup item in obj.taskGroups)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteTaskGroup(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            // displayName is field 6; number 5 is not used by this writer.
            string value = obj.displayName;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        // Extension data follows field 6.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads WorkingScene, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.WorkingScene ReadWorkingScene(global::AppProtos.WorkingScene obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Handled numbers are 1 to 4 and 6.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.WorkingScene)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.WorkingScene(), reader);
                // workingSceneId, field 1.
                obj.workingSceneId = reader.ReadUInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.WorkingScene)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.WorkingScene(), reader);
                {
                    string value = reader.ReadString();
                    // scene keeps its prior value on a null read.
                    if(value != null) obj.scene = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.WorkingScene)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.WorkingScene(), reader);
                {
                    // Fences the reader to one NPC's bytes.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each NPC is read fresh.
                    global::AppProtos.ProjectNpc item = ReadProjectNpc(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Appended in wire order after any NPCs already present.
                    obj.npcs.Add(item);
                }
                break;
            case 4:
                if(obj == default(global::AppProtos.WorkingScene)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.WorkingScene(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each task group is read fresh.
                    global::AppProtos.TaskGroup item = ReadTaskGroup(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // Appended in wire order.
                    obj.taskGroups.Add(item);
                }
                break;
            case 6:
                if(obj == default(global::AppProtos.WorkingScene)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.WorkingScene(), reader);
                {
                    string value = reader.ReadString();
                    // displayName comes from field 6.
                    if(value != null) obj.displayName = value;
                }
                break;
            default:
                // A field 5, like any number above 6, is kept here as extension data and written
                // back after field 6.
                if(obj == default(global::AppProtos.WorkingScene)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.WorkingScene(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        // Empty input yields a WorkingScene, so Project.workingScenes gets no null entries.
        if(obj == default(global::AppProtos.WorkingScene)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.WorkingScene(), reader);
        return obj;
    }
}
