/*
 * Converts several game message types to and from the protobuf wire format with protobuf-net's
 * reader and writer, using one private static Write/Read pair per message. Each writer first
 * refuses subclasses, then emits the fields in field-number order and skips default values, then
 * appends any stored extension data. Each reader loops over field headers until the message ends,
 * creates the target object lazily and registers it with the reader, and stores each recognised
 * field. Unknown field numbers go into extension data, and enum fields with unknown wire values
 * throw. Messages that carry a PayloadSecurity write and read it as a nested, length-prefixed
 * sub-message through WritePayloadSecurity and ReadPayloadSecurity.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
/// <summary>
/// Derives from protobuf-net's TypeModel so that its helpers, such as ThrowUnexpectedSubtype, are
/// available to the static methods below; every method here is private and static and keeps no
/// state between calls.
/// </summary>
public sealed partial class MySerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Merges a RandomRewardContent from the current message into instance, or into a new object
    /// when instance is null, and never returns null; a later occurrence of the same field number
    /// overwrites an earlier one.
    /// </summary>
    private static global::AppProtos.RandomRewardContent ReadRandomRewardContent(global::AppProtos.RandomRewardContent instance, global::ProtoBuf.ProtoReader source) {
        // Holds the decoded enum between the switch and the assignment; every recognised case sets
        // it, and every other value throws before the assignment runs.
        global::AppProtos.AwardableEnum _type = default;
        int num;
        // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, so
        // this loop reads exactly the fields that belong to this object.
        while ((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    // The object is created on the first field actually seen, and NoteObject
                    // registers it with the reader before any field is stored on it; the same
                    // guard is repeated in every case so whichever field arrives first creates the
                    // object.
                    if (instance == null) {
                        instance = new global::AppProtos.RandomRewardContent();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Wire values 1 to 16 map in order to the sixteen AwardableEnum members, so a
                    // 3 on the wire becomes XP and a 16 becomes EnergyCap; 0, negative numbers and
                    // anything above 16 reach the default branch.
                    int tmp = source.ReadInt32();
                    switch(tmp) {
                        case 1 : _type = global::AppProtos.AwardableEnum.Cash;
                        break;
                        case 2 : _type = global::AppProtos.AwardableEnum.Gems;
                        break;
                        case 3 : _type = global::AppProtos.AwardableEnum.XP;
                        break;
                        case 4 : _type = global::AppProtos.AwardableEnum.Energy;
                        break;
                        case 5 : _type = global::AppProtos.AwardableEnum.ProjectPoints;
                        break;
                        case 6 : _type = global::AppProtos.AwardableEnum.Fame;
                        break;
                        case 7 : _type = global::AppProtos.AwardableEnum.InspirationLove;
                        break;
                        case 8 : _type = global::AppProtos.AwardableEnum.InspirationAdventure;
                        break;
                        case 9 : _type = global::AppProtos.AwardableEnum.InspirationRage;
                        break;
                        case 10 : _type = global::AppProtos.AwardableEnum.InspirationPower;
                        break;
                        case 11 : _type = global::AppProtos.AwardableEnum.InspirationBeauty;
                        break;
                        case 12 : _type = global::AppProtos.AwardableEnum.InspirationMagic;
                        break;
                        case 13 : _type = global::AppProtos.AwardableEnum.InspirationFun;
                        break;
                        case 14 : _type = global::AppProtos.AwardableEnum.ItemBody;
                        break;
                        case 15 : _type = global::AppProtos.AwardableEnum.ItemFurniture;
                        break;
                        case 16 : _type = global::AppProtos.AwardableEnum.EnergyCap;
                        break;
                        // ThrowEnumException throws, so an unknown wire value aborts the whole
                        // read instead of storing an undefined enum.
                        default: source.ThrowEnumException(typeof(global::AppProtos.AwardableEnum), tmp); break;
                    }

                    // Field 1 is the type here, field 2 is refId and field 3 is quantity, which is
                    // a different numbering from Reward, where type is field 2 and refId is field
                    // 4.
                    instance.type = _type;
                    break;
                }
                case 2: {
                    if (instance == null) {
                        instance = new global::AppProtos.RandomRewardContent();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.refId = source.ReadInt32();
                    break;
                }
                case 3: {
                    if (instance == null) {
                        instance = new global::AppProtos.RandomRewardContent();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.quantity = source.ReadInt32();
                    break;
                }
                // Any field number without a case is read through AppendExtensionData and kept on
                // the object, so a field this code does not know is kept rather than dropped, and
                // the matching writer sends it out again.
                default:
                    if (instance == null) {
                        instance = new global::AppProtos.RandomRewardContent();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        // An empty message yields no field headers at all, so this creates and registers the
        // object anyway and the caller always gets a non-null result, with every field at its
        // default.
        if (instance == null) {
            instance = new global::AppProtos.RandomRewardContent();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a RefItem as at most two varint fields followed by its extension data; for example
    /// referenceId 7 and itemCategoryId 0 give the bytes 0x08 0x07 only, with tag 0x08 being field
    /// 1 and wire type Variant.
    /// </summary>
    private static void WriteRefItem(global::AppProtos.RefItem instance, global::ProtoBuf.ProtoWriter dest) {
        // Only the exact RefItem type is accepted; an instance of a derived class throws here
        // instead of being written as its base type.
        if (instance.GetType() != typeof(global::AppProtos.RefItem)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.RefItem), instance.GetType());
        // Zero is the protobuf default for an int, so a zero value is not written at all, and the
        // reader simply leaves that field unset; a negative value is written as a ten-byte varint,
        // as protobuf does for negative int32.
        if ((int)instance.referenceId != (int)0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.referenceId, dest);
        }
        if ((int)instance.itemCategoryId != (int)0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.itemCategoryId, dest);
        }
        // Extension data goes out last, after the known fields, so fields kept from an earlier
        // read are sent on unchanged.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reverse of WriteRefItem: field 1 fills referenceId and field 2 fills itemCategoryId, and a
    /// field that was not written because it was zero stays as the object has it.
    /// </summary>
    private static global::AppProtos.RefItem ReadRefItem(global::AppProtos.RefItem instance, global::ProtoBuf.ProtoReader source) {
        int num;
        // A field that occurs twice is simply assigned twice, so the last value wins; this matches
        // protobuf's merge rules for single values.
        while ((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if (instance == null) {
                        instance = new global::AppProtos.RefItem();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.referenceId = source.ReadInt32();
                    break;
                }
                case 2: {
                    if (instance == null) {
                        instance = new global::AppProtos.RefItem();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.itemCategoryId = source.ReadInt32();
                    break;
                }
                default:
                    if (instance == null) {
                        instance = new global::AppProtos.RefItem();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        // Reached when the RefItem sub-message was empty, which is exactly what the writer
        // produces when both ids are zero and there is no extension data.
        if (instance == null) {
            instance = new global::AppProtos.RefItem();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a ReportPlayerRequest as an optional nested PayloadSecurity (field 1), offenderId
    /// (field 2), the report type (field 3) and offendingText (field 4), then its extension data.
    /// </summary>
    private static void WriteReportPlayerRequest(global::AppProtos.ReportPlayerRequest instance, global::ProtoBuf.ProtoWriter dest) {
        if (instance.GetType() != typeof(global::AppProtos.ReportPlayerRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.ReportPlayerRequest), instance.GetType());
        global::AppProtos.PayloadSecurity payloadSecurity;
        // A null PayloadSecurity is left out entirely; a non-null one is written even if all of
        // its own fields are defaults, which then gives an empty length-prefixed field.
        if ((payloadSecurity = instance.payloadSecurity) != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            // StartSubItem and EndSubItem must be paired around WritePayloadSecurity: the token
            // lets EndSubItem fill in the length prefix of the nested bytes, and writing anything
            // else in between would be counted into that length.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(payloadSecurity, dest);
            WritePayloadSecurity(payloadSecurity, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        string offenderId;
        // Both null and the empty string are left off the wire, so after a round trip the receiver
        // cannot tell an empty offenderId from one that was never set.
        if ((offenderId = instance.offenderId) is not null) {
            if (offenderId != "") {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(offenderId, dest);
            }
        }
        global::AppProtos.UserReportTypeEnum type;
        // The type is omitted when it equals username; any other value gets a field-3 header followed
        // by its numeric value.
        if ((int)(type = instance.type) != (int)global::AppProtos.UserReportTypeEnum.username) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            // The switch writes only the defined members; an undefined enum value makes
            // ThrowEnumException throw after the field header has already been written, so the
            // output is unusable from then on.
            switch(type) {
                case global::AppProtos.UserReportTypeEnum.avatar: global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.UserReportTypeEnum.avatar, dest); break;
                case global::AppProtos.UserReportTypeEnum.username: global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.UserReportTypeEnum.username, dest); break;
                case global::AppProtos.UserReportTypeEnum.chat: global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.UserReportTypeEnum.chat, dest); break;
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, type); break;
            }
        }
        string offendingText;
        // offendingText follows the same rule as offenderId: null and the empty string are both
        // left out.
        if ((offendingText = instance.offendingText) is not null) {
            if (offendingText != "") {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(offendingText, dest);
            }
        }
        // Unknown fields read earlier into this request are written after field 4.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a ReportPlayerRequest, merging into instance when one is given; the PayloadSecurity in
    /// field 1 is read as a nested sub-message and the type in field 3 must be 1, 2 or 3 on the
    /// wire.
    /// </summary>
    private static global::AppProtos.ReportPlayerRequest ReadReportPlayerRequest(global::AppProtos.ReportPlayerRequest instance, global::ProtoBuf.ProtoReader source) {
        global::AppProtos.UserReportTypeEnum _type = default;
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                // Creating the object first is required here, because the next line reads
                // instance.payloadSecurity and would throw on a null instance.
                case 1: {
                    if (instance == null) {
                        instance = new global::AppProtos.ReportPlayerRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The existing PayloadSecurity, possibly null, is passed in so that
                    // ReadPayloadSecurity can merge the nested fields into it instead of always
                    // starting from a new object.
                    global::AppProtos.PayloadSecurity obj = instance.payloadSecurity;
                    // StartSubItem limits the reader to the length prefix of the nested message,
                    // so ReadPayloadSecurity's own field loop stops at its end; EndSubItem must
                    // then be called with the same token to return to the outer message.
                    var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var newObj = ReadPayloadSecurity(obj, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // The field is only replaced when the nested read produced an object, so a
                    // null result never clears a PayloadSecurity that is already set.
                    if (newObj != null) instance.payloadSecurity = newObj;
                    break;
                }
                case 2: {
                    if (instance == null) {
                        instance = new global::AppProtos.ReportPlayerRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    string s = source.ReadString();
                    // ReadString's result is stored only when it is not null; an empty string on
                    // the wire is stored as an empty string.
                    if (s is not null) instance.offenderId = s;
                    break;
                }
                case 3: {
                    if (instance == null) {
                        instance = new global::AppProtos.ReportPlayerRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Wire values 1, 2 and 3 become avatar, username and chat; for example a 3 becomes
                    // chat, and a 0 or a 4 throws.
                    int tmp = source.ReadInt32();
                    switch(tmp) {
                        case 1 : _type = global::AppProtos.UserReportTypeEnum.avatar;
                        break;
                        case 2 : _type = global::AppProtos.UserReportTypeEnum.username;
                        break;
                        case 3 : _type = global::AppProtos.UserReportTypeEnum.chat;
                        break;
                        // Throwing stops the whole read, so an unknown report type never reaches
                        // instance.type.
                        default: source.ThrowEnumException(typeof(global::AppProtos.UserReportTypeEnum), tmp); break;
                    }

                    instance.type = _type;
                    break;
                }
                case 4: {
                    if (instance == null) {
                        instance = new global::AppProtos.ReportPlayerRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    string s = source.ReadString();
                    if (s is not null) instance.offendingText = s;
                    break;
                }
                default:
                    if (instance == null) {
                        instance = new global::AppProtos.ReportPlayerRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) {
            instance = new global::AppProtos.ReportPlayerRequest();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a ReportPlayerResponse as an optional nested PayloadSecurity (field 1) and a status
    /// (field 2), then its extension data.
    /// </summary>
    private static void WriteReportPlayerResponse(global::AppProtos.ReportPlayerResponse instance, global::ProtoBuf.ProtoWriter dest) {
        if (instance.GetType() != typeof(global::AppProtos.ReportPlayerResponse)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.ReportPlayerResponse), instance.GetType());
        global::AppProtos.PayloadSecurity payloadSecurity;
        // The same nested-message pattern as in the request: field 1 is length-prefixed, and the
        // StartSubItem token must be passed back to EndSubItem so the length can be written.
        if ((payloadSecurity = instance.payloadSecurity) != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(payloadSecurity, dest);
            WritePayloadSecurity(payloadSecurity, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        global::AppProtos.ReportPlayerResponse.Status status;
        // The status is omitted when it is Success, so a successful response with no
        // PayloadSecurity and no extension data encodes to zero bytes.
        if ((int)(status = instance.status) != (int)global::AppProtos.ReportPlayerResponse.Status.Success) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            // Only Success and Failure can be written; any other value of the enum throws after
            // the field header has gone out.
            switch(status) {
                case global::AppProtos.ReportPlayerResponse.Status.Success: global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.ReportPlayerResponse.Status.Success, dest); break;
                case global::AppProtos.ReportPlayerResponse.Status.Failure: global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.ReportPlayerResponse.Status.Failure, dest); break;
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, status); break;
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a ReportPlayerResponse; field 1 merges into the existing PayloadSecurity through
    /// ReadPayloadSecurity and field 2 must hold 1 or 2.
    /// </summary>
    private static global::AppProtos.ReportPlayerResponse ReadReportPlayerResponse(global::AppProtos.ReportPlayerResponse instance, global::ProtoBuf.ProtoReader source) {
        global::AppProtos.ReportPlayerResponse.Status _status = default;
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if (instance == null) {
                        instance = new global::AppProtos.ReportPlayerResponse();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // instance was created just above, so reading its payloadSecurity here is
                    // always done on an object.
                    global::AppProtos.PayloadSecurity obj = instance.payloadSecurity;
                    var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var newObj = ReadPayloadSecurity(obj, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    if (newObj != null) instance.payloadSecurity = newObj;
                    break;
                }
                case 2: {
                    if (instance == null) {
                        instance = new global::AppProtos.ReportPlayerResponse();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Wire value 1 becomes Success and 2 becomes Failure; any other number,
                    // including 0, throws.
                    int tmp = source.ReadInt32();
                    switch(tmp) {
                        case 1 : _status = global::AppProtos.ReportPlayerResponse.Status.Success;
                        break;
                        case 2 : _status = global::AppProtos.ReportPlayerResponse.Status.Failure;
                        break;
                        // The assignment below is skipped when this throws, so instance.status
                        // keeps only values that were recognised.
                        default: source.ThrowEnumException(typeof(global::AppProtos.ReportPlayerResponse.Status), tmp); break;
                    }

                    instance.status = _status;
                    break;
                }
                default:
                    if (instance == null) {
                        instance = new global::AppProtos.ReportPlayerResponse();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        // An empty response message still gives a new, registered object, with status left at its
        // default.
        if (instance == null) {
            instance = new global::AppProtos.ReportPlayerResponse();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a bare Status value as field 1, the way a top-level enum is written, and throws for
    /// any value other than Success or Failure; nothing is skipped here, not even the default.
    /// </summary>
    private static void WriteStatus(global::AppProtos.ReportPlayerResponse.Status value, global::ProtoBuf.ProtoWriter dest) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch(value) {
            case global::AppProtos.ReportPlayerResponse.Status.Success: global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.ReportPlayerResponse.Status.Success, dest); break;
            case global::AppProtos.ReportPlayerResponse.Status.Failure: global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.ReportPlayerResponse.Status.Failure, dest); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
        }
    }
    /// <summary>
    /// Decodes one Status from the current varint: 1 gives Success and 2 gives Failure, other
    /// numbers throw; the value argument is not read, so the result depends only on the wire.
    /// </summary>
    private static global::AppProtos.ReportPlayerResponse.Status ReadStatus(global::AppProtos.ReportPlayerResponse.Status value, global::ProtoBuf.ProtoReader source) {
        // This default is never returned as it stands, because every path either assigns result or
        // throws.
        global::AppProtos.ReportPlayerResponse.Status result = default;
        int tmp = source.ReadInt32();
        switch(tmp) {
            case 1 : result = global::AppProtos.ReportPlayerResponse.Status.Success;
            break;
            case 2 : result = global::AppProtos.ReportPlayerResponse.Status.Failure;
            break;
            default: source.ThrowEnumException(typeof(global::AppProtos.ReportPlayerResponse.Status), tmp); break;
        }

        return result;
    }
    /// <summary>
    /// Writes a Reward as rewardId (field 1), type (field 2), quantity (field 3) and refId (field
    /// 4), each skipped at its default, and then its extension data.
    /// </summary>
    private static void WriteReward(global::AppProtos.Reward instance, global::ProtoBuf.ProtoWriter dest) {
        if (instance.GetType() != typeof(global::AppProtos.Reward)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.Reward), instance.GetType());
        // rewardId is an unsigned value compared against zero through an int cast; any nonzero
        // value, including values above int.MaxValue, is written with WriteUInt32, so it never
        // takes the ten-byte form that negative int32 values get.
        if ((int)instance.rewardId != (int)0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(instance.rewardId, dest);
        }
        global::AppProtos.AwardableEnum type;
        // The type is omitted when it equals Cash; every other defined member is written
        // through the switch below, and an undefined value throws.
        if ((int)(type = instance.type) != (int)global::AppProtos.AwardableEnum.Cash) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            switch(type) {
                case global::AppProtos.AwardableEnum.Cash: global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.AwardableEnum.Cash, dest); break;
                case global::AppProtos.AwardableEnum.Gems: global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.AwardableEnum.Gems, dest); break;
                case global::AppProtos.AwardableEnum.XP: global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.AwardableEnum.XP, dest); break;
                case global::AppProtos.AwardableEnum.Energy: global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.AwardableEnum.Energy, dest); break;
                case global::AppProtos.AwardableEnum.ProjectPoints: global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.AwardableEnum.ProjectPoints, dest); break;
                case global::AppProtos.AwardableEnum.Fame: global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.AwardableEnum.Fame, dest); break;
                case global::AppProtos.AwardableEnum.InspirationLove: global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.AwardableEnum.InspirationLove, dest); break;
                case global::AppProtos.AwardableEnum.InspirationAdventure: global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.AwardableEnum.InspirationAdventure, dest); break;
                case global::AppProtos.AwardableEnum.InspirationRage: global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.AwardableEnum.InspirationRage, dest); break;
                case global::AppProtos.AwardableEnum.InspirationPower: global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.AwardableEnum.InspirationPower, dest); break;
                case global::AppProtos.AwardableEnum.InspirationBeauty: global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.AwardableEnum.InspirationBeauty, dest); break;
                case global::AppProtos.AwardableEnum.InspirationMagic: global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.AwardableEnum.InspirationMagic, dest); break;
                case global::AppProtos.AwardableEnum.InspirationFun: global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.AwardableEnum.InspirationFun, dest); break;
                case global::AppProtos.AwardableEnum.ItemBody: global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.AwardableEnum.ItemBody, dest); break;
                case global::AppProtos.AwardableEnum.ItemFurniture: global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.AwardableEnum.ItemFurniture, dest); break;
                case global::AppProtos.AwardableEnum.EnergyCap: global::ProtoBuf.ProtoWriter.WriteInt32((int)global::AppProtos.AwardableEnum.EnergyCap, dest); break;
                default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, type); break;
            }
        }
        // quantity and refId are skipped when zero; a quantity of 5 is written as tag 0x18, which
        // is field 3 with wire type Variant, followed by 0x05.
        if ((int)instance.quantity != (int)0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.quantity, dest);
        }
        // refId is field 4 here, while RandomRewardContent uses field 2 for refId, so the two
        // messages cannot be read with each other's methods.
        if ((int)instance.refId != (int)0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(instance.refId, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a Reward, merging into instance when one is given; the fields are numbered 1 rewardId,
    /// 2 type, 3 quantity and 4 refId, and anything else goes to extension data.
    /// </summary>
    private static global::AppProtos.Reward ReadReward(global::AppProtos.Reward instance, global::ProtoBuf.ProtoReader source) {
        // Holds the decoded enum until it is assigned; each recognised case sets it, and any other
        // wire value throws first.
        global::AppProtos.AwardableEnum _type = default;
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if (instance == null) {
                        instance = new global::AppProtos.Reward();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Read as unsigned to match WriteUInt32 in the writer, so a value above
                    // int.MaxValue comes back intact.
                    instance.rewardId = source.ReadUInt32();
                    break;
                }
                case 2: {
                    if (instance == null) {
                        instance = new global::AppProtos.Reward();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    int tmp = source.ReadInt32();
                    // The same 1 to 16 mapping as in ReadRandomRewardContent: for example a 6
                    // becomes Fame, and 0 or 17 throws.
                    switch(tmp) {
                        case 1 : _type = global::AppProtos.AwardableEnum.Cash;
                        break;
                        case 2 : _type = global::AppProtos.AwardableEnum.Gems;
                        break;
                        case 3 : _type = global::AppProtos.AwardableEnum.XP;
                        break;
                        case 4 : _type = global::AppProtos.AwardableEnum.Energy;
                        break;
                        case 5 : _type = global::AppProtos.AwardableEnum.ProjectPoints;
                        break;
                        case 6 : _type = global::AppProtos.AwardableEnum.Fame;
                        break;
                        case 7 : _type = global::AppProtos.AwardableEnum.InspirationLove;
                        break;
                        case 8 : _type = global::AppProtos.AwardableEnum.InspirationAdventure;
                        break;
                        case 9 : _type = global::AppProtos.AwardableEnum.InspirationRage;
                        break;
                        case 10 : _type = global::AppProtos.AwardableEnum.InspirationPower;
                        break;
                        case 11 : _type = global::AppProtos.AwardableEnum.InspirationBeauty;
                        break;
                        case 12 : _type = global::AppProtos.AwardableEnum.InspirationMagic;
                        break;
                        case 13 : _type = global::AppProtos.AwardableEnum.InspirationFun;
                        break;
                        case 14 : _type = global::AppProtos.AwardableEnum.ItemBody;
                        break;
                        case 15 : _type = global::AppProtos.AwardableEnum.ItemFurniture;
                        break;
                        case 16 : _type = global::AppProtos.AwardableEnum.EnergyCap;
                        break;
                        // Throwing here means a Reward with an unknown type is rejected whole
                        // instead of being stored with an undefined enum value.
                        default: source.ThrowEnumException(typeof(global::AppProtos.AwardableEnum), tmp); break;
                    }

                    instance.type = _type;
                    break;
                }
                case 3: {
                    if (instance == null) {
                        instance = new global::AppProtos.Reward();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.quantity = source.ReadInt32();
                    break;
                }
                case 4: {
                    if (instance == null) {
                        instance = new global::AppProtos.Reward();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.refId = source.ReadInt32();
                    break;
                }
                default:
                    if (instance == null) {
                        instance = new global::AppProtos.Reward();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null) {
            instance = new global::AppProtos.Reward();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a SceneVariable as sceneVariableId (field 1, unsigned varint), name (field 2) and
    /// value (field 3), skipping a zero id and null or empty strings, then its extension data.
    /// </summary>
    private static void WriteSceneVariable(global::AppProtos.SceneVariable instance, global::ProtoBuf.ProtoWriter dest) {
        if (instance.GetType() != typeof(global::AppProtos.SceneVariable)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.SceneVariable), instance.GetType());
        if ((int)instance.sceneVariableId != (int)0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(instance.sceneVariableId, dest);
        }
        string name;
        // A name set to "" is not written, so reading it back leaves name as the object has it,
        // which may differ from the empty string.
        if ((name = instance.name) is not null) {
            if (name != "") {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(name, dest);
            }
        }
        string value;
        // value follows the same rule as name; an empty value and a missing value look the same on
        // the wire.
        if ((value = instance.value) is not null) {
            if (value != "") {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(value, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a SceneVariable: field 1 is the unsigned id, fields 2 and 3 are strings, and other
    /// fields are kept as extension data.
    /// </summary>
    private static global::AppProtos.SceneVariable ReadSceneVariable(global::AppProtos.SceneVariable instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if (instance == null) {
                        instance = new global::AppProtos.SceneVariable();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.sceneVariableId = source.ReadUInt32();
                    break;
                }
                case 2: {
                    if (instance == null) {
                        instance = new global::AppProtos.SceneVariable();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    string s = source.ReadString();
                    // A repeated name field overwrites the earlier one, so the last occurrence in
                    // the message wins.
                    if (s is not null) instance.name = s;
                    break;
                }
                case 3: {
                    if (instance == null) {
                        instance = new global::AppProtos.SceneVariable();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    string s = source.ReadString();
                    // Like name, only a non-null result from ReadString replaces the current
                    // value.
                    if (s is not null) instance.value = s;
                    break;
                }
                default:
                    if (instance == null) {
                        instance = new global::AppProtos.SceneVariable();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        // An empty SceneVariable message still produces a registered object, so callers never
        // receive null.
        if (instance == null) {
            instance = new global::AppProtos.SceneVariable();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a request whose only known field is the nested PayloadSecurity in field 1, followed
    /// by any extension data.
    /// </summary>
    private static void WriteSecuredNoParameterRequest(global::AppProtos.SecuredNoParameterRequest instance, global::ProtoBuf.ProtoWriter dest) {
        if (instance.GetType() != typeof(global::AppProtos.SecuredNoParameterRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.SecuredNoParameterRequest), instance.GetType());
        global::AppProtos.PayloadSecurity payloadSecurity;
        // With no PayloadSecurity and no extension data nothing is written, and the message is
        // then zero bytes long.
        if ((payloadSecurity = instance.payloadSecurity) != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            // The token from StartSubItem must go back to EndSubItem once WritePayloadSecurity has
            // finished, so that the length prefix covers exactly the nested bytes.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(payloadSecurity, dest);
            WritePayloadSecurity(payloadSecurity, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a SecuredNoParameterRequest; field 1 is merged into its PayloadSecurity as a
    /// sub-message, and every other field number is kept as extension data.
    /// </summary>
    private static global::AppProtos.SecuredNoParameterRequest ReadSecuredNoParameterRequest(global::AppProtos.SecuredNoParameterRequest instance, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if (instance == null) {
                        instance = new global::AppProtos.SecuredNoParameterRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    global::AppProtos.PayloadSecurity obj = instance.payloadSecurity;
                    // The reader is limited to the nested message here and must be released with
                    // EndSubItem using the same token before the outer loop continues.
                    var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var newObj = ReadPayloadSecurity(obj, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // A null result from ReadPayloadSecurity leaves any PayloadSecurity that is
                    // already set in place.
                    if (newObj != null) instance.payloadSecurity = newObj;
                    break;
                }
                default:
                    if (instance == null) {
                        instance = new global::AppProtos.SecuredNoParameterRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        // Reached for an empty message, which is what WriteSecuredNoParameterRequest produces when
        // there is no PayloadSecurity and no extension data.
        if (instance == null) {
            instance = new global::AppProtos.SecuredNoParameterRequest();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
