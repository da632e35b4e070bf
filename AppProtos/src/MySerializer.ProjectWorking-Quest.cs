/*
 * Hand-written protocol buffer encoding and decoding for several message types, all as static
 * methods of one partial TypeModel class. Each Write method first checks the object's exact
 * runtime type, then emits each field as a header followed by its value, skipping fields that hold
 * their default. Nested messages are framed by StartSubItem and EndSubItem and written by their
 * own Write methods, and extension data kept from an earlier read is added last. Each Read method
 * loops over field headers until the current message or sub-item ends, creates its object on the
 * first field seen, and keeps fields it does not recognise as extension data so they survive a
 * round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
#pragma warning disable 1591
    public sealed partial class MySerializer : ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Maps a wire integer of 1 to 4 to the matching ProjectSelectThemeResponse status, and the
        /// result depends only on the integer read. For example, a raw 3 returns ThemeNotFound. Zero,
        /// negative or larger values fall through to the exception below.
        /// </summary>
        private static AppProtos.ProjectSelectThemeResponse.Status ReadStatus(AppProtos.ProjectSelectThemeResponse.Status value, ProtoReader source) {
            int raw = source.ReadInt32();
            switch(raw) {
                case 1: return AppProtos.ProjectSelectThemeResponse.Status.ProtoResponseMappingError;
                case 2: return AppProtos.ProjectSelectThemeResponse.Status.ProjectNotFound;
                case 3: return AppProtos.ProjectSelectThemeResponse.Status.ThemeNotFound;
                case 4: return AppProtos.ProjectSelectThemeResponse.Status.Success;
            }
            // ThrowEnumException reports the enum type and the bad raw value by throwing, so the
            // default after it is there only to satisfy the compiler's rule that every path
            // returns.
            source.ThrowEnumException(typeof(AppProtos.ProjectSelectThemeResponse.Status), raw); return default;
        }
        /// <summary>
        /// Writes a ProjectWorkingRequest as up to three fields: payloadSecurity as field 1,
        /// projectId as field 2 and workingSceneId as field 3, followed by any stored extension
        /// data. Zero ids are left out, so a reader sees a missing field and an explicit zero as
        /// the same thing.
        /// </summary>
        private static void WriteProjectWorkingRequest(AppProtos.ProjectWorkingRequest obj, ProtoWriter dest) {
            // An instance of a derived type is rejected rather than written as the base type,
            // because its extra members would be lost without notice. A null obj fails here with a
            // NullReferenceException, so callers must pass a non-null message.
            if (((object)obj).GetType() != typeof(AppProtos.ProjectWorkingRequest))
                TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.ProjectWorkingRequest), ((object)obj).GetType());
            // Field 1 is length-delimited, so its header byte is (1 << 3) | 2 = 0x0A. StartSubItem
            // and EndSubItem around the nested write supply the length prefix the reader needs in
            // order to find where PayloadSecurity ends.
            if(obj.payloadSecurity != null) {
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(obj.payloadSecurity, dest);
                WritePayloadSecurity(obj.payloadSecurity, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            // The value is a varint. For example, projectId 7 is written as header 0x10, which is
            // (2 << 3) | 0, followed by 0x07. A projectId of 0 writes nothing at all.
            if(obj.projectId != default(int)) {
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32((int)obj.projectId, dest);
            }
            if(obj.workingSceneId != default(int)) {
                ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteInt32((int)obj.workingSceneId, dest);
            }
            // This must come after all known fields so that fields captured by AppendExtensionData
            // during an earlier read are sent back unchanged.
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Fills obj, or a new ProjectWorkingRequest when obj is null, from the fields of the
        /// current message or sub-item. A caller can pass an existing instance so that incoming
        /// fields merge into it. The method never returns null, even for an empty message.
        /// </summary>
        private static AppProtos.ProjectWorkingRequest ReadProjectWorkingRequest(AppProtos.ProjectWorkingRequest obj, ProtoReader source) {
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item,
            // which ends the loop. Fields may arrive in any order and may repeat, and for a
            // repeated scalar field the later value wins.
            while ((fieldNumber = source.ReadFieldHeader()) > 0) {
                switch (fieldNumber) {
                    case 1:
                        // Each branch creates the object on demand and registers it with
                        // NoteObject before reading into it, so the reader's reference tracking
                        // knows the instance before any nested content is read.
                        if(obj == null) ProtoReader.NoteObject(obj = new AppProtos.ProjectWorkingRequest(), source);
                        // The current payloadSecurity is passed in so that ReadPayloadSecurity can
                        // merge into it. The field is replaced only when a non-null result comes
                        // back, so an existing value is kept otherwise.
                        AppProtos.PayloadSecurity read = (AppProtos.PayloadSecurity)obj.payloadSecurity;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        AppProtos.PayloadSecurity val = ReadPayloadSecurity(read, source);
                        ProtoReader.EndSubItem(token, source);
                        AppProtos.PayloadSecurity prev = val;
                        if(prev != null) obj.payloadSecurity = prev;
                        break;
                    case 2:
                        if(obj == null) ProtoReader.NoteObject(obj = new AppProtos.ProjectWorkingRequest(), source);
                        obj.projectId = source.ReadInt32();
                        break;
                    case 3:
                        if(obj == null) ProtoReader.NoteObject(obj = new AppProtos.ProjectWorkingRequest(), source);
                        obj.workingSceneId = source.ReadInt32();
                        break;
                    // Unknown field numbers are not skipped. Their raw bytes are stored on obj so
                    // that a later write can append them again.
                    default:
                        if(obj == null) ProtoReader.NoteObject(obj = new AppProtos.ProjectWorkingRequest(), source);
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            // Reached when the message had no fields at all, such as an empty sub-item, so the
            // caller still gets a registered, default-valued instance.
            if(obj == null) ProtoReader.NoteObject(obj = new AppProtos.ProjectWorkingRequest(), source);
            return obj;
        }
        /// <summary>
        /// Writes a ProjectWorkingResponse in field order. Status, the list of displayed tasks and
        /// maxNotesPossible follow the optional payloadSecurity. Unlike the optional fields, status
        /// is written on every call.
        /// </summary>
        private static void WriteProjectWorkingResponse(AppProtos.ProjectWorkingResponse obj, ProtoWriter dest) {
            if (((object)obj).GetType() != typeof(AppProtos.ProjectWorkingResponse))
                TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.ProjectWorkingResponse), ((object)obj).GetType());
            if(obj.payloadSecurity != null) {
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(obj.payloadSecurity, dest);
                WritePayloadSecurity(obj.payloadSecurity, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            // Field 2 is emitted even when status holds its enum default, so every encoded
            // response carries an explicit status on the wire. For example, contest_end becomes
            // the bytes 0x10 0x05.
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            AppProtos.ProjectWorkingResponse.Status x = obj.status;
            switch(x) {
                case AppProtos.ProjectWorkingResponse.Status.Success:
                    ProtoWriter.WriteInt32(1, dest); break;
                case AppProtos.ProjectWorkingResponse.Status.ProtoResponseMappingError:
                    ProtoWriter.WriteInt32(2, dest); break;
                case AppProtos.ProjectWorkingResponse.Status.ProjectNotFound:
                    ProtoWriter.WriteInt32(3, dest); break;
                case AppProtos.ProjectWorkingResponse.Status.InvalidWorkingSceneId:
                    ProtoWriter.WriteInt32(4, dest); break;
                case AppProtos.ProjectWorkingResponse.Status.NoTasksFoundForScene:
                    ProtoWriter.WriteInt32(5, dest); break;
                // An enum value outside the five named members, such as one produced by casting an
                // arbitrary integer, throws here. It is not encoded as its raw number.
                default:
                    ProtoWriter.ThrowEnumException(dest, x); break;
            }
            // Each task is a separate field 3 entry with its own header and length prefix, the
            // unpacked repeated form. An empty list writes nothing, and a null list is skipped.
            if(obj.displayedTasks != null) {
                List<AppProtos.DisplayedTask> tmp = obj.displayedTasks;
                foreach(AppProtos.DisplayedTask subItem in tmp) {
                    ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(subItem, dest);
                    WriteDisplayedTask(subItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            // Only an exact 0.0f is skipped. Other values use header 0x25, which is (4 << 3) | 5,
            // followed by four little-endian bytes. For example, 4.0f becomes 0x25 00 00 80 40.
            if(obj.maxNotesPossible != default(float)) {
                ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, dest);
                ProtoWriter.WriteSingle((float)obj.maxNotesPossible, dest);
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads a ProjectWorkingResponse, merging into obj when one is given. Field 2 is decoded
        /// through the same 1 to 5 table that the writer uses, and an out-of-range status throws
        /// instead of being kept as extension data.
        /// </summary>
        private static AppProtos.ProjectWorkingResponse ReadProjectWorkingResponse(AppProtos.ProjectWorkingResponse obj, ProtoReader source) {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) {
                switch (fieldNumber) {
                    case 1:
                        if(obj == null) ProtoReader.NoteObject(obj = new AppProtos.ProjectWorkingResponse(), source);
                        AppProtos.PayloadSecurity read = (AppProtos.PayloadSecurity)obj.payloadSecurity;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        AppProtos.PayloadSecurity val = ReadPayloadSecurity(read, source);
                        ProtoReader.EndSubItem(token, source);
                        AppProtos.PayloadSecurity prev = val;
                        if(prev != null) obj.payloadSecurity = prev;
                        break;
                    // A wire value of 3, for example, sets ProjectNotFound. If field 2 never
                    // appears, status keeps whatever value the object already had.
                    case 2:
                        if(obj == null) ProtoReader.NoteObject(obj = new AppProtos.ProjectWorkingResponse(), source);
                        int rawStatus = source.ReadInt32();
                        switch(rawStatus) {
                            case 1: obj.status = AppProtos.ProjectWorkingResponse.Status.Success; break;
                            case 2: obj.status = AppProtos.ProjectWorkingResponse.Status.ProtoResponseMappingError; break;
                            case 3: obj.status = AppProtos.ProjectWorkingResponse.Status.ProjectNotFound; break;
                            case 4: obj.status = AppProtos.ProjectWorkingResponse.Status.InvalidWorkingSceneId; break;
                            case 5: obj.status = AppProtos.ProjectWorkingResponse.Status.NoTasksFoundForScene; break;
                            default: source.ThrowEnumException(typeof(AppProtos.ProjectWorkingResponse.Status), rawStatus); break;
                        }
                        break;
                    // Repeated entries are decoded one sub-item at a time. ReadDisplayedTask gets
                    // null, so each entry becomes a new object and is never merged into an
                    // existing one.
                    case 3:
                        if(obj == null) ProtoReader.NoteObject(obj = new AppProtos.ProjectWorkingResponse(), source);
                        List<AppProtos.DisplayedTask> tmpdisplayedTasks = obj.displayedTasks ?? new List<AppProtos.DisplayedTask>();
                        // The field number is remembered so that TryReadFieldHeader below keeps
                        // consuming consecutive field 3 entries in this one branch. A field 3
                        // entry that appears later, after some other field, enters this case
                        // again.
                        int listFieldNumber = source.FieldNumber;
                        do {
                            SubItemToken taskToken = ProtoReader.StartSubItem(source);
                            AppProtos.DisplayedTask task = ReadDisplayedTask(null, source);
                            ProtoReader.EndSubItem(taskToken, source);
                            tmpdisplayedTasks.Add(task);
                        } while (source.TryReadFieldHeader(listFieldNumber));
                        break;
                    case 4:
                        if(obj == null) ProtoReader.NoteObject(obj = new AppProtos.ProjectWorkingResponse(), source);
                        obj.maxNotesPossible = source.ReadSingle();
                        break;
                    default:
                        if(obj == null) ProtoReader.NoteObject(obj = new AppProtos.ProjectWorkingResponse(), source);
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if(obj == null) ProtoReader.NoteObject(obj = new AppProtos.ProjectWorkingResponse(), source);
            return obj;
        }
        /// <summary>
        /// Writes a ProjectWorkingResponse status as field 1 of its own, using the same 1 to 5
        /// numbering that WriteProjectWorkingResponse uses for its embedded status field.
        /// </summary>
        private static void WriteStatus(AppProtos.ProjectWorkingResponse.Status x, ProtoWriter dest) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            switch(x) {
                case AppProtos.ProjectWorkingResponse.Status.Success:
                    ProtoWriter.WriteInt32(1, dest); break;
                case AppProtos.ProjectWorkingResponse.Status.ProtoResponseMappingError:
                    ProtoWriter.WriteInt32(2, dest); break;
                case AppProtos.ProjectWorkingResponse.Status.ProjectNotFound:
                    ProtoWriter.WriteInt32(3, dest); break;
                case AppProtos.ProjectWorkingResponse.Status.InvalidWorkingSceneId:
                    ProtoWriter.WriteInt32(4, dest); break;
                case AppProtos.ProjectWorkingResponse.Status.NoTasksFoundForScene:
                    ProtoWriter.WriteInt32(5, dest); break;
                default:
                    ProtoWriter.ThrowEnumException(dest, x); break;
            }
        }
        /// <summary>
        /// Decodes a standalone ProjectWorkingResponse status with the same table as
        /// ReadProjectWorkingResponse. For example, a raw 5 returns contest_end. The value argument
        /// has no effect on the result.
        /// </summary>
        private static AppProtos.ProjectWorkingResponse.Status ReadStatus(AppProtos.ProjectWorkingResponse.Status value, ProtoReader source) {
            int raw = source.ReadInt32();
            switch(raw) {
                case 1: return AppProtos.ProjectWorkingResponse.Status.Success;
                case 2: return AppProtos.ProjectWorkingResponse.Status.ProtoResponseMappingError;
                case 3: return AppProtos.ProjectWorkingResponse.Status.ProjectNotFound;
                case 4: return AppProtos.ProjectWorkingResponse.Status.InvalidWorkingSceneId;
                case 5: return AppProtos.ProjectWorkingResponse.Status.NoTasksFoundForScene;
            }
            source.ThrowEnumException(typeof(AppProtos.ProjectWorkingResponse.Status), raw); return default;
        }
        /// <summary>
        /// Writes a PublicUserInfoRequest as an optional payloadSecurity in field 1 and the userId
        /// string in field 2, followed by any stored extension data.
        /// </summary>
        private static void WritePublicUserInfoRequest(AppProtos.PublicUserInfoRequest obj, ProtoWriter dest) {
            if (((object)obj).GetType() != typeof(AppProtos.PublicUserInfoRequest))
                TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.PublicUserInfoRequest), ((object)obj).GetType());
            if(obj.payloadSecurity != null) {
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(obj.payloadSecurity, dest);
                WritePayloadSecurity(obj.payloadSecurity, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            // Null and empty userId are both left out, so the reader cannot tell them apart.
            // Either one leaves userId unchanged on the receiving object.
            if((object)obj.userId != null && obj.userId != "") {
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoWriter.WriteString((string)obj.userId, dest);
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads a PublicUserInfoRequest, merging into obj when one is given. A userId field that
        /// decodes as null does not overwrite an existing value.
        /// </summary>
        private static AppProtos.PublicUserInfoRequest ReadPublicUserInfoRequest(AppProtos.PublicUserInfoRequest obj, ProtoReader source) {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) {
                switch (fieldNumber) {
                    case 1:
                        if(obj == null) ProtoReader.NoteObject(obj = new AppProtos.PublicUserInfoRequest(), source);
                        AppProtos.PayloadSecurity read = (AppProtos.PayloadSecurity)obj.payloadSecurity;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        AppProtos.PayloadSecurity val = ReadPayloadSecurity(read, source);
                        ProtoReader.EndSubItem(token, source);
                        AppProtos.PayloadSecurity prev = val;
                        if(prev != null) obj.payloadSecurity = prev;
                        break;
                    case 2:
                        if(obj == null) ProtoReader.NoteObject(obj = new AppProtos.PublicUserInfoRequest(), source);
                        // ReadString decodes a length-prefixed UTF-8 string, and a zero-length
                        // entry yields an empty string rather than null.
                        string userIdValue = source.ReadString();
                        if(userIdValue != null) obj.userId = userIdValue;
                        break;
                    default:
                        if(obj == null) ProtoReader.NoteObject(obj = new AppProtos.PublicUserInfoRequest(), source);
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if(obj == null) ProtoReader.NoteObject(obj = new AppProtos.PublicUserInfoRequest(), source);
            return obj;
        }
        /// <summary>
        /// Writes a PublicUserInfoResponse. Status is field 2 and is written only when it differs
        /// from success, and userPublicData is a nested field 3.
        /// </summary>
        private static void WritePublicUserInfoResponse(AppProtos.PublicUserInfoResponse obj, ProtoWriter dest) {
            if (((object)obj).GetType() != typeof(AppProtos.PublicUserInfoResponse))
                TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.PublicUserInfoResponse), ((object)obj).GetType());
            if(obj.payloadSecurity != null) {
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(obj.payloadSecurity, dest);
                WritePayloadSecurity(obj.payloadSecurity, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            // Because success is never put on the wire, the success branch inside this switch is
            // never taken. A reader that gets no field 2 keeps the status the object already had.
            // For example, InvalidUser is written as 0x10 0x03.
            if(obj.status != AppProtos.PublicUserInfoResponse.Status.ProtoResponseMappingError) {
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                AppProtos.PublicUserInfoResponse.Status x = obj.status;
                switch(x) {
                    case AppProtos.PublicUserInfoResponse.Status.ProtoResponseMappingError:
                        ProtoWriter.WriteInt32(1, dest); break;
                    case AppProtos.PublicUserInfoResponse.Status.Success:
                        ProtoWriter.WriteInt32(2, dest); break;
                    case AppProtos.PublicUserInfoResponse.Status.InvalidUser:
                        ProtoWriter.WriteInt32(3, dest); break;
                    default:
                        ProtoWriter.ThrowEnumException(dest, x); break;
                }
            }
            // The profile is written through WriteUserPublicData inside its own length-prefixed
            // sub-item, so the reader knows where it ends.
            if(obj.userPublicData != null) {
                ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(obj.userPublicData, dest);
                WriteUserPublicData(obj.userPublicData, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            ProtoWriter.AppendExtensionData(obj, dest);
        }
        /// <summary>
        /// Reads a PublicUserInfoResponse. Status accepts only 1 to 3 and throws otherwise, and the
        /// profile sub-item is merged into any existing userPublicData.
        /// </summary>
        private static AppProtos.PublicUserInfoResponse ReadPublicUserInfoResponse(AppProtos.PublicUserInfoResponse obj, ProtoReader source) {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0) {
                switch (fieldNumber) {
                    case 1:
                        if(obj == null) ProtoReader.NoteObject(obj = new AppProtos.PublicUserInfoResponse(), source);
                        AppProtos.PayloadSecurity read = (AppProtos.PayloadSecurity)obj.payloadSecurity;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        AppProtos.PayloadSecurity val = ReadPayloadSecurity(read, source);
                        ProtoReader.EndSubItem(token, source);
                        AppProtos.PayloadSecurity prev = val;
                        if(prev != null) obj.payloadSecurity = prev;
                        break;
                    case 2:
                        if(obj == null) ProtoReader.NoteObject(obj = new AppProtos.PublicUserInfoResponse(), source);
                        int rawStatus = source.ReadInt32();
                        switch(rawStatus) {
                            case 1: obj.status = AppProtos.PublicUserInfoResponse.Status.ProtoResponseMappingError; break;
                            case 2: obj.status = AppProtos.PublicUserInfoResponse.Status.Success; break;
                            case 3: obj.status = AppProtos.PublicUserInfoResponse.Status.InvalidUser; break;
                            default: source.ThrowEnumException(typeof(AppProtos.PublicUserInfoResponse.Status), rawStatus); break;
                        }
                        break;
                    case 3:
                        if(obj == null) ProtoReader.NoteObject(obj = new AppProtos.PublicUserInfoResponse(), source);
                        // Same merge rule as payloadSecurity: the existing profile is passed in,
                        // and it is replaced only when ReadUserPublicData returns a non-null
                        // object.
                        AppProtos.UserPublicData read18 = (AppProtos.UserPublicData)obj.userPublicData;
                        SubItemToken token18 = ProtoReader.StartSubItem(source);
                        AppProtos.UserPublicData val18 = ReadUserPublicData(read18, source);
                        ProtoReader.EndSubItem(token18, source);
                        AppProtos.UserPublicData prev18 = val18;
                        if(prev18 != null) obj.userPublicData = prev18;
                        break;
                    default:
                        if(obj == null) ProtoReader.NoteObject(obj = new AppProtos.PublicUserInfoResponse(), source);
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if(obj == null) ProtoReader.NoteObject(obj = new AppProtos.PublicUserInfoResponse(), source);
            return obj;
        }
        /// <summary>
        /// Writes a standalone PublicUserInfoResponse status as field 1. Unlike
        /// WritePublicUserInfoResponse, it also writes success, encoded as 1.
        /// </summary>
        private static void WriteStatus(AppProtos.PublicUserInfoResponse.Status x, ProtoWriter dest) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            switch(x) {
                case AppProtos.PublicUserInfoResponse.Status.ProtoResponseMappingError:
                    ProtoWriter.WriteInt32(1, dest); break;
                case AppProtos.PublicUserInfoResponse.Status.Success:
                    ProtoWriter.WriteInt32(2, dest); break;
                case AppProtos.PublicUserInfoResponse.Status.InvalidUser:
                    ProtoWriter.WriteInt32(3, dest); break;
                default:
                    ProtoWriter.ThrowEnumException(dest, x); break;
            }
        }
        /// <summary>
        /// Maps 1, 2 and 3 to success, bad and InvalidUser, and any other integer throws. The value
        /// argument has no effect on the result.
        /// </summary>
        private static AppProtos.PublicUserInfoResponse.Status ReadStatus(AppProtos.PublicUserInfoResponse.Status value, ProtoReader source) {
            int raw = source.ReadInt32();
            switch(raw) {
                case 1: return AppProtos.PublicUserInfoResponse.Status.ProtoResponseMappingError;
                case 2: return AppProtos.PublicUserInfoResponse.Status.Success;
                case 3: return AppProtos.PublicUserInfoResponse.Status.InvalidUser;
            }
            source.ThrowEnumException(typeof(AppProtos.PublicUserInfoResponse.Status), raw); return default;
        }
        /// <summary>
        /// Writes a PurchaseScoreTierEnum as field 1 with the numbering tier0monetizer = 1 through
        /// tier4monetizer = 5. For example, tier3monetizer becomes 0x08 0x04. Any other enum value
        /// throws.
        /// </summary>
        private static void WritePurchaseScoreTierEnum(AppProtos.PurchaseScoreTierEnum x, ProtoWriter dest) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            switch(x) {
                case AppProtos.PurchaseScoreTierEnum.tier0monetizer:
                    ProtoWriter.WriteInt32(1, dest); break;
                case AppProtos.PurchaseScoreTierEnum.tier1monetizer:
                    ProtoWriter.WriteInt32(2, dest); break;
                case AppProtos.PurchaseScoreTierEnum.tier2monetizer:
                    ProtoWriter.WriteInt32(3, dest); break;
                case AppProtos.PurchaseScoreTierEnum.tier3monetizer:
                    ProtoWriter.WriteInt32(4, dest); break;
                case AppProtos.PurchaseScoreTierEnum.tier4monetizer:
                    ProtoWriter.WriteInt32(5, dest); break;
                default:
                    ProtoWriter.ThrowEnumException(dest, x); break;
            }
        }
        /// <summary>
        /// Inverse of WritePurchaseScoreTierEnum. A raw 2 returns tier1monetizer, while 0 or
        /// anything above 5 throws.
        /// </summary>
        private static AppProtos.PurchaseScoreTierEnum ReadPurchaseScoreTierEnum(AppProtos.PurchaseScoreTierEnum value, ProtoReader source) {
            int raw = source.ReadInt32();
            switch(raw) {
                case 1: return AppProtos.PurchaseScoreTierEnum.tier0monetizer;
                case 2: return AppProtos.PurchaseScoreTierEnum.tier1monetizer;
                case 3: return AppProtos.PurchaseScoreTierEnum.tier2monetizer;
                case 4: return AppProtos.PurchaseScoreTierEnum.tier3monetizer;
                case 5: return AppProtos.PurchaseScoreTierEnum.tier4monetizer;
            }
            source.ThrowEnumException(typeof(AppProtos.PurchaseScoreTierEnum), raw); return default;
        }
        /// <summary>
        /// Writes a Quest as thirteen optional fields. Ids and times are unsigned varints, names
        /// are strings, flags are booleans, the success and fail outcomes are nested sub-items and
        /// goals is a repeated list. Each field with its default value is left out.
        /// </summary>
        private static void WriteQuest(AppProtos.Quest obj, ProtoWriter dest) {
            if (((object)obj).GetType() != typeof(AppProtos.Quest))
                TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.Quest), ((object)obj).GetType());
            // Unsigned values use a plain varint. For example, an id of 300 is written as 0x08
            // followed by 0xAC 0x02, and an id of 0 is not written.
            if(obj.id != default(uint)) {
                ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteUInt32((uint)obj.id, dest);
            }
            if((object)obj.name != null && obj.name != "") {
                ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoWriter.WriteString((string)obj.name, dest);
            }
            if((object)obj.locName != null && obj.locName != "") {
                ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoWriter.WriteString((string)obj.locName, dest);
            }
            if(obj.failTime != default(uint)) {
                ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteUInt32((uint)obj.failTime, dest);
            }
            if(obj.absoluteTime != default(uint)) {
                ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteUInt32((uint)obj.absoluteTime, dest);
            }
            // A bool is written only when true, as the byte 1 after header 0x30, so a false flag
            // takes no space.
            if(obj.hideTimer != default(bool)) {
                ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteBoolean((bool)obj.hideTimer, dest);
            }
            // Success and fail share the WriteOutcome encoding and are told apart only by their
            // field numbers, 7 and 8.
            if(obj.success != null) {
                ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(obj.success, dest);
                WriteOutcome(obj.success, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            if(obj.fail != null) {
                ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(obj.fail, dest);
                WriteOutcome(obj.fail, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            // Each goal is written as its own field 9 entry with its own length prefix, so the
            // list's order on the wire matches the order in goals.
            if(obj.goals != null) {
                List<AppProtos.Goal> tmp = obj.goals;
                foreach(AppProtos.Goal subItem in tmp) {
                    ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(subItem, dest);
                    WriteGoal(subItem, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            if(obj.goalId != default(uint)) {
                ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteUInt32((uint)obj.goalId, dest);
            }
            // As with name and locName, an empty filename is treated like null and is left out.
            if((object)obj.filename != null && obj.filename != "") {
                ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
                ProtoWriter.WriteString((string)obj.filename, dest);
            }
            if(obj.ignoreForRandomQuest != default(bool)) {
                ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteBoolean((bool)obj.ignoreForRandomQuest, dest);
            }
            if(obj.questRoleId != default(uint)) {
                ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
                ProtoWriter.WriteUInt32((uint)obj.questRoleId, dest);
            }
            // Extension data is written after questRoleId, field 13, so unknown fields from an
            // earlier read come after all known ones.
            ProtoWriter.AppendExtensionData(obj, dest);
        }
    }
#pragma warning restore 1591
