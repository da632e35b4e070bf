/*
 * Converts the shop and inventory messages to and from the protobuf wire format. Each message has
 * a Write method that emits the fields it sets, in field-number order, and a Read method that
 * loops over field headers until the current message or sub-message ends. Nested messages are
 * framed by StartSubItem/EndSubItem on both sides, so a parent method hands the child's bytes to
 * the child's own Read or Write method and resumes afterwards. Read methods take an existing
 * instance to merge into, or null to build a fresh one. Fields the code does not recognise are
 * kept as extension data on read and written back after the known fields.
 */
using System;
using System.Collections.Generic;
using AppProtos;
using ProtoBuf.Meta;
using ProtoBuf;
using ProtoBuf.Serializers;

public sealed partial class MySerializer : TypeModel {
    /// <summary>
    /// Decodes an InventoryCategory from the current message: field 1 is the category id and field
    /// 2 is a repeated int32 list of item ids. Any other field number goes to extension data. When
    /// value is non-null, the fields read are merged onto it; otherwise a new instance is built on
    /// the first field. The result is never null, even for an empty message.
    /// </summary>
    private static AppProtos.InventoryCategory ReadInventoryCategory(AppProtos.InventoryCategory value, ProtoBuf.ProtoReader source)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-message,
        // which ends the loop. Inside a sub-item started by a caller, this stops exactly at the
        // length that StartSubItem recorded.
        while ((field = source.ReadFieldHeader()) > 0)
        {
            // Shared by the unpacked branch of field 2 to remember which field number the run of
            // repeated headers must match.
            int fieldNumber;
            switch (field)
            {
                case 1: {
                        // The instance is created on first use rather than up front, so that a
                        // caller-supplied value is reused and merged into instead of being
                        // replaced. Every case repeats this check because any field may arrive
                        // first.
                        if (value == null)
                        {
                            AppProtos.InventoryCategory created = new AppProtos.InventoryCategory();
                            // Registers the new object with the reader before its fields are
                            // filled in. protobuf-net uses this registration to resolve references
                            // back to objects that are still being read.
                            ProtoReader.NoteObject(created, source);
                            value = created;
                        }
                        // A varint int32. A negative id is sign-extended and takes 10 bytes on the
                        // wire, but it still reads back as the same value.
                        int categoryId = source.ReadInt32();
                        value.categoryId = categoryId;
                        break;
                    }
                case 2: {
                        if (value == null)
                        {
                            AppProtos.InventoryCategory created = new AppProtos.InventoryCategory();
                            ProtoReader.NoteObject(created, source);
                            value = created;
                        }
                        // Field 2 can arrive in two encodings, and both are accepted. It can come
                        // as one varint per header, or packed into a single length-delimited
                        // block. Values are appended, so repeated occurrences of field 2 within
                        // one message accumulate.
                        List<int> itemRefIds = value.itemRefIds;
                        if (null == itemRefIds)
                        {
                            itemRefIds = new List<int>();
                        }
                        // A wire type other than String means the unpacked form: each element has
                        // its own header with field number 2 and wire type Varint.
                        if (source.WireType != WireType.String)
                        {
                            fieldNumber = source.FieldNumber;
                            // TryReadFieldHeader consumes the next header only if it carries the
                            // same field number. A run of consecutive elements is therefore read
                            // in one pass, and any other header is left for the outer loop.
                            // Elements of the same field that are split apart by other fields are
                            // picked up again later by this same case.
                            do
                            {
                                int itemRefId = source.ReadInt32();
                                itemRefIds.Add(itemRefId);
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                        }
                        else
                        {
                            // Packed form. Example: ids 3 and 7 arrive as header byte 0x12 (field
                            // 2, wire type 2), a length of 2, then the bytes 03 07. StartSubItem
                            // limits the reader to those 2 bytes.
                            SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                            // HasSubValue stays true while bytes remain inside the packed block,
                            // so every varint in the block is read. An empty block (length 0) adds
                            // nothing.
                            while (ProtoReader.HasSubValue(WireType.Variant, source))
                            {
                                int itemRefId = source.ReadInt32();
                                itemRefIds.Add(itemRefId);
                            }
                            // Closes the packed block and moves the reader past it. It must pair
                            // with the StartSubItem above, or the outer loop would resume at the
                            // wrong offset.
                            ProtoReader.EndSubItem(subItemToken, source);
                        }
                        break;
                    }
                default: {
                        if (value == null)
                        {
                            AppProtos.InventoryCategory created = new AppProtos.InventoryCategory();
                            ProtoReader.NoteObject(created, source);
                            value = created;
                        }
                        // Unknown field numbers are copied as raw bytes into the object's
                        // extension data. A later write then emits them again, so newer senders'
                        // fields survive a round trip through this code.
                        source.AppendExtensionData(value);
                        break;
                    }
            }
        }
        // This is reached when the message held no fields at all: a zero-length sub-message yields
        // a fresh default instance rather than null.
        if (value == null)
        {
            AppProtos.InventoryCategory created = new AppProtos.InventoryCategory();
            ProtoReader.NoteObject(created, source);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Encodes an ItemAwarded: the nested ItemQuantity as field 1, the float quantity as field 2,
    /// then any kept unknown fields. Fields at their default are left out, so a message with no
    /// item and a quantity of 0 encodes to just its extension data.
    /// </summary>
    private static void WriteItemAwarded(AppProtos.ItemAwarded value, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact ItemAwarded type is accepted. A derived type would have members this
        // fixed field list cannot encode, so it is rejected with an exception instead of being
        // written partially.
        if (value.GetType() != typeof(AppProtos.ItemAwarded))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.ItemAwarded), value.GetType());
        }
        AppProtos.ItemQuantity item = value.item;
        // A null item omits field 1 entirely; the reader then leaves value.item as it was.
        if (null != item)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // Opens a length-prefixed region for the nested message. WriteItemQuantity writes into
            // it, and EndSubItem fills in the length once the nested size is known.
            SubItemToken subItemToken = ProtoWriter.StartSubItem(item, writer);
            MySerializer.WriteItemQuantity(item, writer);
            ProtoWriter.EndSubItem(subItemToken, writer);
        }
        float floatQuantity = value.floatQuantity;
        // 0 is the default and is not written. In C#, -0f compares equal to 0f, so negative zero
        // is also omitted. NaN compares unequal to 0 and is written.
        if (floatQuantity != 0f)
        {
            // Fixed32 stores the float as its 4 IEEE 754 bytes, so every value takes exactly 4
            // bytes plus the 1-byte header.
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(floatQuantity, writer);
        }
        // Unknown fields captured by an earlier read are emitted last, after all known fields.
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Decodes an ItemAwarded, merging into value when one is given. Field 1 is the nested
    /// ItemQuantity and field 2 is a float; everything else goes to extension data. The result is
    /// never null.
    /// </summary>
    private static AppProtos.ItemAwarded ReadItemAwarded(AppProtos.ItemAwarded value, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1: {
                        if (value == null)
                        {
                            AppProtos.ItemAwarded created = new AppProtos.ItemAwarded();
                            ProtoReader.NoteObject(created, source);
                            value = created;
                        }
                        // The current item is passed into ReadItemQuantity, so a second field 1 in
                        // the same stream merges into the first item instead of replacing it, per
                        // protobuf merge rules.
                        AppProtos.ItemQuantity itemQuantity = value.item;
                        // Restricts the nested read to the sub-message's length.
                        // ReadItemQuantity's own header loop then ends at the nested message's
                        // end, not at the parent's end.
                        SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                        AppProtos.ItemQuantity readItem = MySerializer.ReadItemQuantity(itemQuantity, source);
                        ProtoReader.EndSubItem(subItemToken, source);
                        // ReadItemQuantity always returns an instance, so this assignment sets the
                        // item whenever field 1 was present.
                        if (null != readItem)
                        {
                            value.item = readItem;
                        }
                        break;
                    }
                case 2: {
                        if (value == null)
                        {
                            AppProtos.ItemAwarded created = new AppProtos.ItemAwarded();
                            ProtoReader.NoteObject(created, source);
                            value = created;
                        }
                        // Reads the 4 fixed bytes written by WriteSingle. A later field 2
                        // overwrites an earlier one.
                        float floatQuantity = source.ReadSingle();
                        value.floatQuantity = floatQuantity;
                        break;
                    }
                default: {
                        if (value == null)
                        {
                            AppProtos.ItemAwarded created = new AppProtos.ItemAwarded();
                            ProtoReader.NoteObject(created, source);
                            value = created;
                        }
                        source.AppendExtensionData(value);
                        break;
                    }
            }
        }
        if (value == null)
        {
            AppProtos.ItemAwarded created = new AppProtos.ItemAwarded();
            ProtoReader.NoteObject(created, source);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Encodes an ItemCategory: the id and parent id as unsigned varints (fields 1 and 2), the name
    /// as a length-delimited UTF-8 string (field 3) and the body-equip flag (field 4), then
    /// extension data. Each field is skipped when it holds its default, so an all-default category
    /// writes nothing but its unknown fields.
    /// </summary>
    private static void WriteItemCategory(AppProtos.ItemCategory value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(AppProtos.ItemCategory))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.ItemCategory), value.GetType());
        }
        uint _id = value.id;
        // An id of 0 is never written, so the reader cannot tell 0 apart from an absent id. Both
        // leave id at whatever the instance held.
        if (_id != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(_id, writer);
        }
        uint _parentId = value.parentId;
        if (_parentId != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(_parentId, writer);
        }
        string name = value.name;
        // Both null and the empty string skip field 3. A reader therefore leaves name untouched in
        // either case.
        if (null != name && !(name == ""))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
        bool _bodyEquipCategory = value.bodyEquipCategory;
        // Only true is written. False is the default and produces no bytes.
        if (_bodyEquipCategory)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(_bodyEquipCategory, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Decodes an ItemCategory field by field, merging into value when one is given. Unknown fields
    /// go to extension data, and a new empty instance is returned if the message held no fields.
    /// </summary>
    private static AppProtos.ItemCategory ReadItemCategory(AppProtos.ItemCategory value, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            // Shared by fields 1 and 2, which are both unsigned varints.
            uint readId;
            switch (field)
            {
                case 1: {
                        if (value == null)
                        {
                            AppProtos.ItemCategory created = new AppProtos.ItemCategory();
                            ProtoReader.NoteObject(created, source);
                            value = created;
                        }
                        // An unsigned 32-bit varint. Values up to 4294967295 fit, for example 300
                        // is the two bytes AC 02.
                        readId = source.ReadUInt32();
                        value.id = readId;
                        break;
                    }
                case 2: {
                        if (value == null)
                        {
                            AppProtos.ItemCategory created = new AppProtos.ItemCategory();
                            ProtoReader.NoteObject(created, source);
                            value = created;
                        }
                        readId = source.ReadUInt32();
                        value.parentId = readId;
                        break;
                    }
                case 3: {
                        if (value == null)
                        {
                            AppProtos.ItemCategory created = new AppProtos.ItemCategory();
                            ProtoReader.NoteObject(created, source);
                            value = created;
                        }
                        // The null check leaves the current name in place if ReadString yields
                        // null. A present but empty field 3 sets the empty string.
                        string name = source.ReadString();
                        if (null != name)
                        {
                            value.name = name;
                        }
                        break;
                    }
                case 4: {
                        if (value == null)
                        {
                            AppProtos.ItemCategory created = new AppProtos.ItemCategory();
                            ProtoReader.NoteObject(created, source);
                            value = created;
                        }
                        // Any non-zero varint reads as true.
                        bool bodyEquipCategory = source.ReadBoolean();
                        value.bodyEquipCategory = bodyEquipCategory;
                        break;
                    }
                default: {
                        if (value == null)
                        {
                            AppProtos.ItemCategory created = new AppProtos.ItemCategory();
                            ProtoReader.NoteObject(created, source);
                            value = created;
                        }
                        source.AppendExtensionData(value);
                        break;
                    }
            }
        }
        if (value == null)
        {
            AppProtos.ItemCategory created = new AppProtos.ItemCategory();
            ProtoReader.NoteObject(created, source);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Encodes an ItemPurchaseRequest: the PayloadSecurity as nested field 1, then each RefItem as
    /// its own nested field 2, in list order. Unknown fields are appended last.
    /// </summary>
    private static void WriteItemPurchaseRequest(AppProtos.ItemPurchaseRequest value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(AppProtos.ItemPurchaseRequest))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.ItemPurchaseRequest), value.GetType());
        }
        AppProtos.PayloadSecurity payloadSecurity = value.payloadSecurity;
        // A null PayloadSecurity omits field 1.
        if (null != payloadSecurity)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken subItemToken = ProtoWriter.StartSubItem(payloadSecurity, writer);
            MySerializer.WritePayloadSecurity(payloadSecurity, writer);
            ProtoWriter.EndSubItem(subItemToken, writer);
        }
        List<AppProtos.RefItem> items = value.items;
        // A null list and an empty list both write nothing for field 2.
        if (null != items)
        {
            foreach (AppProtos.RefItem item in items)
            {
                // Message elements cannot be packed, so each element repeats the header and gets
                // its own length-prefixed region. Three items produce three field 2 entries.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken itemToken = ProtoWriter.StartSubItem(item, writer);
                MySerializer.WriteRefItem(item, writer);
                ProtoWriter.EndSubItem(itemToken, writer);
            }
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Decodes an ItemPurchaseRequest, merging into value when one is given. Field 1 is merged into
    /// the existing PayloadSecurity, and field 2 elements are read one nested message at a time.
    /// Unknown fields go to extension data, and the result is never null.
    /// </summary>
    private static AppProtos.ItemPurchaseRequest ReadItemPurchaseRequest(AppProtos.ItemPurchaseRequest value, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            int fieldNumber;
            switch (field)
            {
                case 1: {
                        if (value == null)
                        {
                            AppProtos.ItemPurchaseRequest created = new AppProtos.ItemPurchaseRequest();
                            ProtoReader.NoteObject(created, source);
                            value = created;
                        }
                        // The existing PayloadSecurity is passed in, so repeated field 1 entries
                        // merge instead of replacing.
                        AppProtos.PayloadSecurity payloadSecurity = value.payloadSecurity;
                        SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                        AppProtos.PayloadSecurity readSecurity = MySerializer.ReadPayloadSecurity(payloadSecurity, source);
                        ProtoReader.EndSubItem(subItemToken, source);
                        if (null != readSecurity)
                        {
                            value.payloadSecurity = readSecurity;
                        }
                        break;
                    }
                case 2: {
                        if (value == null)
                        {
                            AppProtos.ItemPurchaseRequest created = new AppProtos.ItemPurchaseRequest();
                            ProtoReader.NoteObject(created, source);
                            value = created;
                        }
                        // Elements are appended in stream order. Every field 2 occurrence adds to
                        // the same list, including occurrences separated by other fields.
                        List<AppProtos.RefItem> items = value.items;
                        if (null == items)
                        {
                            items = new List<AppProtos.RefItem>();
                        }
                        // Remembers the current field number so that TryReadFieldHeader below only
                        // swallows further field 2 headers.
                        fieldNumber = source.FieldNumber;
                        do
                        {
                            SubItemToken itemToken = ProtoReader.StartSubItem(source);
                            // null is passed on purpose. Each element must become a distinct
                            // RefItem rather than merging into a previous one.
                            AppProtos.RefItem refItem = MySerializer.ReadRefItem(null, source);
                            ProtoReader.EndSubItem(itemToken, source);
                            items.Add(refItem);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                default: {
                        if (value == null)
                        {
                            AppProtos.ItemPurchaseRequest created = new AppProtos.ItemPurchaseRequest();
                            ProtoReader.NoteObject(created, source);
                            value = created;
                        }
                        source.AppendExtensionData(value);
                        break;
                    }
            }
        }
        if (value == null)
        {
            AppProtos.ItemPurchaseRequest created = new AppProtos.ItemPurchaseRequest();
            ProtoReader.NoteObject(created, source);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Encodes an ItemPurchaseResponse. It writes the PayloadSecurity (field 1), the status enum
    /// (field 2), the soft and hard currency balances (fields 3 and 4), and then the repeated
    /// inventory categories and equipped body items (fields 5 and 6). Unknown fields are appended
    /// last. Scalar fields equal to their skip value and null nested values or lists are not
    /// written.
    /// </summary>
    private static void WriteItemPurchaseResponse(AppProtos.ItemPurchaseResponse value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(AppProtos.ItemPurchaseResponse))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.ItemPurchaseResponse), value.GetType());
        }
        AppProtos.PayloadSecurity payloadSecurity = value.payloadSecurity;
        if (null != payloadSecurity)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken subItemToken = ProtoWriter.StartSubItem(payloadSecurity, writer);
            MySerializer.WritePayloadSecurity(payloadSecurity, writer);
            ProtoWriter.EndSubItem(subItemToken, writer);
        }
        AppProtos.ItemPurchaseResponse.Status _status = value.status;
        // Field 2 is left out when the status equals CANT_BUY_NOT_ENOUGH_SOFT. Every other status
        // is written with the wire number chosen in the chain below.
        if (_status != AppProtos.ItemPurchaseResponse.Status.CANT_BUY_NOT_ENOUGH_SOFT)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            // Maps each enum member to its fixed wire number: SUCCEED 0, CANT_BUY_NOT_ENOUGH_SOFT
            // 1, CANT_BUY_NOT_ENOUGH_HARD 2, TRANSACTION_DATA_EXPIRED 3,
            // TRANSACTION_SIGNATURE_INVALID 4. The explicit mapping means the wire numbers do not
            // depend on the C# enum's underlying values. ReadItemPurchaseResponse must use the
            // same table.
            if (_status == AppProtos.ItemPurchaseResponse.Status.SUCCEED)
            {
                ProtoWriter.WriteInt32(0, writer);
            }
            else
            {
                if (_status == AppProtos.ItemPurchaseResponse.Status.CANT_BUY_NOT_ENOUGH_SOFT)
                {
                    ProtoWriter.WriteInt32(1, writer);
                }
                else
                {
                    if (_status == AppProtos.ItemPurchaseResponse.Status.CANT_BUY_NOT_ENOUGH_HARD)
                    {
                        ProtoWriter.WriteInt32(2, writer);
                    }
                    else
                    {
                        if (_status == AppProtos.ItemPurchaseResponse.Status.TRANSACTION_DATA_EXPIRED)
                        {
                            ProtoWriter.WriteInt32(3, writer);
                        }
                        else
                        {
                            // A value that matches none of the five members, such as an integer
                            // cast to the enum, throws instead of writing an undefined number.
                            if (_status != AppProtos.ItemPurchaseResponse.Status.TRANSACTION_SIGNATURE_INVALID)
                            {
                                ProtoWriter.ThrowEnumException(writer, _status);
                            }
                            else
                            {
                                ProtoWriter.WriteInt32(4, writer);
                            }
                        }
                    }
                }
            }
        }
        long _softCurrencyBalance = value.softCurrencyBalance;
        // Balances are signed 64-bit varints written without zigzag encoding. A balance of 0 is
        // skipped, and a negative balance costs 10 bytes.
        if (_softCurrencyBalance != 0L)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt64(_softCurrencyBalance, writer);
        }
        long _hardCurrencyBalance = value.hardCurrencyBalance;
        if (_hardCurrencyBalance != 0L)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt64(_hardCurrencyBalance, writer);
        }
        List<AppProtos.InventoryCategory> inventory = value.inventory;
        // Each category is written as its own field 5 sub-message, in list order. A null or empty
        // list writes nothing.
        if (null != inventory)
        {
            foreach (AppProtos.InventoryCategory category in inventory)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken categoryToken = ProtoWriter.StartSubItem(category, writer);
                MySerializer.WriteInventoryCategory(category, writer);
                ProtoWriter.EndSubItem(categoryToken, writer);
            }
        }
        List<AppProtos.EquippedBodyItem> equippedBodyItems = value.equippedBodyItems;
        // Same framing as the inventory: one field 6 sub-message per entry, written by
        // WriteEquippedBodyItem.
        if (null != equippedBodyItems)
        {
            foreach (AppProtos.EquippedBodyItem equippedBodyItem in equippedBodyItems)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken equippedToken = ProtoWriter.StartSubItem(equippedBodyItem, writer);
                MySerializer.WriteEquippedBodyItem(equippedBodyItem, writer);
                ProtoWriter.EndSubItem(equippedToken, writer);
            }
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Decodes an ItemPurchaseResponse, merging into value when one is given. Nested
    /// PayloadSecurity merges, the status number is turned back into the enum, and the balances are
    /// plain int64s. Field 5 and field 6 entries are each decoded as a fresh object. Unknown fields
    /// go to extension data, and an empty message yields a new default instance.
    /// </summary>
    private static AppProtos.ItemPurchaseResponse ReadItemPurchaseResponse(AppProtos.ItemPurchaseResponse value, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            int fieldNumber;
            switch (field)
            {
                case 1: {
                        if (value == null)
                        {
                            AppProtos.ItemPurchaseResponse created = new AppProtos.ItemPurchaseResponse();
                            ProtoReader.NoteObject(created, source);
                            value = created;
                        }
                        AppProtos.PayloadSecurity payloadSecurity = value.payloadSecurity;
                        SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                        AppProtos.PayloadSecurity readSecurity = MySerializer.ReadPayloadSecurity(payloadSecurity, source);
                        ProtoReader.EndSubItem(subItemToken, source);
                        if (null != readSecurity)
                        {
                            value.payloadSecurity = readSecurity;
                        }
                        break;
                    }
                case 2: {
                        if (value == null)
                        {
                            AppProtos.ItemPurchaseResponse created = new AppProtos.ItemPurchaseResponse();
                            ProtoReader.NoteObject(created, source);
                            value = created;
                        }
                        // Inverse of the writer's table. For example, 0 becomes SUCCEED, 3 becomes
                        // TRANSACTION_DATA_EXPIRED and 4 becomes TRANSACTION_SIGNATURE_INVALID.
                        // Any other number, such as 5 or -1, throws through ThrowEnumException,
                        // and status is left unchanged.
                        int statusValue = source.ReadInt32();
                        if (statusValue != 0)
                        {
                            if (statusValue != 1)
                            {
                                if (statusValue != 2)
                                {
                                    if (statusValue != 3)
                                    {
                                        if (statusValue != 4)
                                        {
                                            source.ThrowEnumException(typeof(AppProtos.ItemPurchaseResponse.Status), statusValue);
                                        }
                                        else
                                        {
                                            value.status = AppProtos.ItemPurchaseResponse.Status.TRANSACTION_SIGNATURE_INVALID;
                                        }
                                    }
                                    else
                                    {
                                        value.status = AppProtos.ItemPurchaseResponse.Status.TRANSACTION_DATA_EXPIRED;
                                    }
                                }
                                else
                                {
                                    value.status = AppProtos.ItemPurchaseResponse.Status.CANT_BUY_NOT_ENOUGH_HARD;
                                }
                            }
                            else
                            {
                                value.status = AppProtos.ItemPurchaseResponse.Status.CANT_BUY_NOT_ENOUGH_SOFT;
                            }
                        }
                        else
                        {
                            value.status = AppProtos.ItemPurchaseResponse.Status.SUCCEED;
                        }
                        break;
                    }
                case 3: {
                        if (value == null)
                        {
                            AppProtos.ItemPurchaseResponse created = new AppProtos.ItemPurchaseResponse();
                            ProtoReader.NoteObject(created, source);
                            value = created;
                        }
                        // A later field 3 overwrites an earlier one; balances are not summed.
                        long softCurrencyBalance = source.ReadInt64();
                        value.softCurrencyBalance = softCurrencyBalance;
                        break;
                    }
                case 4: {
                        if (value == null)
                        {
                            AppProtos.ItemPurchaseResponse created = new AppProtos.ItemPurchaseResponse();
                            ProtoReader.NoteObject(created, source);
                            value = created;
                        }
                        long hardCurrencyBalance = source.ReadInt64();
                        value.hardCurrencyBalance = hardCurrencyBalance;
                        break;
                    }
                case 5: {
                        if (value == null)
                        {
                            AppProtos.ItemPurchaseResponse created = new AppProtos.ItemPurchaseResponse();
                            ProtoReader.NoteObject(created, source);
                            value = created;
                        }
                        // Categories are appended in stream order, across every field 5 occurrence
                        // in the message.
                        List<AppProtos.InventoryCategory> inventory = value.inventory;
                        if (null == inventory)
                        {
                            inventory = new List<AppProtos.InventoryCategory>();
                        }
                        fieldNumber = source.FieldNumber;
                        do
                        {
                            SubItemToken categoryToken = ProtoReader.StartSubItem(source);
                            // A fresh InventoryCategory is built for each entry because null is
                            // passed. Its own header loop stops at this sub-message's end.
                            AppProtos.InventoryCategory inventoryCategory = MySerializer.ReadInventoryCategory(null, source);
                            ProtoReader.EndSubItem(categoryToken, source);
                            inventory.Add(inventoryCategory);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                case 6: {
                        if (value == null)
                        {
                            AppProtos.ItemPurchaseResponse created = new AppProtos.ItemPurchaseResponse();
                            ProtoReader.NoteObject(created, source);
                            value = created;
                        }
                        // Equipped items are appended in the same way as inventory categories, one
                        // per field 6 sub-message.
                        List<AppProtos.EquippedBodyItem> equippedBodyItems = value.equippedBodyItems;
                        if (null == equippedBodyItems)
                        {
                            equippedBodyItems = new List<AppProtos.EquippedBodyItem>();
                        }
                        fieldNumber = source.FieldNumber;
                        do
                        {
                            SubItemToken equippedToken = ProtoReader.StartSubItem(source);
                            // null gives each entry its own new EquippedBodyItem instead of
                            // merging entries together.
                            AppProtos.EquippedBodyItem equippedBodyItem = MySerializer.ReadEquippedBodyItem(null, source);
                            ProtoReader.EndSubItem(equippedToken, source);
                            equippedBodyItems.Add(equippedBodyItem);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                default: {
                        if (value == null)
                        {
                            AppProtos.ItemPurchaseResponse created = new AppProtos.ItemPurchaseResponse();
                            ProtoReader.NoteObject(created, source);
                            value = created;
                        }
                        source.AppendExtensionData(value);
                        break;
                    }
            }
        }
        if (value == null)
        {
            AppProtos.ItemPurchaseResponse created = new AppProtos.ItemPurchaseResponse();
            ProtoReader.NoteObject(created, source);
            value = created;
        }
        return value;
    }

    /// <summary>
    /// Writes a Status on its own as field 1, using the same 0 to 4 table as the response writer.
    /// Unlike the response writer, it writes every defined member, including
    /// CANT_BUY_NOT_ENOUGH_SOFT as 1. Undefined values throw.
    /// </summary>
    private static void WriteStatus(AppProtos.ItemPurchaseResponse.Status value, ProtoBuf.ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        if (value == AppProtos.ItemPurchaseResponse.Status.SUCCEED)
        {
            ProtoWriter.WriteInt32(0, writer);
        }
        else
        {
            if (value == AppProtos.ItemPurchaseResponse.Status.CANT_BUY_NOT_ENOUGH_SOFT)
            {
                ProtoWriter.WriteInt32(1, writer);
            }
            else
            {
                if (value == AppProtos.ItemPurchaseResponse.Status.CANT_BUY_NOT_ENOUGH_HARD)
                {
                    ProtoWriter.WriteInt32(2, writer);
                }
                else
                {
                    if (value == AppProtos.ItemPurchaseResponse.Status.TRANSACTION_DATA_EXPIRED)
                    {
                        ProtoWriter.WriteInt32(3, writer);
                    }
                    else
                    {
                        if (value != AppProtos.ItemPurchaseResponse.Status.TRANSACTION_SIGNATURE_INVALID)
                        {
                            ProtoWriter.ThrowEnumException(writer, value);
                        }
                        else
                        {
                            ProtoWriter.WriteInt32(4, writer);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Reads one varint and maps it back through the 0 to 4 table. The value parameter is not
    /// consulted; the result comes only from the stream. Numbers outside 0 to 4 throw before the
    /// return is reached.
    /// </summary>
    private static AppProtos.ItemPurchaseResponse.Status ReadStatus(AppProtos.ItemPurchaseResponse.Status value, ProtoBuf.ProtoReader source)
    {
        AppProtos.ItemPurchaseResponse.Status status = default(AppProtos.ItemPurchaseResponse.Status);
        int statusValue = source.ReadInt32();
        if (statusValue == 0)
        {
            status = AppProtos.ItemPurchaseResponse.Status.SUCCEED;
        }
        else if (statusValue == 1)
        {
            status = AppProtos.ItemPurchaseResponse.Status.CANT_BUY_NOT_ENOUGH_SOFT;
        }
        else if (statusValue == 2)
        {
            status = AppProtos.ItemPurchaseResponse.Status.CANT_BUY_NOT_ENOUGH_HARD;
        }
        else if (statusValue == 3)
        {
            status = AppProtos.ItemPurchaseResponse.Status.TRANSACTION_DATA_EXPIRED;
        }
        else if (statusValue == 4)
        {
            status = AppProtos.ItemPurchaseResponse.Status.TRANSACTION_SIGNATURE_INVALID;
        }
        else
        {
            source.ThrowEnumException(typeof(AppProtos.ItemPurchaseResponse.Status), statusValue);
        }
        return status;
    }

    /// <summary>
    /// Encodes an ItemQuantity: the awardable type enum as field 1, the ref id as field 2 and the
    /// quantity as field 3, followed by kept unknown fields. Zero ref ids and quantities are
    /// skipped.
    /// </summary>
    private static void WriteItemQuantity(AppProtos.ItemQuantity value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(AppProtos.ItemQuantity))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.ItemQuantity), value.GetType());
        }
        AppProtos.AwardableEnum _type = value.type;
        // Field 1 is left out when the type equals Cash. Every other member is written
        // with its number from the chain below.
        if (_type != AppProtos.AwardableEnum.Cash)
        {
            // Fixed wire numbers run from 1 to 16: Cash 1, Gems 2, XP 3, Energy
            // 4, ProjectPoints 5, Fame 6, InspirationLove 7, InspirationAdventure 8, InspirationRage 9, InspirationPower 10, InspirationBeauty 11,
            // InspirationMagic 12, InspirationFun 13, ItemBody 14, ItemFurniture 15, EnergyCap 16. No member maps to 0. ReadItemQuantity
            // mirrors this table.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            if (_type == AppProtos.AwardableEnum.Cash)
            {
                ProtoWriter.WriteInt32(1, writer);
            }
            else
            {
                if (_type == AppProtos.AwardableEnum.Gems)
                {
                    ProtoWriter.WriteInt32(2, writer);
                }
                else
                {
                    if (_type == AppProtos.AwardableEnum.XP)
                    {
                        ProtoWriter.WriteInt32(3, writer);
                    }
                    else
                    {
                        if (_type == AppProtos.AwardableEnum.Energy)
                        {
                            ProtoWriter.WriteInt32(4, writer);
                        }
                        else
                        {
                            if (_type == AppProtos.AwardableEnum.ProjectPoints)
                            {
                                ProtoWriter.WriteInt32(5, writer);
                            }
                            else
                            {
                                if (_type == AppProtos.AwardableEnum.Fame)
                                {
                                    ProtoWriter.WriteInt32(6, writer);
                                }
                                else
                                {
                                    if (_type == AppProtos.AwardableEnum.InspirationLove)
                                    {
                                        ProtoWriter.WriteInt32(7, writer);
                                    }
                                    else
                                    {
                                        if (_type == AppProtos.AwardableEnum.InspirationAdventure)
                                        {
                                            ProtoWriter.WriteInt32(8, writer);
                                        }
                                        else
                                        {
                                            if (_type == AppProtos.AwardableEnum.InspirationRage)
                                            {
                                                ProtoWriter.WriteInt32(9, writer);
                                            }
                                            else
                                            {
                                                if (_type == AppProtos.AwardableEnum.InspirationPower)
                                                {
                                                    ProtoWriter.WriteInt32(10, writer);
                                                }
                                                else
                                                {
                                                    if (_type == AppProtos.AwardableEnum.InspirationBeauty)
                                                    {
                                                        ProtoWriter.WriteInt32(11, writer);
                                                    }
                                                    else
                                                    {
                                                        if (_type == AppProtos.AwardableEnum.InspirationMagic)
                                                        {
                                                            ProtoWriter.WriteInt32(12, writer);
                                                        }
                                                        else
                                                        {
                                                            if (_type == AppProtos.AwardableEnum.InspirationFun)
                                                            {
                                                                ProtoWriter.WriteInt32(13, writer);
                                                            }
                                                            else
                                                            {
                                                                if (_type == AppProtos.AwardableEnum.ItemBody)
                                                                {
                                                                    ProtoWriter.WriteInt32(14, writer);
                                                                }
                                                                else
                                                                {
                                                                    if (_type == AppProtos.AwardableEnum.ItemFurniture)
                                                                    {
                                                                        ProtoWriter.WriteInt32(15, writer);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (_type != AppProtos.AwardableEnum.EnergyCap)
                                                                        {
                                                                            // Any value outside the sixteen members throws
                                                                            // rather than emitting an unmapped number.
                                                                            ProtoWriter.ThrowEnumException(writer, _type);
                                                                        }
                                                                        else
                                                                        {
                                                                            ProtoWriter.WriteInt32(16, writer);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        int _refId = value.refId;
        // A ref id of 0 is not written. Negative ids are written as 10-byte varints.
        if (_refId != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(_refId, writer);
        }
        int _quantity = value.quantity;
        // A quantity of 0 is not written, so the reader keeps whatever quantity the instance
        // already had.
        if (_quantity != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(_quantity, writer);
        }
        ProtoWriter.AppendExtensionData(value, writer);
    }

    /// <summary>
    /// Decodes an ItemQuantity, merging into value when one is given. The field 1 number is mapped
    /// back to an AwardableEnum member, and fields 2 and 3 are plain int32s. Unknown fields go to
    /// extension data, and the result is never null.
    /// </summary>
    private static AppProtos.ItemQuantity ReadItemQuantity(AppProtos.ItemQuantity value, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            int quantity;
            switch (field)
            {
                case 1: {
                        if (value == null)
                        {
                            AppProtos.ItemQuantity created = new AppProtos.ItemQuantity();
                            ProtoReader.NoteObject(created, source);
                            value = created;
                        }
                        // Accepts only 1 to 16, the same table the writer uses. For example, 1
                        // becomes Cash, 7 becomes InspirationLove and 16 becomes EnergyCap. Any other
                        // number, including 0 and 17, throws through ThrowEnumException, and type
                        // keeps its previous value.
                        int typeValue = source.ReadInt32();
                        if (typeValue == 1)
                        {
                            value.type = AppProtos.AwardableEnum.Cash;
                        }
                        else
                        {
                            if (typeValue == 2)
                            {
                                value.type = AppProtos.AwardableEnum.Gems;
                            }
                            else
                            {
                                if (typeValue != 3)
                                {
                                    if (typeValue != 4)
                                    {
                                        if (typeValue != 5)
                                        {
                                            if (typeValue != 6)
                                            {
                                                if (typeValue != 7)
                                                {
                                                    if (typeValue != 8)
                                                    {
                                                        if (typeValue != 9)
                                                        {
                                                            if (typeValue != 10)
                                                            {
                                                                if (typeValue != 11)
                                                                {
                                                                    if (typeValue != 12)
                                                                    {
                                                                        if (typeValue != 13)
                                                                        {
                                                                            if (typeValue != 14)
                                                                            {
                                                                                if (typeValue != 15)
                                                                                {
                                                                                    if (typeValue != 16)
                                                                                    {
                                                                                        source.ThrowEnumException(typeof(AppProtos.AwardableEnum), typeValue);
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        value.type = AppProtos.AwardableEnum.EnergyCap;
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    value.type = AppProtos.AwardableEnum.ItemFurniture;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                value.type = AppProtos.AwardableEnum.ItemBody;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            value.type = AppProtos.AwardableEnum.InspirationFun;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        value.type = AppProtos.AwardableEnum.InspirationMagic;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    value.type = AppProtos.AwardableEnum.InspirationBeauty;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                value.type = AppProtos.AwardableEnum.InspirationPower;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            value.type = AppProtos.AwardableEnum.InspirationRage;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        value.type = AppProtos.AwardableEnum.InspirationAdventure;
                                                    }
                                                }
                                                else
                                                {
                                                    value.type = AppProtos.AwardableEnum.InspirationLove;
                                                }
                                            }
                                            else
                                            {
                                                value.type = AppProtos.AwardableEnum.Fame;
                                            }
                                        }
                                        else
                                        {
                                            value.type = AppProtos.AwardableEnum.ProjectPoints;
                                        }
                                    }
                                    else
                                    {
                                        value.type = AppProtos.AwardableEnum.Energy;
                                    }
                                }
                                else
                                {
                                    value.type = AppProtos.AwardableEnum.XP;
                                }
                            }
                        }
                        break;
                    }
                case 2: {
                        if (value == null)
                        {
                            AppProtos.ItemQuantity created = new AppProtos.ItemQuantity();
                            ProtoReader.NoteObject(created, source);
                            value = created;
                        }
                        // A later field 2 replaces an earlier one.
                        int refId = source.ReadInt32();
                        value.refId = refId;
                        break;
                    }
                case 3: {
                        if (value == null)
                        {
                            AppProtos.ItemQuantity created = new AppProtos.ItemQuantity();
                            ProtoReader.NoteObject(created, source);
                            value = created;
                        }
                        // Signed int32 read as a varint. A later field 3 replaces an earlier one
                        // rather than adding to it.
                        quantity = source.ReadInt32();
                        value.quantity = quantity;
                        break;
                    }
                default: {
                        if (value == null)
                        {
                            AppProtos.ItemQuantity created = new AppProtos.ItemQuantity();
                            ProtoReader.NoteObject(created, source);
                            value = created;
                        }
                        source.AppendExtensionData(value);
                        break;
                    }
            }
        }
        // A zero-length ItemQuantity sub-message ends here and yields a new default instance.
        // ReadItemAwarded therefore always receives a non-null item.
        if (value == null)
        {
            AppProtos.ItemQuantity created = new AppProtos.ItemQuantity();
            ProtoReader.NoteObject(created, source);
            value = created;
        }
        return value;
    }
}
