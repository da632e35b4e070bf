public sealed partial class MySerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Builds a dialogues response from the reader by looping over field headers until the current
    /// message or sub-item ends. Field 1 becomes the status. Each field 2 entry is decoded as a
    /// Dialogue sub-message. Any other field is kept as extension data.
    /// </summary>
    private static AppProtos.GetAllDialoguesResponse ReadGetAllDialoguesResponse(AppProtos.GetAllDialoguesResponse message, ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, and that ends
        // the loop.
        while ((field = reader.ReadFieldHeader()) > 0) {
            // The instance is created only when the first field arrives, and a caller-supplied
            // instance is reused. NoteObject registers the new object with the reader before its
            // fields are filled in.
            if (message == null) {
                message = new AppProtos.GetAllDialoguesResponse();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            switch (field) {
                case 1:
                    // Overload resolution picks the ReadStatus for this reply's own Status enum.
                    // For this type, only the raw values 1 and 2 are accepted.
                    message.status = ReadStatus(message.status, reader);
                    break;
                case 2: {
                    System.Collections.Generic.List<AppProtos.Dialogue> dialogues = message.dialogues;
                    if (dialogues == null) {
                        dialogues = new System.Collections.Generic.List<AppProtos.Dialogue>();
                    }
                    // The current field number is kept so the do-while loop consumes consecutive
                    // field 2 entries in one pass. For example, three back-to-back dialogue
                    // entries are read here, and the first header with a different number ends
                    // this loop and is then handled by the outer switch.
                    int fieldNumber = reader.FieldNumber;
                    do {
                        // StartSubItem limits reading to this element's length-delimited bytes.
                        // The matching EndSubItem must follow the element decode, or the reader's
                        // position is wrong for the next header.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes the element reader build a new Dialogue for each
                        // entry.
                        AppProtos.Dialogue item = ReadDialogue(null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        dialogues.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    // Unrecognised fields are stored on the message, not skipped, so the writers
                    // can emit them again through AppendExtensionData.
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        // When the payload has no fields at all, the loop never creates a message. Here an empty
        // input still yields a new, registered, non-null instance.
        if (message == null) {
            message = new AppProtos.GetAllDialoguesResponse();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Writes the field 1 header as a varint before checking the value, then writes the enum's
    /// numeric value. For this reply type, only 1 and 2 are valid.
    /// </summary>
    private static void WriteStatus(AppProtos.GetAllDialoguesResponse.Status value, ProtoBuf.ProtoWriter writer) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch (value) {
            case (AppProtos.GetAllDialoguesResponse.Status)1:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case (AppProtos.GetAllDialoguesResponse.Status)2:
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            default:
                // Any other value, such as 0 or 3, throws through protobuf-net at this point, with
                // the field header already written.
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    private static AppProtos.GetAllDialoguesResponse.Status ReadStatus(AppProtos.GetAllDialoguesResponse.Status value, ProtoBuf.ProtoReader reader) {
        // The status arrives as a plain varint integer. It is mapped back only when it matches a
        // known member.
        int raw = reader.ReadInt32();
        switch (raw) {
            case 1:
                return (AppProtos.GetAllDialoguesResponse.Status)1;
            case 2:
                return (AppProtos.GetAllDialoguesResponse.Status)2;
        }
        // A raw value outside 1 and 2 throws an enum exception. The return that follows exists
        // only to complete the method's signature.
        reader.ThrowEnumException(typeof(AppProtos.GetAllDialoguesResponse.Status), raw);
        return default(AppProtos.GetAllDialoguesResponse.Status);
    }
    /// <summary>
    /// Serializes a furniture-items reply in a fixed order: an exact-type check, then the status as
    /// field 1, then each furniture item as its own field 2 entry, then any preserved unknown
    /// fields. ReadGetAllFurnitureItemsReply reverses this.
    /// </summary>
    private static void WriteGetAllFurnitureItemsReply(AppProtos.GetAllFurnitureItemsReply message, ProtoBuf.ProtoWriter writer) {
        // Only the exact reply type is accepted, so a derived instance throws instead of being
        // written with just the base fields.
        if (message.GetType() != typeof(AppProtos.GetAllFurnitureItemsReply)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.GetAllFurnitureItemsReply), message.GetType());
        }
        AppProtos.GetAllFurnitureItemsReply.Status status = message.status;
        // Status 1 is left out of the output entirely. Any other status goes through the
        // WriteStatus overload for this reply type. For example, status 0 is written as the field
        // 1 varint header byte 0x08 followed by the value byte 0x00.
        if (status != (AppProtos.GetAllFurnitureItemsReply.Status)1) {
            WriteStatus(status, writer);
        }
        System.Collections.Generic.List<AppProtos.FurnitureItem> furnitureItems = message.furnitureItems;
        // A null list writes nothing, and so does an empty one. Both therefore produce the same
        // bytes as a reply without field 2.
        if (furnitureItems != null) {
            foreach (AppProtos.FurnitureItem item in furnitureItems) {
                // Each element gets its own field 2 header with the length-delimited wire type.
                // The list is sent as repeated entries rather than as a single packed block, which
                // is the shape the read loop consumes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                // StartSubItem and EndSubItem must stay paired around the element's body so that
                // the element's length prefix covers exactly what WriteFurnitureItem emits.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteFurnitureItem(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Unknown fields captured during reading are appended after the known fields, so they
        // survive a read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Follows the same lazy-create, field-switch and empty-input pattern as
    /// ReadGetAllDialoguesResponse, with FurnitureItem elements under field 2.
    /// </summary>
    private static AppProtos.GetAllFurnitureItemsReply ReadGetAllFurnitureItemsReply(AppProtos.GetAllFurnitureItemsReply message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                message = new AppProtos.GetAllFurnitureItemsReply();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            switch (field) {
                case 1:
                    // This call resolves to the furniture-reply overload, which accepts the raw
                    // values 0 and 1.
                    message.status = ReadStatus(message.status, reader);
                    break;
                case 2: {
                    System.Collections.Generic.List<AppProtos.FurnitureItem> furnitureItems = message.furnitureItems;
                    if (furnitureItems == null) {
                        furnitureItems = new System.Collections.Generic.List<AppProtos.FurnitureItem>();
                    }
                    // Consecutive field 2 entries are drained here, one FurnitureItem sub-message
                    // each, until a header with another number appears.
                    int fieldNumber = reader.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        AppProtos.FurnitureItem item = ReadFurnitureItem(null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        furnitureItems.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        // An input with no fields still returns a new empty reply rather than null.
        if (message == null) {
            message = new AppProtos.GetAllFurnitureItemsReply();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Emits field 1 as a varint holding 0 or 1. Any other enum value throws after the header has
    /// been written.
    /// </summary>
    private static void WriteStatus(AppProtos.GetAllFurnitureItemsReply.Status value, ProtoBuf.ProtoWriter writer) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch (value) {
            case (AppProtos.GetAllFurnitureItemsReply.Status)0:
                ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                break;
            case (AppProtos.GetAllFurnitureItemsReply.Status)1:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    private static AppProtos.GetAllFurnitureItemsReply.Status ReadStatus(AppProtos.GetAllFurnitureItemsReply.Status value, ProtoBuf.ProtoReader reader) {
        // Reads the varint and accepts only 0 or 1, so for example a raw 2 is rejected by the
        // throw below.
        int raw = reader.ReadInt32();
        switch (raw) {
            case 0:
                return (AppProtos.GetAllFurnitureItemsReply.Status)0;
            case 1:
                return (AppProtos.GetAllFurnitureItemsReply.Status)1;
        }
        reader.ThrowEnumException(typeof(AppProtos.GetAllFurnitureItemsReply.Status), raw);
        return default(AppProtos.GetAllFurnitureItemsReply.Status);
    }
    /// <summary>
    /// Mirrors WriteGetAllFurnitureItemsReply for inspiration types: exact-type check, status when
    /// it is not 1, one length-delimited field 2 entry per item, then extension data.
    /// </summary>
    private static void WriteGetAllInspirationTypesReply(AppProtos.GetAllInspirationTypesReply message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(AppProtos.GetAllInspirationTypesReply)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.GetAllInspirationTypesReply), message.GetType());
        }
        AppProtos.GetAllInspirationTypesReply.Status status = message.status;
        // Status 1 is omitted, and 0 is written through this reply's WriteStatus overload.
        if (status != (AppProtos.GetAllInspirationTypesReply.Status)1) {
            WriteStatus(status, writer);
        }
        System.Collections.Generic.List<AppProtos.InspirationType> inspirationTypes = message.inspirationTypes;
        if (inspirationTypes != null) {
            foreach (AppProtos.InspirationType item in inspirationTypes) {
                // Each InspirationType goes out as its own field 2 entry, framed by a matching
                // StartSubItem and EndSubItem.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteInspirationType(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Same read pattern as the other replies, with InspirationType elements under field 2 and
    /// unknown fields kept as extension data.
    /// </summary>
    private static AppProtos.GetAllInspirationTypesReply ReadGetAllInspirationTypesReply(AppProtos.GetAllInspirationTypesReply message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                message = new AppProtos.GetAllInspirationTypesReply();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            switch (field) {
                case 1:
                    message.status = ReadStatus(message.status, reader);
                    break;
                case 2: {
                    System.Collections.Generic.List<AppProtos.InspirationType> inspirationTypes = message.inspirationTypes;
                    if (inspirationTypes == null) {
                        inspirationTypes = new System.Collections.Generic.List<AppProtos.InspirationType>();
                    }
                    // Runs of adjacent field 2 entries are read together. Entries split by other
                    // fields re-enter through the outer switch.
                    int fieldNumber = reader.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        AppProtos.InspirationType item = ReadInspirationType(null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        inspirationTypes.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        // An empty payload yields a new, registered reply instead of null.
        if (message == null) {
            message = new AppProtos.GetAllInspirationTypesReply();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Status writer for inspiration-type replies, which accepts 0 and 1 after the field 1 varint
    /// header.
    /// </summary>
    private static void WriteStatus(AppProtos.GetAllInspirationTypesReply.Status value, ProtoBuf.ProtoWriter writer) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch (value) {
            case (AppProtos.GetAllInspirationTypesReply.Status)0:
                ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                break;
            case (AppProtos.GetAllInspirationTypesReply.Status)1:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    private static AppProtos.GetAllInspirationTypesReply.Status ReadStatus(AppProtos.GetAllInspirationTypesReply.Status value, ProtoBuf.ProtoReader reader) {
        int raw = reader.ReadInt32();
        switch (raw) {
            case 0:
                return (AppProtos.GetAllInspirationTypesReply.Status)0;
            case 1:
                return (AppProtos.GetAllInspirationTypesReply.Status)1;
        }
        // A raw status other than 0 or 1 is rejected here.
        reader.ThrowEnumException(typeof(AppProtos.GetAllInspirationTypesReply.Status), raw);
        return default(AppProtos.GetAllInspirationTypesReply.Status);
    }
    /// <summary>
    /// Writes item-category replies in the same order as the other writers: type check, status
    /// unless it is 1, repeated field 2 items, then extension data.
    /// </summary>
    private static void WriteGetAllItemCategoriesReply(AppProtos.GetAllItemCategoriesReply message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(AppProtos.GetAllItemCategoriesReply)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.GetAllItemCategoriesReply), message.GetType());
        }
        AppProtos.GetAllItemCategoriesReply.Status status = message.status;
        // The status is written only when it differs from 1, for example 0 becomes the bytes 0x08
        // 0x00.
        if (status != (AppProtos.GetAllItemCategoriesReply.Status)1) {
            WriteStatus(status, writer);
        }
        System.Collections.Generic.List<AppProtos.ItemCategory> itemCategories = message.itemCategories;
        if (itemCategories != null) {
            foreach (AppProtos.ItemCategory item in itemCategories) {
                // Every ItemCategory is a separate length-delimited field 2 entry, and a null list
                // writes none.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteItemCategory(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads an item-category reply using the same lazy creation, status decoding, repeated element
    /// loop and extension-data handling as the other readers.
    /// </summary>
    private static AppProtos.GetAllItemCategoriesReply ReadGetAllItemCategoriesReply(AppProtos.GetAllItemCategoriesReply message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                message = new AppProtos.GetAllItemCategoriesReply();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            switch (field) {
                case 1:
                    message.status = ReadStatus(message.status, reader);
                    break;
                case 2: {
                    System.Collections.Generic.List<AppProtos.ItemCategory> itemCategories = message.itemCategories;
                    if (itemCategories == null) {
                        itemCategories = new System.Collections.Generic.List<AppProtos.ItemCategory>();
                    }
                    // Keeps consuming field 2 entries as long as the next header carries the same
                    // number.
                    int fieldNumber = reader.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        AppProtos.ItemCategory item = ReadItemCategory(null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        itemCategories.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        // Guarantees a non-null result when the input has no fields.
        if (message == null) {
            message = new AppProtos.GetAllItemCategoriesReply();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Validates the item-category status against 0 and 1 after writing the header.
    /// </summary>
    private static void WriteStatus(AppProtos.GetAllItemCategoriesReply.Status value, ProtoBuf.ProtoWriter writer) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch (value) {
            case (AppProtos.GetAllItemCategoriesReply.Status)0:
                ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                break;
            case (AppProtos.GetAllItemCategoriesReply.Status)1:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    private static AppProtos.GetAllItemCategoriesReply.Status ReadStatus(AppProtos.GetAllItemCategoriesReply.Status value, ProtoBuf.ProtoReader reader) {
        int raw = reader.ReadInt32();
        switch (raw) {
            case 0:
                return (AppProtos.GetAllItemCategoriesReply.Status)0;
            case 1:
                return (AppProtos.GetAllItemCategoriesReply.Status)1;
        }
        // Unknown raw statuses for item categories throw here.
        reader.ThrowEnumException(typeof(AppProtos.GetAllItemCategoriesReply.Status), raw);
        return default(AppProtos.GetAllItemCategoriesReply.Status);
    }
    /// <summary>
    /// Serializes a locations reply: exact-type check, status when it is not 1, one field 2
    /// sub-message per Location, then preserved unknown fields.
    /// </summary>
    private static void WriteGetAllLocationsReply(AppProtos.GetAllLocationsReply message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(AppProtos.GetAllLocationsReply)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.GetAllLocationsReply), message.GetType());
        }
        AppProtos.GetAllLocationsReply.Status status = message.status;
        // Status 1 produces no bytes, while 0 is written as field 1 through the locations
        // overload.
        if (status != (AppProtos.GetAllLocationsReply.Status)1) {
            WriteStatus(status, writer);
        }
        System.Collections.Generic.List<AppProtos.Location> locations = message.locations;
        if (locations != null) {
            foreach (AppProtos.Location item in locations) {
                // The wire type String marks each Location as length-delimited, and the sub-item
                // token supplies its length.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteLocation(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Same read loop as the other replies, with Location elements under field 2.
    /// </summary>
    private static AppProtos.GetAllLocationsReply ReadGetAllLocationsReply(AppProtos.GetAllLocationsReply message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                message = new AppProtos.GetAllLocationsReply();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            switch (field) {
                case 1:
                    message.status = ReadStatus(message.status, reader);
                    break;
                case 2: {
                    System.Collections.Generic.List<AppProtos.Location> locations = message.locations;
                    if (locations == null) {
                        locations = new System.Collections.Generic.List<AppProtos.Location>();
                    }
                    // Adjacent field 2 entries are decoded in one pass, each bounded by its own
                    // sub-item token.
                    int fieldNumber = reader.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        AppProtos.Location item = ReadLocation(null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        locations.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        // An empty input still produces a registered, non-null reply.
        if (message == null) {
            message = new AppProtos.GetAllLocationsReply();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Location statuses 0 and 1 are written as varints, and anything else throws after the header.
    /// </summary>
    private static void WriteStatus(AppProtos.GetAllLocationsReply.Status value, ProtoBuf.ProtoWriter writer) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch (value) {
            case (AppProtos.GetAllLocationsReply.Status)0:
                ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                break;
            case (AppProtos.GetAllLocationsReply.Status)1:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    private static AppProtos.GetAllLocationsReply.Status ReadStatus(AppProtos.GetAllLocationsReply.Status value, ProtoBuf.ProtoReader reader) {
        int raw = reader.ReadInt32();
        switch (raw) {
            case 0:
                return (AppProtos.GetAllLocationsReply.Status)0;
            case 1:
                return (AppProtos.GetAllLocationsReply.Status)1;
        }
        // A raw location status outside 0 and 1 is rejected.
        reader.ThrowEnumException(typeof(AppProtos.GetAllLocationsReply.Status), raw);
        return default(AppProtos.GetAllLocationsReply.Status);
    }
    /// <summary>
    /// Serializes a news-outlets response with the status handling inlined instead of delegated to
    /// a WriteStatus overload. Otherwise it follows the same order: type check, status, repeated
    /// field 2 outlets, then extension data.
    /// </summary>
    private static void WriteGetAllNewsOutletsResponse(AppProtos.GetAllNewsOutletsResponse message, ProtoBuf.ProtoWriter writer) {
        if (message.GetType() != typeof(AppProtos.GetAllNewsOutletsResponse)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.GetAllNewsOutletsResponse), message.GetType());
        }
        AppProtos.GetAllNewsOutletsResponse.Status status = message.status;
        // Status 1 is skipped, so only values other than 1 reach the inline switch. A status of 2
        // is written as the bytes 0x08 0x02.
        if (status != (AppProtos.GetAllNewsOutletsResponse.Status)1) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            switch (status) {
                case (AppProtos.GetAllNewsOutletsResponse.Status)1:
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case (AppProtos.GetAllNewsOutletsResponse.Status)2:
                    ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                default:
                    // A status other than 1 or 2 throws, with the field 1 header already emitted.
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, status);
                    break;
            }
        }
        System.Collections.Generic.List<AppProtos.NewsOutlet> newsOutlets = message.newsOutlets;
        // Null or empty outlet lists add nothing to the output.
        if (newsOutlets != null) {
            foreach (AppProtos.NewsOutlet item in newsOutlets) {
                // Each NewsOutlet becomes its own length-delimited field 2 entry, written between
                // a paired StartSubItem and EndSubItem.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteNewsOutlet(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Unknown fields kept from an earlier read are written last, after all known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
}
