/*
 * Converts furniture purchase replies and furniture state-update requests and replies between
 * their object form and protobuf-net's field-tagged binary stream, and converts each reply's
 * status enum on its own. Each Read method loops over field numbers until the reader reports the
 * end of the current message. It creates the target object the first time it sees a field, and
 * hands nested messages to sibling readers such as ReadPayloadSecurity, ReadRefItem and
 * ReadSinglePlaceableItemSet, each inside a StartSubItem/EndSubItem pair. Each Write method emits
 * the known fields in ascending field number and then appends any unknown fields captured during
 * reading, so those fields survive a read-then-write round trip. Enum values are mapped explicitly
 * in both directions, and any value without a mapping throws instead of being passed through.
 */
using System;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
    public sealed partial class MySerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Decodes a FurniturePurchaseResponse from the reader's current message. It fills the
        /// instance passed as obj, or creates one, and always returns a non-null object. Fields 1
        /// to 6 are security, status, soft balance, hard balance, location inventory and
        /// instruments. Any other field number is kept as extension data.
        /// </summary>
        private static global::AppProtos.FurniturePurchaseResponse ReadFurniturePurchaseResponse(global::AppProtos.FurniturePurchaseResponse obj, global::ProtoBuf.ProtoReader source)
        {
            // Declared outside the loop and starts at the enum's zero value. Each field 2
            // occurrence overwrites it before it is copied to obj.status, so the last status on
            // the wire wins.
            global::AppProtos.FurniturePurchaseResponse.Status status = default;
            int fieldHeader;
            // ReadFieldHeader returns the next field number, or 0 at the end of the message or
            // sub-item, which ends the loop. Cases end in continue, while the default case's break
            // also falls back to this loop.
            while ((fieldHeader = source.ReadFieldHeader()) > 0)
            {
                global::ProtoBuf.SubItemToken token;
                global::AppProtos.PayloadSecurity security;
                switch (fieldHeader)
                {
                    case 1:
                        {
                            // The target is created only when the first field arrives, so a
                            // caller-supplied instance is filled in place. NoteObject registers
                            // the new instance with the reader before any nested content is read.
                            if (obj == null)
                            {
                                global::AppProtos.FurniturePurchaseResponse created = new global::AppProtos.FurniturePurchaseResponse();
                                global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
                                obj = created;
                            }
                            // The current security value is handed to the nested reader between
                            // StartSubItem and EndSubItem, which bound the length-delimited field
                            // 1 payload. The result replaces obj.payloadSecurity only when it is
                            // non-null.
                            global::AppProtos.PayloadSecurity payloadSecurity = obj.payloadSecurity;
                            token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            security = ReadPayloadSecurity(payloadSecurity, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            if (security != null)
                            {
                                obj.payloadSecurity = security;
                            }
                            continue;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                global::AppProtos.FurniturePurchaseResponse created = new global::AppProtos.FurniturePurchaseResponse();
                                global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
                                obj = created;
                            }
                            // The wire value is a varint mapped to the enum by number. For
                            // example, a raw 3 becomes UnsupportedItemCategory and a raw 0 becomes OK.
                            int rawStatus = source.ReadInt32();
                            switch (rawStatus)
                            {
                                case 0:
                                    status = global::AppProtos.FurniturePurchaseResponse.Status.Success;
                                    break;
                                case 1:
                                    status = global::AppProtos.FurniturePurchaseResponse.Status.ProtoResponseMappingError;
                                    break;
                                case 2:
                                    status = global::AppProtos.FurniturePurchaseResponse.Status.ItemNotFound;
                                    break;
                                case 3:
                                    status = global::AppProtos.FurniturePurchaseResponse.Status.UnsupportedItemCategory;
                                    break;
                                case 4:
                                    status = global::AppProtos.FurniturePurchaseResponse.Status.InsufficientSoftCurrency;
                                    break;
                                case 5:
                                    status = global::AppProtos.FurniturePurchaseResponse.Status.InsufficientHardCurrency;
                                    break;
                                default:
                                    // A value outside 0 to 5, such as 6, makes the reader throw,
                                    // so deserialization stops rather than storing an unnamed enum
                                    // value.
                                    source.ThrowEnumException(typeof(global::AppProtos.FurniturePurchaseResponse.Status), rawStatus);
                                    break;
                            }

                            obj.status = status;
                            continue;
                        }
                    case 3:
                        {
                            if (obj == null)
                            {
                                global::AppProtos.FurniturePurchaseResponse created = new global::AppProtos.FurniturePurchaseResponse();
                                global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
                                obj = created;
                            }
                            // Field 3 is the soft-currency balance, read as a 64-bit varint. When
                            // the field repeats, the last value read is the one kept.
                            long balance = source.ReadInt64();
                            obj.softCurrencyBalance = balance;
                            continue;
                        }
                    case 4:
                        {
                            if (obj == null)
                            {
                                global::AppProtos.FurniturePurchaseResponse created = new global::AppProtos.FurniturePurchaseResponse();
                                global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
                                obj = created;
                            }
                            // Field 4 is the hard-currency balance and is decoded the same way as
                            // field 3.
                            long balance = source.ReadInt64();
                            obj.hardCurrencyBalance = balance;
                            continue;
                        }
                    case 5:
                        {
                            if (obj == null)
                            {
                                global::AppProtos.FurniturePurchaseResponse created = new global::AppProtos.FurniturePurchaseResponse();
                                global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
                                obj = created;
                            }
                            // Field 5 is a repeated sub-message. A list is started here when the
                            // object has none yet.
                            var items = obj.locationInventory;
                            if (items == null)
                            {
                                items = new global::System.Collections.Generic.List<global::AppProtos.SinglePlaceableItemSet>();
                            }
                            // The current field number is captured so that TryReadFieldHeader
                            // consumes the next header only when it repeats this field. For
                            // example, three back-to-back field 5 entries are read in one pass. A
                            // field 6 header ends the do loop without being consumed and is
                            // handled by the outer switch.
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                var list = items;
                                token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                // Null is passed, so every entry is decoded into a fresh
                                // SinglePlaceableItemSet, bounded by its own sub-item token.
                                var item = ReadSinglePlaceableItemSet(null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                                list.Add(item);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            continue;
                        }
                    case 6:
                        {
                            if (obj == null)
                            {
                                global::AppProtos.FurniturePurchaseResponse created = new global::AppProtos.FurniturePurchaseResponse();
                                global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
                                obj = created;
                            }
                            // Field 6 holds the instruments. It uses the same repeated sub-message
                            // loop as field 5, with its own captured field number.
                            var items = obj.instruments;
                            if (items == null)
                            {
                                items = new global::System.Collections.Generic.List<global::AppProtos.SinglePlaceableItemSet>();
                            }
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                var list = items;
                                token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                var item = ReadSinglePlaceableItemSet(null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                                list.Add(item);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            continue;
                        }
                    default:
                        if (obj == null)
                        {
                            global::AppProtos.FurniturePurchaseResponse fallback = new global::AppProtos.FurniturePurchaseResponse();
                            global::ProtoBuf.ProtoReader.NoteObject((object)fallback, source);
                            obj = fallback;
                        }
                        // Unknown field numbers are not skipped. They are stored on the object as
                        // extension data, so the matching Write method can emit them again
                        // unchanged.
                        source.AppendExtensionData(obj);
                        break;
                }
            }

            // When the message is empty, the loop never runs. A fresh default instance is still
            // created and registered, so callers never receive null.
            if (obj == null)
            {
                global::AppProtos.FurniturePurchaseResponse created = new global::AppProtos.FurniturePurchaseResponse();
                global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
                obj = created;
            }

            return obj;
        }
        /// <summary>
        /// Writes a purchase status as a standalone field 1 varint, as the exact inverse of the
        /// mapping in ReadStatus. For example, UnsupportedItemCategory produces the header byte 0x08,
        /// which is (1 &lt;&lt; 3) with wire type 0, followed by 0x03.
        /// </summary>
        private static void WriteStatus(global::AppProtos.FurniturePurchaseResponse.Status value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                default:
                    // Any value that is not one of the six named members throws instead of writing
                    // an unmapped number.
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)value);
                    break;
                case global::AppProtos.FurniturePurchaseResponse.Status.Success:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    break;
                case global::AppProtos.FurniturePurchaseResponse.Status.ProtoResponseMappingError:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case global::AppProtos.FurniturePurchaseResponse.Status.ItemNotFound:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case global::AppProtos.FurniturePurchaseResponse.Status.UnsupportedItemCategory:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                case global::AppProtos.FurniturePurchaseResponse.Status.InsufficientSoftCurrency:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    break;
                case global::AppProtos.FurniturePurchaseResponse.Status.InsufficientHardCurrency:
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                    break;
            }
        }
        /// <summary>
        /// Reads one varint and maps 0 to 5 onto the purchase status members, throwing for any
        /// other number. This matches the numbering used by WriteStatus and by field 2 of the
        /// purchase response.
        /// </summary>
        private static global::AppProtos.FurniturePurchaseResponse.Status ReadStatus(global::AppProtos.FurniturePurchaseResponse.Status value, global::ProtoBuf.ProtoReader source)
        {
            global::AppProtos.FurniturePurchaseResponse.Status status = default;
            int rawStatus = source.ReadInt32();
            switch (rawStatus)
            {
                case 0:
                    status = global::AppProtos.FurniturePurchaseResponse.Status.Success;
                    break;
                case 1:
                    status = global::AppProtos.FurniturePurchaseResponse.Status.ProtoResponseMappingError;
                    break;
                case 2:
                    status = global::AppProtos.FurniturePurchaseResponse.Status.ItemNotFound;
                    break;
                case 3:
                    status = global::AppProtos.FurniturePurchaseResponse.Status.UnsupportedItemCategory;
                    break;
                case 4:
                    status = global::AppProtos.FurniturePurchaseResponse.Status.InsufficientSoftCurrency;
                    break;
                case 5:
                    status = global::AppProtos.FurniturePurchaseResponse.Status.InsufficientHardCurrency;
                    break;
                default:
                    source.ThrowEnumException(typeof(global::AppProtos.FurniturePurchaseResponse.Status), rawStatus);
                    break;
            }
            return status;
        }
        /// <summary>
        /// Encodes a FurnitureStateUpdateRequest as fields 1 to 4 in ascending order, then appends
        /// any extension data that was captured when the object was read.
        /// ReadFurnitureStateUpdateRequest decodes the same layout.
        /// </summary>
        private static void WriteFurnitureStateUpdateRequest(global::AppProtos.FurnitureStateUpdateRequest obj, global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact type is accepted. A derived instance throws, because this writer
            // emits only the base type's fields.
            if (((object)obj).GetType() != typeof(global::AppProtos.FurnitureStateUpdateRequest))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.FurnitureStateUpdateRequest), ((object)obj).GetType());
            }
            global::AppProtos.PayloadSecurity payloadSecurity = obj.payloadSecurity;
            // A null security object is omitted entirely. When present, it is written as a
            // length-delimited field 1 whose length is settled by the StartSubItem/EndSubItem
            // pair.
            if (payloadSecurity != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)payloadSecurity, dest);
                WritePayloadSecurity(payloadSecurity, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            int placeableButtonId = obj.placeableButtonId;
            // A zero id is not written, and a message without field 2 leaves the property at its
            // default, so zero still round-trips. For example, an id of 7 is written as 0x10 0x07.
            if (placeableButtonId != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(placeableButtonId, dest);
            }
            global::System.Collections.Generic.List<global::AppProtos.RefItem> selectedItems = obj.selectedItems;
            // Each selected item becomes its own length-delimited field 3 entry, in list order. An
            // empty list and a null list produce identical output.
            if (selectedItems != null)
            {
                global::System.Collections.Generic.List<global::AppProtos.RefItem>.Enumerator itemEnumerator = selectedItems.GetEnumerator();
                while (itemEnumerator.MoveNext())
                {
                    global::AppProtos.RefItem item = itemEnumerator.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken itemToken = global::ProtoBuf.ProtoWriter.StartSubItem((object)item, dest);
                    WriteRefItem(item, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(itemToken, dest);
                }
            }
            global::System.Collections.Generic.List<string> furnitureUpdateContext = obj.furnitureUpdateContext;
            if (furnitureUpdateContext != null)
            {
                global::System.Collections.Generic.List<string>.Enumerator contextEnumerator = furnitureUpdateContext.GetEnumerator();
                while (contextEnumerator.MoveNext())
                {
                    string context = contextEnumerator.Current;
                    // Each context string is written as a separate length-delimited field 4 entry,
                    // so order and duplicates are preserved on the wire.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.ProtoWriter.WriteString(context, dest);
                }
            }
            // Extension data goes last and re-emits unknown fields exactly as they were captured
            // by the reader's default case.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
        }
        /// <summary>
        /// Decodes a FurnitureStateUpdateRequest. Field 1 is security, field 2 is the button id,
        /// field 3 is repeated RefItem sub-messages, and field 4 is repeated strings. Other fields
        /// become extension data. The method always returns a non-null object.
        /// </summary>
        private static global::AppProtos.FurnitureStateUpdateRequest ReadFurnitureStateUpdateRequest(global::AppProtos.FurnitureStateUpdateRequest obj, global::ProtoBuf.ProtoReader source)
        {
            int fieldHeader;
            while ((fieldHeader = source.ReadFieldHeader()) > 0)
            {
                global::ProtoBuf.SubItemToken token;
                global::AppProtos.PayloadSecurity security;
                switch (fieldHeader)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                global::AppProtos.FurnitureStateUpdateRequest created = new global::AppProtos.FurnitureStateUpdateRequest();
                                global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
                                obj = created;
                            }
                            global::AppProtos.PayloadSecurity payloadSecurity = obj.payloadSecurity;
                            token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            security = ReadPayloadSecurity(payloadSecurity, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            if (security != null)
                            {
                                obj.payloadSecurity = security;
                            }
                            continue;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                global::AppProtos.FurnitureStateUpdateRequest created = new global::AppProtos.FurnitureStateUpdateRequest();
                                global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
                                obj = created;
                            }
                            // The button id is a 32-bit varint. When the field repeats, the last
                            // value read is kept.
                            int buttonId = source.ReadInt32();
                            obj.placeableButtonId = buttonId;
                            continue;
                        }
                    case 3:
                        {
                            if (obj == null)
                            {
                                global::AppProtos.FurnitureStateUpdateRequest created = new global::AppProtos.FurnitureStateUpdateRequest();
                                global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
                                obj = created;
                            }
                            // Field 3 entries are decoded into new RefItem instances, with null
                            // passed to the nested reader. Consecutive entries are read in one
                            // pass through TryReadFieldHeader on the captured field number.
                            var items = obj.selectedItems;
                            if (items == null)
                            {
                                items = new global::System.Collections.Generic.List<global::AppProtos.RefItem>();
                            }
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                var list = items;
                                token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                var item = ReadRefItem(null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                                list.Add(item);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            continue;
                        }
                    case 4:
                        {
                            if (obj == null)
                            {
                                global::AppProtos.FurnitureStateUpdateRequest created = new global::AppProtos.FurnitureStateUpdateRequest();
                                global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
                                obj = created;
                            }
                            var contexts = obj.furnitureUpdateContext;
                            if (contexts == null)
                            {
                                contexts = new global::System.Collections.Generic.List<string>();
                            }
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                // Each field 4 occurrence yields one string. Adjacent repeats are
                                // consumed by the do loop, while a non-adjacent repeat returns
                                // through the outer switch to this same case.
                                contexts.Add(source.ReadString());
                            } while (source.TryReadFieldHeader(fieldNumber));
                            continue;
                        }
                    default:
                        if (obj == null)
                        {
                            global::AppProtos.FurnitureStateUpdateRequest fallback = new global::AppProtos.FurnitureStateUpdateRequest();
                            global::ProtoBuf.ProtoReader.NoteObject((object)fallback, source);
                            obj = fallback;
                        }
                        // Fields this reader does not know are kept on the object so that
                        // WriteFurnitureStateUpdateRequest can append them again.
                        source.AppendExtensionData(obj);
                        break;
                }
            }

            // An empty payload still yields a registered default instance.
            if (obj == null)
            {
                global::AppProtos.FurnitureStateUpdateRequest created = new global::AppProtos.FurnitureStateUpdateRequest();
                global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
                obj = created;
            }

            return obj;
        }
        /// <summary>
        /// Encodes a FurnitureStateUpdateResponse: security in field 1, status in field 2, location
        /// inventory in field 3 and instruments in field 4, followed by extension data.
        /// </summary>
        private static void WriteFurnitureStateUpdateResponse(global::AppProtos.FurnitureStateUpdateResponse obj, global::ProtoBuf.ProtoWriter dest)
        {
            if (((object)obj).GetType() != typeof(global::AppProtos.FurnitureStateUpdateResponse))
            {
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.FurnitureStateUpdateResponse), ((object)obj).GetType());
            }
            global::AppProtos.PayloadSecurity payloadSecurity = obj.payloadSecurity;
            if (payloadSecurity != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)payloadSecurity, dest);
                WritePayloadSecurity(payloadSecurity, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            global::AppProtos.FurnitureStateUpdateResponse.Status status = obj.status;
            // The status is written only when it differs from ProtoResponseMappingError. An ProtoResponseMappingError status therefore
            // produces no field 2 bytes, and OK is written as 0x10 0x00. On reading, an absent
            // field 2 leaves obj.status untouched.
            if (status != global::AppProtos.FurnitureStateUpdateResponse.Status.ProtoResponseMappingError)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                switch (status)
                {
                    default:
                        // Any status value other than the named members throws instead of being
                        // written.
                        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)status);
                        break;
                    case global::AppProtos.FurnitureStateUpdateResponse.Status.Success:
                        global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                        break;
                    case global::AppProtos.FurnitureStateUpdateResponse.Status.ProtoResponseMappingError:
                        global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                        break;
                    case global::AppProtos.FurnitureStateUpdateResponse.Status.ItemNotFound:
                        global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                        break;
                }
            }
            global::System.Collections.Generic.List<global::AppProtos.SinglePlaceableItemSet> locationInventory = obj.locationInventory;
            // Each inventory set becomes a separate length-delimited field 3 entry, written by
            // WriteSinglePlaceableItemSet inside its own sub-item.
            if (locationInventory != null)
            {
                global::System.Collections.Generic.List<global::AppProtos.SinglePlaceableItemSet>.Enumerator inventoryEnumerator = locationInventory.GetEnumerator();
                while (inventoryEnumerator.MoveNext())
                {
                    global::AppProtos.SinglePlaceableItemSet inventoryItem = inventoryEnumerator.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken inventoryToken = global::ProtoBuf.ProtoWriter.StartSubItem((object)inventoryItem, dest);
                    WriteSinglePlaceableItemSet(inventoryItem, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(inventoryToken, dest);
                }
            }
            global::System.Collections.Generic.List<global::AppProtos.SinglePlaceableItemSet> instruments = obj.instruments;
            // Instruments use the same per-element layout as the inventory, under field 4.
            if (instruments != null)
            {
                global::System.Collections.Generic.List<global::AppProtos.SinglePlaceableItemSet>.Enumerator instrumentEnumerator = instruments.GetEnumerator();
                while (instrumentEnumerator.MoveNext())
                {
                    global::AppProtos.SinglePlaceableItemSet instrument = instrumentEnumerator.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken instrumentToken = global::ProtoBuf.ProtoWriter.StartSubItem((object)instrument, dest);
                    WriteSinglePlaceableItemSet(instrument, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(instrumentToken, dest);
                }
            }
            // Unknown fields captured on read are written back after all known fields.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
        }
        /// <summary>
        /// Decodes a FurnitureStateUpdateResponse, using the same field numbers as
        /// WriteFurnitureStateUpdateResponse and the same lazy creation of the target object. The
        /// method always returns a non-null object.
        /// </summary>
        private static global::AppProtos.FurnitureStateUpdateResponse ReadFurnitureStateUpdateResponse(global::AppProtos.FurnitureStateUpdateResponse obj, global::ProtoBuf.ProtoReader source)
        {
            global::AppProtos.FurnitureStateUpdateResponse.Status status = default;
            int fieldHeader;
            while ((fieldHeader = source.ReadFieldHeader()) > 0)
            {
                global::ProtoBuf.SubItemToken token;
                global::AppProtos.PayloadSecurity security;
                switch (fieldHeader)
                {
                    case 1:
                        {
                            if (obj == null)
                            {
                                global::AppProtos.FurnitureStateUpdateResponse created = new global::AppProtos.FurnitureStateUpdateResponse();
                                global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
                                obj = created;
                            }
                            global::AppProtos.PayloadSecurity payloadSecurity = obj.payloadSecurity;
                            token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            security = ReadPayloadSecurity(payloadSecurity, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            if (security != null)
                            {
                                obj.payloadSecurity = security;
                            }
                            continue;
                        }
                    case 2:
                        {
                            if (obj == null)
                            {
                                global::AppProtos.FurnitureStateUpdateResponse created = new global::AppProtos.FurnitureStateUpdateResponse();
                                global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
                                obj = created;
                            }
                            // This status has only three numbers: 0 is OK, 1 is ProtoResponseMappingError and 2 is
                            // ItemNotFound. A raw 3 is valid for a purchase status, but here it throws.
                            int rawStatus = source.ReadInt32();
                            switch (rawStatus)
                            {
                                case 0:
                                    status = global::AppProtos.FurnitureStateUpdateResponse.Status.Success;
                                    break;
                                case 1:
                                    status = global::AppProtos.FurnitureStateUpdateResponse.Status.ProtoResponseMappingError;
                                    break;
                                case 2:
                                    status = global::AppProtos.FurnitureStateUpdateResponse.Status.ItemNotFound;
                                    break;
                                default:
                                    source.ThrowEnumException(typeof(global::AppProtos.FurnitureStateUpdateResponse.Status), rawStatus);
                                    break;
                            }

                            obj.status = status;
                            continue;
                        }
                    case 3:
                        {
                            if (obj == null)
                            {
                                global::AppProtos.FurnitureStateUpdateResponse created = new global::AppProtos.FurnitureStateUpdateResponse();
                                global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
                                obj = created;
                            }
                            // Field 3 entries are each decoded into a fresh
                            // SinglePlaceableItemSet, with consecutive repeats read in one pass.
                            var items = obj.locationInventory;
                            if (items == null)
                            {
                                items = new global::System.Collections.Generic.List<global::AppProtos.SinglePlaceableItemSet>();
                            }
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                var list = items;
                                token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                var item = ReadSinglePlaceableItemSet(null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                                list.Add(item);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            continue;
                        }
                    case 4:
                        {
                            if (obj == null)
                            {
                                global::AppProtos.FurnitureStateUpdateResponse created = new global::AppProtos.FurnitureStateUpdateResponse();
                                global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
                                obj = created;
                            }
                            // Field 4 holds the instruments and uses the same repeated sub-message
                            // loop, with its own captured field number.
                            var items = obj.instruments;
                            if (items == null)
                            {
                                items = new global::System.Collections.Generic.List<global::AppProtos.SinglePlaceableItemSet>();
                            }
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                var list = items;
                                token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                var item = ReadSinglePlaceableItemSet(null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                                list.Add(item);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            continue;
                        }
                    default:
                        if (obj == null)
                        {
                            global::AppProtos.FurnitureStateUpdateResponse fallback = new global::AppProtos.FurnitureStateUpdateResponse();
                            global::ProtoBuf.ProtoReader.NoteObject((object)fallback, source);
                            obj = fallback;
                        }
                        // Unrecognised fields are kept as extension data so that the writer can
                        // emit them again.
                        source.AppendExtensionData(obj);
                        break;
                }
            }

            // An empty message still produces a default, registered instance instead of null.
            if (obj == null)
            {
                global::AppProtos.FurnitureStateUpdateResponse created = new global::AppProtos.FurnitureStateUpdateResponse();
                global::ProtoBuf.ProtoReader.NoteObject((object)created, source);
                obj = created;
            }

            return obj;
        }
        /// <summary>
        /// Overload of WriteStatus for the state-update status. It writes a standalone field 1
        /// varint using the numbers 0 to 2 and throws for any other value. For example, ItemNotFound
        /// becomes 0x08 0x02.
        /// </summary>
        private static void WriteStatus(global::AppProtos.FurnitureStateUpdateResponse.Status value, global::ProtoBuf.ProtoWriter dest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            switch (value)
            {
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)value);
                    break;
                case global::AppProtos.FurnitureStateUpdateResponse.Status.Success:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    break;
                case global::AppProtos.FurnitureStateUpdateResponse.Status.ProtoResponseMappingError:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case global::AppProtos.FurnitureStateUpdateResponse.Status.ItemNotFound:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
            }
        }
        /// <summary>
        /// Overload of ReadStatus for the state-update status. It reads one varint, maps 0 to 2
        /// onto OK, ProtoResponseMappingError and ItemNotFound, and throws for any other number.
        /// </summary>
        private static global::AppProtos.FurnitureStateUpdateResponse.Status ReadStatus(global::AppProtos.FurnitureStateUpdateResponse.Status value, global::ProtoBuf.ProtoReader source)
        {
            global::AppProtos.FurnitureStateUpdateResponse.Status status = default;
            int rawStatus = source.ReadInt32();
            switch (rawStatus)
            {
                case 0:
                    status = global::AppProtos.FurnitureStateUpdateResponse.Status.Success;
                    break;
                case 1:
                    status = global::AppProtos.FurnitureStateUpdateResponse.Status.ProtoResponseMappingError;
                    break;
                case 2:
                    status = global::AppProtos.FurnitureStateUpdateResponse.Status.ItemNotFound;
                    break;
                default:
                    source.ThrowEnumException(typeof(global::AppProtos.FurnitureStateUpdateResponse.Status), rawStatus);
                    break;
            }
            return status;
        }
    }
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
