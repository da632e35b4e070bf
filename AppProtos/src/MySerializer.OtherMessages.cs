/*
 * Write and Read methods for the requests, replies and static-data records that no other slice
 * covers: login, init, errors, the remaining REST calls and the remaining .dat records.
 */
public sealed partial class MySerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes AddFriendRequest field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteAddFriendRequest(global::AppProtos.AddFriendRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.AddFriendRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.AddFriendRequest), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            string value = obj.friendId;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads AddFriendRequest, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.AddFriendRequest ReadAddFriendRequest(global::AppProtos.AddFriendRequest obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.AddFriendRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AddFriendRequest(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.AddFriendRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AddFriendRequest(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.friendId = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.AddFriendRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AddFriendRequest(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.AddFriendRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AddFriendRequest(), reader);
        return obj;
    }
    /// <summary>
    /// Writes AddFriendResponse field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteAddFriendResponse(global::AppProtos.AddFriendResponse obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.AddFriendResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.AddFriendResponse), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AppProtos.AddFriendResponse.Status value = obj.status;
            if(value != global::AppProtos.AddFriendResponse.Status.ProtoResponseMappingError)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                switch(value)
                {
                    case global::AppProtos.AddFriendResponse.Status.Success: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.AddFriendResponse.Status.InvalidFriendId: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case global::AppProtos.AddFriendResponse.Status.AlreadyAFriend: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                    case global::AppProtos.AddFriendResponse.Status.YourFriendLimitReached: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                    case global::AppProtos.AddFriendResponse.Status.OtherFriendLimitReached: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
                    case global::AppProtos.AddFriendResponse.Status.PersonHasBlockedYou: ProtoBuf.ProtoWriter.WriteInt32(6, writer); break;
                    case global::AppProtos.AddFriendResponse.Status.PendingRequestAlreadyExists: ProtoBuf.ProtoWriter.WriteInt32(7, writer); break;
                    case global::AppProtos.AddFriendResponse.Status.ProtoResponseMappingError: ProtoBuf.ProtoWriter.WriteInt32(8, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads AddFriendResponse, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.AddFriendResponse ReadAddFriendResponse(global::AppProtos.AddFriendResponse obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.AddFriendResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AddFriendResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.AddFriendResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AddFriendResponse(), reader);
                {
                    global::AppProtos.AddFriendResponse.Status value = default(global::AppProtos.AddFriendResponse.Status);
                    {
                        int rawValue = reader.ReadInt32();
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.AddFriendResponse.Status.Success; break;
                            case 2: value = global::AppProtos.AddFriendResponse.Status.InvalidFriendId; break;
                            case 3: value = global::AppProtos.AddFriendResponse.Status.AlreadyAFriend; break;
                            case 4: value = global::AppProtos.AddFriendResponse.Status.YourFriendLimitReached; break;
                            case 5: value = global::AppProtos.AddFriendResponse.Status.OtherFriendLimitReached; break;
                            case 6: value = global::AppProtos.AddFriendResponse.Status.PersonHasBlockedYou; break;
                            case 7: value = global::AppProtos.AddFriendResponse.Status.PendingRequestAlreadyExists; break;
                            case 8: value = global::AppProtos.AddFriendResponse.Status.ProtoResponseMappingError; break;
                            default: reader.ThrowEnumException(typeof(global::AppProtos.AddFriendResponse.Status), rawValue); break;
                        }
                    }
                    obj.status = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.AddFriendResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AddFriendResponse(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.AddFriendResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AddFriendResponse(), reader);
        return obj;
    }
    /// <summary>
    /// Writes AddNpcContactRequest field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteAddNpcContactRequest(global::AppProtos.AddNpcContactRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.AddNpcContactRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.AddNpcContactRequest), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            int value = obj.npcId;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads AddNpcContactRequest, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.AddNpcContactRequest ReadAddNpcContactRequest(global::AppProtos.AddNpcContactRequest obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.AddNpcContactRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AddNpcContactRequest(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.AddNpcContactRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AddNpcContactRequest(), reader);
                obj.npcId = reader.ReadInt32();
                break;
            default:
                if(obj == default(global::AppProtos.AddNpcContactRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AddNpcContactRequest(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.AddNpcContactRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AddNpcContactRequest(), reader);
        return obj;
    }
    /// <summary>
    /// Writes AddNpcContactResponse field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteAddNpcContactResponse(global::AppProtos.AddNpcContactResponse obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.AddNpcContactResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.AddNpcContactResponse), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AppProtos.AddNpcContactResponse.Status value = obj.status;
            if(value != global::AppProtos.AddNpcContactResponse.Status.ProtoResponseMappingError)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                switch(value)
                {
                    case global::AppProtos.AddNpcContactResponse.Status.Success: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.AddNpcContactResponse.Status.ProtoResponseMappingError: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case global::AppProtos.AddNpcContactResponse.Status.NpcNotFound: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                    case global::AppProtos.AddNpcContactResponse.Status.NotEnoughFame: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        {
            global::AppProtos.UserPublicData value = obj.npcContact;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WriteUserPublicData(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads AddNpcContactResponse, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.AddNpcContactResponse ReadAddNpcContactResponse(global::AppProtos.AddNpcContactResponse obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.AddNpcContactResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AddNpcContactResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.AddNpcContactResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AddNpcContactResponse(), reader);
                {
                    global::AppProtos.AddNpcContactResponse.Status value = default(global::AppProtos.AddNpcContactResponse.Status);
                    {
                        int rawValue = reader.ReadInt32();
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.AddNpcContactResponse.Status.Success; break;
                            case 2: value = global::AppProtos.AddNpcContactResponse.Status.ProtoResponseMappingError; break;
                            case 3: value = global::AppProtos.AddNpcContactResponse.Status.NpcNotFound; break;
                            case 4: value = global::AppProtos.AddNpcContactResponse.Status.NotEnoughFame; break;
                            default: reader.ThrowEnumException(typeof(global::AppProtos.AddNpcContactResponse.Status), rawValue); break;
                        }
                    }
                    obj.status = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.AddNpcContactResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AddNpcContactResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.UserPublicData value = ReadUserPublicData(obj.npcContact, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.npcContact = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.AddNpcContactResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AddNpcContactResponse(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.AddNpcContactResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AddNpcContactResponse(), reader);
        return obj;
    }
    /// <summary>
    /// Writes Analytics field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteAnalytics(global::AppProtos.Analytics obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.Analytics)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.Analytics), ((object)obj).GetType());
        {
            int value = obj.id;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            global::AppProtos.Analytics.Type value = obj.name;
            if(value != global::AppProtos.Analytics.Type.VarChange)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                switch(value)
                {
                    case global::AppProtos.Analytics.Type.VarChange: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.Analytics.Type.StringChange: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case global::AppProtos.Analytics.Type.DialogueOptionSelect: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                    case global::AppProtos.Analytics.Type.DialogueOpen: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                    case global::AppProtos.Analytics.Type.DialogueClose: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
                    case global::AppProtos.Analytics.Type.TravelToLocation: ProtoBuf.ProtoWriter.WriteInt32(6, writer); break;
                    case global::AppProtos.Analytics.Type.QuestStart: ProtoBuf.ProtoWriter.WriteInt32(7, writer); break;
                    case global::AppProtos.Analytics.Type.QuestComplete: ProtoBuf.ProtoWriter.WriteInt32(8, writer); break;
                    case global::AppProtos.Analytics.Type.ProjectStart: ProtoBuf.ProtoWriter.WriteInt32(9, writer); break;
                    case global::AppProtos.Analytics.Type.ProjectComplete: ProtoBuf.ProtoWriter.WriteInt32(10, writer); break;
                    case global::AppProtos.Analytics.Type.TaskComplete: ProtoBuf.ProtoWriter.WriteInt32(11, writer); break;
                    case global::AppProtos.Analytics.Type.ClosetEnter: ProtoBuf.ProtoWriter.WriteInt32(12, writer); break;
                    case global::AppProtos.Analytics.Type.ClosetExit: ProtoBuf.ProtoWriter.WriteInt32(13, writer); break;
                    case global::AppProtos.Analytics.Type.ChooseTheme: ProtoBuf.ProtoWriter.WriteInt32(14, writer); break;
                    case global::AppProtos.Analytics.Type.PurchaseFurniture: ProtoBuf.ProtoWriter.WriteInt32(15, writer); break;
                    case global::AppProtos.Analytics.Type.PurchaseInstrument: ProtoBuf.ProtoWriter.WriteInt32(16, writer); break;
                    case global::AppProtos.Analytics.Type.PurchaseCustomization: ProtoBuf.ProtoWriter.WriteInt32(17, writer); break;
                    case global::AppProtos.Analytics.Type.AddCostar: ProtoBuf.ProtoWriter.WriteInt32(18, writer); break;
                    case global::AppProtos.Analytics.Type.ApplicationStart: ProtoBuf.ProtoWriter.WriteInt32(19, writer); break;
                    case global::AppProtos.Analytics.Type.ApplicationLoad: ProtoBuf.ProtoWriter.WriteInt32(20, writer); break;
                    case global::AppProtos.Analytics.Type.IntroVideoStart: ProtoBuf.ProtoWriter.WriteInt32(21, writer); break;
                    case global::AppProtos.Analytics.Type.IntroVideoComplete: ProtoBuf.ProtoWriter.WriteInt32(22, writer); break;
                    case global::AppProtos.Analytics.Type.AvatarCreationStart: ProtoBuf.ProtoWriter.WriteInt32(23, writer); break;
                    case global::AppProtos.Analytics.Type.AvatarCreationComplete: ProtoBuf.ProtoWriter.WriteInt32(24, writer); break;
                    case global::AppProtos.Analytics.Type.AvatarChangeSex: ProtoBuf.ProtoWriter.WriteInt32(25, writer); break;
                    case global::AppProtos.Analytics.Type.AvatarCreationCustomize: ProtoBuf.ProtoWriter.WriteInt32(26, writer); break;
                    case global::AppProtos.Analytics.Type.AvatarCreationRandomize: ProtoBuf.ProtoWriter.WriteInt32(27, writer); break;
                    case global::AppProtos.Analytics.Type.SongSelectTheme: ProtoBuf.ProtoWriter.WriteInt32(28, writer); break;
                    case global::AppProtos.Analytics.Type.SongSelectTitle: ProtoBuf.ProtoWriter.WriteInt32(29, writer); break;
                    case global::AppProtos.Analytics.Type.TutorialComplete: ProtoBuf.ProtoWriter.WriteInt32(30, writer); break;
                    case global::AppProtos.Analytics.Type.PlayerLevelUp: ProtoBuf.ProtoWriter.WriteInt32(31, writer); break;
                    case global::AppProtos.Analytics.Type.PlayerRankUp: ProtoBuf.ProtoWriter.WriteInt32(32, writer); break;
                    case global::AppProtos.Analytics.Type.FanCountChange: ProtoBuf.ProtoWriter.WriteInt32(33, writer); break;
                    case global::AppProtos.Analytics.Type.AddFriend: ProtoBuf.ProtoWriter.WriteInt32(34, writer); break;
                    case global::AppProtos.Analytics.Type.ConnectToSocial: ProtoBuf.ProtoWriter.WriteInt32(35, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        {
            string value = obj.stepName;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = obj.stringVal1;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = obj.stringVal2;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            int value = obj.intVal1;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = obj.intVal2;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            bool value = obj.tutorialStep;
            if(value != false)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
            }
        }
        {
            int value = obj.analyticsId;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            bool value = obj.repeatable;
            if(value != false)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads Analytics, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.Analytics ReadAnalytics(global::AppProtos.Analytics obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.Analytics)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Analytics(), reader);
                obj.id = reader.ReadInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.Analytics)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Analytics(), reader);
                {
                    global::AppProtos.Analytics.Type value = default(global::AppProtos.Analytics.Type);
                    {
                        int rawValue = reader.ReadInt32();
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.Analytics.Type.VarChange; break;
                            case 2: value = global::AppProtos.Analytics.Type.StringChange; break;
                            case 3: value = global::AppProtos.Analytics.Type.DialogueOptionSelect; break;
                            case 4: value = global::AppProtos.Analytics.Type.DialogueOpen; break;
                            case 5: value = global::AppProtos.Analytics.Type.DialogueClose; break;
                            case 6: value = global::AppProtos.Analytics.Type.TravelToLocation; break;
                            case 7: value = global::AppProtos.Analytics.Type.QuestStart; break;
                            case 8: value = global::AppProtos.Analytics.Type.QuestComplete; break;
                            case 9: value = global::AppProtos.Analytics.Type.ProjectStart; break;
                            case 10: value = global::AppProtos.Analytics.Type.ProjectComplete; break;
                            case 11: value = global::AppProtos.Analytics.Type.TaskComplete; break;
                            case 12: value = global::AppProtos.Analytics.Type.ClosetEnter; break;
                            case 13: value = global::AppProtos.Analytics.Type.ClosetExit; break;
                            case 14: value = global::AppProtos.Analytics.Type.ChooseTheme; break;
                            case 15: value = global::AppProtos.Analytics.Type.PurchaseFurniture; break;
                            case 16: value = global::AppProtos.Analytics.Type.PurchaseInstrument; break;
                            case 17: value = global::AppProtos.Analytics.Type.PurchaseCustomization; break;
                            case 18: value = global::AppProtos.Analytics.Type.AddCostar; break;
                            case 19: value = global::AppProtos.Analytics.Type.ApplicationStart; break;
                            case 20: value = global::AppProtos.Analytics.Type.ApplicationLoad; break;
                            case 21: value = global::AppProtos.Analytics.Type.IntroVideoStart; break;
                            case 22: value = global::AppProtos.Analytics.Type.IntroVideoComplete; break;
                            case 23: value = global::AppProtos.Analytics.Type.AvatarCreationStart; break;
                            case 24: value = global::AppProtos.Analytics.Type.AvatarCreationComplete; break;
                            case 25: value = global::AppProtos.Analytics.Type.AvatarChangeSex; break;
                            case 26: value = global::AppProtos.Analytics.Type.AvatarCreationCustomize; break;
                            case 27: value = global::AppProtos.Analytics.Type.AvatarCreationRandomize; break;
                            case 28: value = global::AppProtos.Analytics.Type.SongSelectTheme; break;
                            case 29: value = global::AppProtos.Analytics.Type.SongSelectTitle; break;
                            case 30: value = global::AppProtos.Analytics.Type.TutorialComplete; break;
                            case 31: value = global::AppProtos.Analytics.Type.PlayerLevelUp; break;
                            case 32: value = global::AppProtos.Analytics.Type.PlayerRankUp; break;
                            case 33: value = global::AppProtos.Analytics.Type.FanCountChange; break;
                            case 34: value = global::AppProtos.Analytics.Type.AddFriend; break;
                            case 35: value = global::AppProtos.Analytics.Type.ConnectToSocial; break;
                            default: reader.ThrowEnumException(typeof(global::AppProtos.Analytics.Type), rawValue); break;
                        }
                    }
                    obj.name = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.Analytics)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Analytics(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.stepName = value;
                }
                break;
            case 4:
                if(obj == default(global::AppProtos.Analytics)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Analytics(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.stringVal1 = value;
                }
                break;
            case 5:
                if(obj == default(global::AppProtos.Analytics)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Analytics(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.stringVal2 = value;
                }
                break;
            case 6:
                if(obj == default(global::AppProtos.Analytics)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Analytics(), reader);
                obj.intVal1 = reader.ReadInt32();
                break;
            case 7:
                if(obj == default(global::AppProtos.Analytics)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Analytics(), reader);
                obj.intVal2 = reader.ReadInt32();
                break;
            case 8:
                if(obj == default(global::AppProtos.Analytics)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Analytics(), reader);
                obj.tutorialStep = reader.ReadBoolean();
                break;
            case 9:
                if(obj == default(global::AppProtos.Analytics)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Analytics(), reader);
                obj.analyticsId = reader.ReadInt32();
                break;
            case 10:
                if(obj == default(global::AppProtos.Analytics)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Analytics(), reader);
                obj.repeatable = reader.ReadBoolean();
                break;
            default:
                if(obj == default(global::AppProtos.Analytics)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Analytics(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.Analytics)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Analytics(), reader);
        return obj;
    }
    /// <summary>
    /// Writes AvatarPurchaseRequest field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteAvatarPurchaseRequest(global::AppProtos.AvatarPurchaseRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.AvatarPurchaseRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.AvatarPurchaseRequest), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        if(obj.items != null)
        {
            foreach(global::AppProtos.RefItem item in obj.items)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteRefItem(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            int value = obj.hairColor;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = obj.skinColor;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = obj.eyeColor;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = obj.lipColor;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = obj.eyeShadowColor;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads AvatarPurchaseRequest, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.AvatarPurchaseRequest ReadAvatarPurchaseRequest(global::AppProtos.AvatarPurchaseRequest obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.AvatarPurchaseRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AvatarPurchaseRequest(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.AvatarPurchaseRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AvatarPurchaseRequest(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.RefItem item = ReadRefItem(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    obj.items.Add(item);
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.AvatarPurchaseRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AvatarPurchaseRequest(), reader);
                obj.hairColor = reader.ReadInt32();
                break;
            case 4:
                if(obj == default(global::AppProtos.AvatarPurchaseRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AvatarPurchaseRequest(), reader);
                obj.skinColor = reader.ReadInt32();
                break;
            case 5:
                if(obj == default(global::AppProtos.AvatarPurchaseRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AvatarPurchaseRequest(), reader);
                obj.eyeColor = reader.ReadInt32();
                break;
            case 6:
                if(obj == default(global::AppProtos.AvatarPurchaseRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AvatarPurchaseRequest(), reader);
                obj.lipColor = reader.ReadInt32();
                break;
            case 7:
                if(obj == default(global::AppProtos.AvatarPurchaseRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AvatarPurchaseRequest(), reader);
                obj.eyeShadowColor = reader.ReadInt32();
                break;
            default:
                if(obj == default(global::AppProtos.AvatarPurchaseRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AvatarPurchaseRequest(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.AvatarPurchaseRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AvatarPurchaseRequest(), reader);
        return obj;
    }
    /// <summary>
    /// Writes AvatarPurchaseResponse field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteAvatarPurchaseResponse(global::AppProtos.AvatarPurchaseResponse obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.AvatarPurchaseResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.AvatarPurchaseResponse), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AppProtos.AvatarPurchaseResponse.Status value = obj.status;
            if(value != global::AppProtos.AvatarPurchaseResponse.Status.ProtoResponseMappingError)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                switch(value)
                {
                    case global::AppProtos.AvatarPurchaseResponse.Status.Success: ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
                    case global::AppProtos.AvatarPurchaseResponse.Status.ProtoResponseMappingError: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.AvatarPurchaseResponse.Status.BodyItemNotFound: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case global::AppProtos.AvatarPurchaseResponse.Status.InsufficientSoftCurrency: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                    case global::AppProtos.AvatarPurchaseResponse.Status.InsufficientHardCurrency: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                    case global::AppProtos.AvatarPurchaseResponse.Status.BodyItemNotReleased: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
                    case global::AppProtos.AvatarPurchaseResponse.Status.BodyItemNotForPurchase: ProtoBuf.ProtoWriter.WriteInt32(6, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        {
            long value = obj.softCurrencyBalance;
            if(value != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            }
        }
        {
            long value = obj.hardCurrencyBalance;
            if(value != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            }
        }
        if(obj.inventory != null)
        {
            foreach(global::AppProtos.InventoryCategory item in obj.inventory)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteInventoryCategory(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        if(obj.equippedBodyItems != null)
        {
            foreach(global::AppProtos.EquippedBodyItem item in obj.equippedBodyItems)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteEquippedBodyItem(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads AvatarPurchaseResponse, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.AvatarPurchaseResponse ReadAvatarPurchaseResponse(global::AppProtos.AvatarPurchaseResponse obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.AvatarPurchaseResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AvatarPurchaseResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.AvatarPurchaseResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AvatarPurchaseResponse(), reader);
                {
                    global::AppProtos.AvatarPurchaseResponse.Status value = default(global::AppProtos.AvatarPurchaseResponse.Status);
                    {
                        int rawValue = reader.ReadInt32();
                        switch(rawValue)
                        {
                            case 0: value = global::AppProtos.AvatarPurchaseResponse.Status.Success; break;
                            case 1: value = global::AppProtos.AvatarPurchaseResponse.Status.ProtoResponseMappingError; break;
                            case 2: value = global::AppProtos.AvatarPurchaseResponse.Status.BodyItemNotFound; break;
                            case 3: value = global::AppProtos.AvatarPurchaseResponse.Status.InsufficientSoftCurrency; break;
                            case 4: value = global::AppProtos.AvatarPurchaseResponse.Status.InsufficientHardCurrency; break;
                            case 5: value = global::AppProtos.AvatarPurchaseResponse.Status.BodyItemNotReleased; break;
                            case 6: value = global::AppProtos.AvatarPurchaseResponse.Status.BodyItemNotForPurchase; break;
                            default: reader.ThrowEnumException(typeof(global::AppProtos.AvatarPurchaseResponse.Status), rawValue); break;
                        }
                    }
                    obj.status = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.AvatarPurchaseResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AvatarPurchaseResponse(), reader);
                obj.softCurrencyBalance = reader.ReadInt64();
                break;
            case 4:
                if(obj == default(global::AppProtos.AvatarPurchaseResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AvatarPurchaseResponse(), reader);
                obj.hardCurrencyBalance = reader.ReadInt64();
                break;
            case 5:
                if(obj == default(global::AppProtos.AvatarPurchaseResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AvatarPurchaseResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.InventoryCategory item = ReadInventoryCategory(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    obj.inventory.Add(item);
                }
                break;
            case 6:
                if(obj == default(global::AppProtos.AvatarPurchaseResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AvatarPurchaseResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.EquippedBodyItem item = ReadEquippedBodyItem(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    obj.equippedBodyItems.Add(item);
                }
                break;
            default:
                if(obj == default(global::AppProtos.AvatarPurchaseResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AvatarPurchaseResponse(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.AvatarPurchaseResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AvatarPurchaseResponse(), reader);
        return obj;
    }
    /// <summary>
    /// Writes AvatarUpdateRequest field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteAvatarUpdateRequest(global::AppProtos.AvatarUpdateRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.AvatarUpdateRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.AvatarUpdateRequest), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        if(obj.items != null)
        {
            foreach(global::AppProtos.ItemStateUpdateData item in obj.items)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteItemStateUpdateData(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            int value = obj.hairColor;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = obj.skinColor;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = obj.eyeColor;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = obj.lipColor;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = obj.eyeShadowColor;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads AvatarUpdateRequest, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.AvatarUpdateRequest ReadAvatarUpdateRequest(global::AppProtos.AvatarUpdateRequest obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.AvatarUpdateRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AvatarUpdateRequest(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.AvatarUpdateRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AvatarUpdateRequest(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.ItemStateUpdateData item = ReadItemStateUpdateData(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    obj.items.Add(item);
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.AvatarUpdateRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AvatarUpdateRequest(), reader);
                obj.hairColor = reader.ReadInt32();
                break;
            case 4:
                if(obj == default(global::AppProtos.AvatarUpdateRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AvatarUpdateRequest(), reader);
                obj.skinColor = reader.ReadInt32();
                break;
            case 5:
                if(obj == default(global::AppProtos.AvatarUpdateRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AvatarUpdateRequest(), reader);
                obj.eyeColor = reader.ReadInt32();
                break;
            case 6:
                if(obj == default(global::AppProtos.AvatarUpdateRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AvatarUpdateRequest(), reader);
                obj.lipColor = reader.ReadInt32();
                break;
            case 7:
                if(obj == default(global::AppProtos.AvatarUpdateRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AvatarUpdateRequest(), reader);
                obj.eyeShadowColor = reader.ReadInt32();
                break;
            default:
                if(obj == default(global::AppProtos.AvatarUpdateRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AvatarUpdateRequest(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.AvatarUpdateRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AvatarUpdateRequest(), reader);
        return obj;
    }
    /// <summary>
    /// Writes AvatarUpdateResponse field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteAvatarUpdateResponse(global::AppProtos.AvatarUpdateResponse obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.AvatarUpdateResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.AvatarUpdateResponse), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AppProtos.AvatarUpdateResponse.Status value = obj.status;
            if(value != global::AppProtos.AvatarUpdateResponse.Status.ProtoResponseMappingError)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                switch(value)
                {
                    case global::AppProtos.AvatarUpdateResponse.Status.Success: ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
                    case global::AppProtos.AvatarUpdateResponse.Status.ProtoResponseMappingError: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.AvatarUpdateResponse.Status.BodyItemNotFoundInInventory: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case global::AppProtos.AvatarUpdateResponse.Status.InvalidBodyItemId: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        if(obj.equippedBodyItems != null)
        {
            foreach(global::AppProtos.EquippedBodyItem item in obj.equippedBodyItems)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteEquippedBodyItem(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads AvatarUpdateResponse, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.AvatarUpdateResponse ReadAvatarUpdateResponse(global::AppProtos.AvatarUpdateResponse obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.AvatarUpdateResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AvatarUpdateResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.AvatarUpdateResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AvatarUpdateResponse(), reader);
                {
                    global::AppProtos.AvatarUpdateResponse.Status value = default(global::AppProtos.AvatarUpdateResponse.Status);
                    {
                        int rawValue = reader.ReadInt32();
                        switch(rawValue)
                        {
                            case 0: value = global::AppProtos.AvatarUpdateResponse.Status.Success; break;
                            case 1: value = global::AppProtos.AvatarUpdateResponse.Status.ProtoResponseMappingError; break;
                            case 2: value = global::AppProtos.AvatarUpdateResponse.Status.BodyItemNotFoundInInventory; break;
                            case 3: value = global::AppProtos.AvatarUpdateResponse.Status.InvalidBodyItemId; break;
                            default: reader.ThrowEnumException(typeof(global::AppProtos.AvatarUpdateResponse.Status), rawValue); break;
                        }
                    }
                    obj.status = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.AvatarUpdateResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AvatarUpdateResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.EquippedBodyItem item = ReadEquippedBodyItem(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    obj.equippedBodyItems.Add(item);
                }
                break;
            default:
                if(obj == default(global::AppProtos.AvatarUpdateResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AvatarUpdateResponse(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.AvatarUpdateResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.AvatarUpdateResponse(), reader);
        return obj;
    }
    /// <summary>
    /// Writes BlockUserRequest field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteBlockUserRequest(global::AppProtos.BlockUserRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.BlockUserRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.BlockUserRequest), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            string value = obj.userId;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads BlockUserRequest, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.BlockUserRequest ReadBlockUserRequest(global::AppProtos.BlockUserRequest obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.BlockUserRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BlockUserRequest(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.BlockUserRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BlockUserRequest(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.userId = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.BlockUserRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BlockUserRequest(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.BlockUserRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BlockUserRequest(), reader);
        return obj;
    }
    /// <summary>
    /// Writes BlockUserResponse field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteBlockUserResponse(global::AppProtos.BlockUserResponse obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.BlockUserResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.BlockUserResponse), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AppProtos.BlockUserResponse.Status value = obj.status;
            if(value != global::AppProtos.BlockUserResponse.Status.Success)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                switch(value)
                {
                    case global::AppProtos.BlockUserResponse.Status.Success: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads BlockUserResponse, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.BlockUserResponse ReadBlockUserResponse(global::AppProtos.BlockUserResponse obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.BlockUserResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BlockUserResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.BlockUserResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BlockUserResponse(), reader);
                {
                    global::AppProtos.BlockUserResponse.Status value = default(global::AppProtos.BlockUserResponse.Status);
                    {
                        int rawValue = reader.ReadInt32();
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.BlockUserResponse.Status.Success; break;
                            default: reader.ThrowEnumException(typeof(global::AppProtos.BlockUserResponse.Status), rawValue); break;
                        }
                    }
                    obj.status = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.BlockUserResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BlockUserResponse(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.BlockUserResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BlockUserResponse(), reader);
        return obj;
    }
    /// <summary>
    /// Writes BuyOrderPackageRequest field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteBuyOrderPackageRequest(global::AppProtos.BuyOrderPackageRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.BuyOrderPackageRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.BuyOrderPackageRequest), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            uint value = obj.orderPackageId;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            global::AppProtos.BuyOrderPackageRequest.Biller value = obj.biller;
            if(value != global::AppProtos.BuyOrderPackageRequest.Biller.iTunes)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                switch(value)
                {
                    case global::AppProtos.BuyOrderPackageRequest.Biller.iTunes: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.BuyOrderPackageRequest.Biller.GooglePlay: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case global::AppProtos.BuyOrderPackageRequest.Biller.Facebook: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                    case global::AppProtos.BuyOrderPackageRequest.Biller.SponsorPayOfferWall: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                    case global::AppProtos.BuyOrderPackageRequest.Biller.SponsorPay: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
                    case global::AppProtos.BuyOrderPackageRequest.Biller.AdColony: ProtoBuf.ProtoWriter.WriteInt32(6, writer); break;
                    case global::AppProtos.BuyOrderPackageRequest.Biller.TapJoy: ProtoBuf.ProtoWriter.WriteInt32(7, writer); break;
                    case global::AppProtos.BuyOrderPackageRequest.Biller.TrialPayOfferWall: ProtoBuf.ProtoWriter.WriteInt32(8, writer); break;
                    case global::AppProtos.BuyOrderPackageRequest.Biller.Amazon: ProtoBuf.ProtoWriter.WriteInt32(9, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        {
            string value = obj.billerTransactionId;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = obj.billerUserId;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = obj.billerReceipt;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            ulong value = obj.date;
            if(value != 0UL)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt64(value, writer);
            }
        }
        {
            float value = obj.price;
            if(value != 0f)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Fixed32, writer);
                ProtoBuf.ProtoWriter.WriteSingle(value, writer);
            }
        }
        {
            string value = obj.localCurrency;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = obj.localPrice;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads BuyOrderPackageRequest, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.BuyOrderPackageRequest ReadBuyOrderPackageRequest(global::AppProtos.BuyOrderPackageRequest obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.BuyOrderPackageRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BuyOrderPackageRequest(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.BuyOrderPackageRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BuyOrderPackageRequest(), reader);
                obj.orderPackageId = reader.ReadUInt32();
                break;
            case 3:
                if(obj == default(global::AppProtos.BuyOrderPackageRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BuyOrderPackageRequest(), reader);
                {
                    global::AppProtos.BuyOrderPackageRequest.Biller value = default(global::AppProtos.BuyOrderPackageRequest.Biller);
                    {
                        int rawValue = reader.ReadInt32();
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.BuyOrderPackageRequest.Biller.iTunes; break;
                            case 2: value = global::AppProtos.BuyOrderPackageRequest.Biller.GooglePlay; break;
                            case 3: value = global::AppProtos.BuyOrderPackageRequest.Biller.Facebook; break;
                            case 4: value = global::AppProtos.BuyOrderPackageRequest.Biller.SponsorPayOfferWall; break;
                            case 5: value = global::AppProtos.BuyOrderPackageRequest.Biller.SponsorPay; break;
                            case 6: value = global::AppProtos.BuyOrderPackageRequest.Biller.AdColony; break;
                            case 7: value = global::AppProtos.BuyOrderPackageRequest.Biller.TapJoy; break;
                            case 8: value = global::AppProtos.BuyOrderPackageRequest.Biller.TrialPayOfferWall; break;
                            case 9: value = global::AppProtos.BuyOrderPackageRequest.Biller.Amazon; break;
                            default: reader.ThrowEnumException(typeof(global::AppProtos.BuyOrderPackageRequest.Biller), rawValue); break;
                        }
                    }
                    obj.biller = value;
                }
                break;
            case 4:
                if(obj == default(global::AppProtos.BuyOrderPackageRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BuyOrderPackageRequest(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.billerTransactionId = value;
                }
                break;
            case 5:
                if(obj == default(global::AppProtos.BuyOrderPackageRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BuyOrderPackageRequest(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.billerUserId = value;
                }
                break;
            case 6:
                if(obj == default(global::AppProtos.BuyOrderPackageRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BuyOrderPackageRequest(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.billerReceipt = value;
                }
                break;
            case 7:
                if(obj == default(global::AppProtos.BuyOrderPackageRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BuyOrderPackageRequest(), reader);
                obj.date = reader.ReadUInt64();
                break;
            case 8:
                if(obj == default(global::AppProtos.BuyOrderPackageRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BuyOrderPackageRequest(), reader);
                obj.price = reader.ReadSingle();
                break;
            case 9:
                if(obj == default(global::AppProtos.BuyOrderPackageRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BuyOrderPackageRequest(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.localCurrency = value;
                }
                break;
            case 10:
                if(obj == default(global::AppProtos.BuyOrderPackageRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BuyOrderPackageRequest(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.localPrice = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.BuyOrderPackageRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BuyOrderPackageRequest(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.BuyOrderPackageRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BuyOrderPackageRequest(), reader);
        return obj;
    }
    /// <summary>
    /// Writes BuyOrderPackageResponse field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteBuyOrderPackageResponse(global::AppProtos.BuyOrderPackageResponse obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.BuyOrderPackageResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.BuyOrderPackageResponse), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AppProtos.BuyOrderPackageResponse.Status value = obj.status;
            if(value != global::AppProtos.BuyOrderPackageResponse.Status.UnhandledError)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                switch(value)
                {
                    case global::AppProtos.BuyOrderPackageResponse.Status.UnhandledError: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.BuyOrderPackageResponse.Status.Success: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case global::AppProtos.BuyOrderPackageResponse.Status.TryAgainLater: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                    case global::AppProtos.BuyOrderPackageResponse.Status.ValidationError: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                    case global::AppProtos.BuyOrderPackageResponse.Status.PackageNotFound: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
                    case global::AppProtos.BuyOrderPackageResponse.Status.InsufficientHardCurrency: ProtoBuf.ProtoWriter.WriteInt32(6, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        {
            ulong value = obj.hardCurrencyBalance;
            if(value != 0UL)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt64(value, writer);
            }
        }
        {
            ulong value = obj.softCurrencyBalance;
            if(value != 0UL)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt64(value, writer);
            }
        }
        {
            float value = obj.energyBalance;
            if(value != 0f)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, writer);
                ProtoBuf.ProtoWriter.WriteSingle(value, writer);
            }
        }
        {
            int value = obj.purchaseScore;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            global::AppProtos.PurchaseScoreTierEnum value = obj.purchaseScoreTier;
            if(value != global::AppProtos.PurchaseScoreTierEnum.tier0monetizer)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                switch(value)
                {
                    case global::AppProtos.PurchaseScoreTierEnum.tier0monetizer: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.PurchaseScoreTierEnum.tier1monetizer: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case global::AppProtos.PurchaseScoreTierEnum.tier2monetizer: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                    case global::AppProtos.PurchaseScoreTierEnum.tier3monetizer: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                    case global::AppProtos.PurchaseScoreTierEnum.tier4monetizer: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads BuyOrderPackageResponse, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.BuyOrderPackageResponse ReadBuyOrderPackageResponse(global::AppProtos.BuyOrderPackageResponse obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.BuyOrderPackageResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BuyOrderPackageResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.BuyOrderPackageResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BuyOrderPackageResponse(), reader);
                {
                    global::AppProtos.BuyOrderPackageResponse.Status value = default(global::AppProtos.BuyOrderPackageResponse.Status);
                    {
                        int rawValue = reader.ReadInt32();
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.BuyOrderPackageResponse.Status.UnhandledError; break;
                            case 2: value = global::AppProtos.BuyOrderPackageResponse.Status.Success; break;
                            case 3: value = global::AppProtos.BuyOrderPackageResponse.Status.TryAgainLater; break;
                            case 4: value = global::AppProtos.BuyOrderPackageResponse.Status.ValidationError; break;
                            case 5: value = global::AppProtos.BuyOrderPackageResponse.Status.PackageNotFound; break;
                            case 6: value = global::AppProtos.BuyOrderPackageResponse.Status.InsufficientHardCurrency; break;
                            default: reader.ThrowEnumException(typeof(global::AppProtos.BuyOrderPackageResponse.Status), rawValue); break;
                        }
                    }
                    obj.status = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.BuyOrderPackageResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BuyOrderPackageResponse(), reader);
                obj.hardCurrencyBalance = reader.ReadUInt64();
                break;
            case 4:
                if(obj == default(global::AppProtos.BuyOrderPackageResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BuyOrderPackageResponse(), reader);
                obj.softCurrencyBalance = reader.ReadUInt64();
                break;
            case 5:
                if(obj == default(global::AppProtos.BuyOrderPackageResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BuyOrderPackageResponse(), reader);
                obj.energyBalance = reader.ReadSingle();
                break;
            case 6:
                if(obj == default(global::AppProtos.BuyOrderPackageResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BuyOrderPackageResponse(), reader);
                obj.purchaseScore = reader.ReadInt32();
                break;
            case 7:
                if(obj == default(global::AppProtos.BuyOrderPackageResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BuyOrderPackageResponse(), reader);
                {
                    global::AppProtos.PurchaseScoreTierEnum value = default(global::AppProtos.PurchaseScoreTierEnum);
                    {
                        int rawValue = reader.ReadInt32();
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.PurchaseScoreTierEnum.tier0monetizer; break;
                            case 2: value = global::AppProtos.PurchaseScoreTierEnum.tier1monetizer; break;
                            case 3: value = global::AppProtos.PurchaseScoreTierEnum.tier2monetizer; break;
                            case 4: value = global::AppProtos.PurchaseScoreTierEnum.tier3monetizer; break;
                            case 5: value = global::AppProtos.PurchaseScoreTierEnum.tier4monetizer; break;
                            default: reader.ThrowEnumException(typeof(global::AppProtos.PurchaseScoreTierEnum), rawValue); break;
                        }
                    }
                    obj.purchaseScoreTier = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.BuyOrderPackageResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BuyOrderPackageResponse(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.BuyOrderPackageResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.BuyOrderPackageResponse(), reader);
        return obj;
    }
    /// <summary>
    /// Writes ChooseDialogueNodeUserResponseRequest field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteChooseDialogueNodeUserResponseRequest(global::AppProtos.ChooseDialogueNodeUserResponseRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.ChooseDialogueNodeUserResponseRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.ChooseDialogueNodeUserResponseRequest), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            int value = obj.dialogueNodeId;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = obj.responseIndex;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            string value = obj.songId;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            bool value = obj.cancelDialogue;
            if(value != false)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads ChooseDialogueNodeUserResponseRequest, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.ChooseDialogueNodeUserResponseRequest ReadChooseDialogueNodeUserResponseRequest(global::AppProtos.ChooseDialogueNodeUserResponseRequest obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.ChooseDialogueNodeUserResponseRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ChooseDialogueNodeUserResponseRequest(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.ChooseDialogueNodeUserResponseRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ChooseDialogueNodeUserResponseRequest(), reader);
                obj.dialogueNodeId = reader.ReadInt32();
                break;
            case 3:
                if(obj == default(global::AppProtos.ChooseDialogueNodeUserResponseRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ChooseDialogueNodeUserResponseRequest(), reader);
                obj.responseIndex = reader.ReadInt32();
                break;
            case 4:
                if(obj == default(global::AppProtos.ChooseDialogueNodeUserResponseRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ChooseDialogueNodeUserResponseRequest(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.songId = value;
                }
                break;
            case 5:
                if(obj == default(global::AppProtos.ChooseDialogueNodeUserResponseRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ChooseDialogueNodeUserResponseRequest(), reader);
                obj.cancelDialogue = reader.ReadBoolean();
                break;
            default:
                if(obj == default(global::AppProtos.ChooseDialogueNodeUserResponseRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ChooseDialogueNodeUserResponseRequest(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.ChooseDialogueNodeUserResponseRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ChooseDialogueNodeUserResponseRequest(), reader);
        return obj;
    }
    /// <summary>
    /// Writes ChooseDialogueNodeUserResponseResponse field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteChooseDialogueNodeUserResponseResponse(global::AppProtos.ChooseDialogueNodeUserResponseResponse obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.ChooseDialogueNodeUserResponseResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.ChooseDialogueNodeUserResponseResponse), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AppProtos.ChooseDialogueNodeUserResponseResponse.Status value = obj.status;
            if(value != global::AppProtos.ChooseDialogueNodeUserResponseResponse.Status.ProtoResponseMappingError)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                switch(value)
                {
                    case global::AppProtos.ChooseDialogueNodeUserResponseResponse.Status.ProtoResponseMappingError: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.ChooseDialogueNodeUserResponseResponse.Status.RequirementsNotMet: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case global::AppProtos.ChooseDialogueNodeUserResponseResponse.Status.QuestNotAvailable: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                    case global::AppProtos.ChooseDialogueNodeUserResponseResponse.Status.ProjectNotFound: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                    case global::AppProtos.ChooseDialogueNodeUserResponseResponse.Status.InsufficientSoftCurrency: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
                    case global::AppProtos.ChooseDialogueNodeUserResponseResponse.Status.InsufficientHardCurrency: ProtoBuf.ProtoWriter.WriteInt32(6, writer); break;
                    case global::AppProtos.ChooseDialogueNodeUserResponseResponse.Status.InsufficientEnergy: ProtoBuf.ProtoWriter.WriteInt32(7, writer); break;
                    case global::AppProtos.ChooseDialogueNodeUserResponseResponse.Status.ExistingProjectNotComplete: ProtoBuf.ProtoWriter.WriteInt32(8, writer); break;
                    case global::AppProtos.ChooseDialogueNodeUserResponseResponse.Status.Success: ProtoBuf.ProtoWriter.WriteInt32(9, writer); break;
                    case global::AppProtos.ChooseDialogueNodeUserResponseResponse.Status.InvalidResponseIndex: ProtoBuf.ProtoWriter.WriteInt32(10, writer); break;
                    case global::AppProtos.ChooseDialogueNodeUserResponseResponse.Status.InvalidDialogueNodeId: ProtoBuf.ProtoWriter.WriteInt32(11, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        if(obj.awards != null)
        {
            foreach(global::AppProtos.ItemAwarded item in obj.awards)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteItemAwarded(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        if(obj.levelUpRewards != null)
        {
            foreach(global::AppProtos.LevelAward item in obj.levelUpRewards)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteLevelAward(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        if(obj.npcContacts != null)
        {
            foreach(global::AppProtos.UserPublicData item in obj.npcContacts)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteUserPublicData(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AppProtos.FameLeaderboardPosition value = obj.leaderboardPosition;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WriteFameLeaderboardPosition(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AppProtos.LeagueAward value = obj.leagueAward;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WriteLeagueAward(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads ChooseDialogueNodeUserResponseResponse, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.ChooseDialogueNodeUserResponseResponse ReadChooseDialogueNodeUserResponseResponse(global::AppProtos.ChooseDialogueNodeUserResponseResponse obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.ChooseDialogueNodeUserResponseResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ChooseDialogueNodeUserResponseResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.ChooseDialogueNodeUserResponseResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ChooseDialogueNodeUserResponseResponse(), reader);
                {
                    global::AppProtos.ChooseDialogueNodeUserResponseResponse.Status value = default(global::AppProtos.ChooseDialogueNodeUserResponseResponse.Status);
                    {
                        int rawValue = reader.ReadInt32();
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.ChooseDialogueNodeUserResponseResponse.Status.ProtoResponseMappingError; break;
                            case 2: value = global::AppProtos.ChooseDialogueNodeUserResponseResponse.Status.RequirementsNotMet; break;
                            case 3: value = global::AppProtos.ChooseDialogueNodeUserResponseResponse.Status.QuestNotAvailable; break;
                            case 4: value = global::AppProtos.ChooseDialogueNodeUserResponseResponse.Status.ProjectNotFound; break;
                            case 5: value = global::AppProtos.ChooseDialogueNodeUserResponseResponse.Status.InsufficientSoftCurrency; break;
                            case 6: value = global::AppProtos.ChooseDialogueNodeUserResponseResponse.Status.InsufficientHardCurrency; break;
                            case 7: value = global::AppProtos.ChooseDialogueNodeUserResponseResponse.Status.InsufficientEnergy; break;
                            case 8: value = global::AppProtos.ChooseDialogueNodeUserResponseResponse.Status.ExistingProjectNotComplete; break;
                            case 9: value = global::AppProtos.ChooseDialogueNodeUserResponseResponse.Status.Success; break;
                            case 10: value = global::AppProtos.ChooseDialogueNodeUserResponseResponse.Status.InvalidResponseIndex; break;
                            case 11: value = global::AppProtos.ChooseDialogueNodeUserResponseResponse.Status.InvalidDialogueNodeId; break;
                            default: reader.ThrowEnumException(typeof(global::AppProtos.ChooseDialogueNodeUserResponseResponse.Status), rawValue); break;
                        }
                    }
                    obj.status = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.ChooseDialogueNodeUserResponseResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ChooseDialogueNodeUserResponseResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.ItemAwarded item = ReadItemAwarded(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    obj.awards.Add(item);
                }
                break;
            case 4:
                if(obj == default(global::AppProtos.ChooseDialogueNodeUserResponseResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ChooseDialogueNodeUserResponseResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.LevelAward item = ReadLevelAward(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    obj.levelUpRewards.Add(item);
                }
                break;
            case 5:
                if(obj == default(global::AppProtos.ChooseDialogueNodeUserResponseResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ChooseDialogueNodeUserResponseResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.UserPublicData item = ReadUserPublicData(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    obj.npcContacts.Add(item);
                }
                break;
            case 6:
                if(obj == default(global::AppProtos.ChooseDialogueNodeUserResponseResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ChooseDialogueNodeUserResponseResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.FameLeaderboardPosition value = ReadFameLeaderboardPosition(obj.leaderboardPosition, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.leaderboardPosition = value;
                }
                break;
            case 7:
                if(obj == default(global::AppProtos.ChooseDialogueNodeUserResponseResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ChooseDialogueNodeUserResponseResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.LeagueAward value = ReadLeagueAward(obj.leagueAward, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.leagueAward = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.ChooseDialogueNodeUserResponseResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ChooseDialogueNodeUserResponseResponse(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.ChooseDialogueNodeUserResponseResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ChooseDialogueNodeUserResponseResponse(), reader);
        return obj;
    }
    /// <summary>
    /// Writes DeviceInfo field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteDeviceInfo(global::AppProtos.DeviceInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.DeviceInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.DeviceInfo), ((object)obj).GetType());
        {
            string value = obj.model;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            bool value = obj.lowMem;
            if(value != false)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
            }
        }
        {
            bool value = obj.lowCpu;
            if(value != false)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads DeviceInfo, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.DeviceInfo ReadDeviceInfo(global::AppProtos.DeviceInfo obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.DeviceInfo)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DeviceInfo(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.model = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.DeviceInfo)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DeviceInfo(), reader);
                obj.lowMem = reader.ReadBoolean();
                break;
            case 3:
                if(obj == default(global::AppProtos.DeviceInfo)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DeviceInfo(), reader);
                obj.lowCpu = reader.ReadBoolean();
                break;
            default:
                if(obj == default(global::AppProtos.DeviceInfo)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DeviceInfo(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.DeviceInfo)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.DeviceInfo(), reader);
        return obj;
    }
    /// <summary>
    /// Writes Error field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteError(global::AppProtos.Error obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.Error)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.Error), ((object)obj).GetType());
        {
            global::AppProtos.Error.ErrorMessage value = obj.message;
            if(value != global::AppProtos.Error.ErrorMessage.UnhandledException)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                switch(value)
                {
                    case global::AppProtos.Error.ErrorMessage.UnhandledException: ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
                    case global::AppProtos.Error.ErrorMessage.UnderMaintenance: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.Error.ErrorMessage.BadAuthentication: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case global::AppProtos.Error.ErrorMessage.WrongSyncSeq: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                    case global::AppProtos.Error.ErrorMessage.UserNotFound: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                    case global::AppProtos.Error.ErrorMessage.MalformedPayload: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
                    case global::AppProtos.Error.ErrorMessage.UnsupportedGameVersion: ProtoBuf.ProtoWriter.WriteInt32(6, writer); break;
                    case global::AppProtos.Error.ErrorMessage.UnsupportedLocale: ProtoBuf.ProtoWriter.WriteInt32(7, writer); break;
                    case global::AppProtos.Error.ErrorMessage.UnsupportedLocaleVersion: ProtoBuf.ProtoWriter.WriteInt32(8, writer); break;
                    case global::AppProtos.Error.ErrorMessage.OutdatedProtobuf: ProtoBuf.ProtoWriter.WriteInt32(9, writer); break;
                    case global::AppProtos.Error.ErrorMessage.UnsupportedUnityVersion: ProtoBuf.ProtoWriter.WriteInt32(10, writer); break;
                    case global::AppProtos.Error.ErrorMessage.InvalidPurchase: ProtoBuf.ProtoWriter.WriteInt32(11, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        {
            string value = obj.cause;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads Error, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.Error ReadError(global::AppProtos.Error obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.Error)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Error(), reader);
                {
                    global::AppProtos.Error.ErrorMessage value = default(global::AppProtos.Error.ErrorMessage);
                    {
                        int rawValue = reader.ReadInt32();
                        switch(rawValue)
                        {
                            case 0: value = global::AppProtos.Error.ErrorMessage.UnhandledException; break;
                            case 1: value = global::AppProtos.Error.ErrorMessage.UnderMaintenance; break;
                            case 2: value = global::AppProtos.Error.ErrorMessage.BadAuthentication; break;
                            case 3: value = global::AppProtos.Error.ErrorMessage.WrongSyncSeq; break;
                            case 4: value = global::AppProtos.Error.ErrorMessage.UserNotFound; break;
                            case 5: value = global::AppProtos.Error.ErrorMessage.MalformedPayload; break;
                            case 6: value = global::AppProtos.Error.ErrorMessage.UnsupportedGameVersion; break;
                            case 7: value = global::AppProtos.Error.ErrorMessage.UnsupportedLocale; break;
                            case 8: value = global::AppProtos.Error.ErrorMessage.UnsupportedLocaleVersion; break;
                            case 9: value = global::AppProtos.Error.ErrorMessage.OutdatedProtobuf; break;
                            case 10: value = global::AppProtos.Error.ErrorMessage.UnsupportedUnityVersion; break;
                            case 11: value = global::AppProtos.Error.ErrorMessage.InvalidPurchase; break;
                            default: reader.ThrowEnumException(typeof(global::AppProtos.Error.ErrorMessage), rawValue); break;
                        }
                    }
                    obj.message = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.Error)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Error(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.cause = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.Error)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Error(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.Error)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Error(), reader);
        return obj;
    }
    /// <summary>
    /// Writes FilteredWord field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteFilteredWord(global::AppProtos.FilteredWord obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.FilteredWord)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.FilteredWord), ((object)obj).GetType());
        {
            string value = obj.regexWord;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            bool value = obj.wholeWord;
            if(value != false)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
            }
        }
        {
            global::AppProtos.FilteredWord.Type value = obj.type;
            if(value != global::AppProtos.FilteredWord.Type.BadWord)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                switch(value)
                {
                    case global::AppProtos.FilteredWord.Type.BadWord: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.FilteredWord.Type.Reserved: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads FilteredWord, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.FilteredWord ReadFilteredWord(global::AppProtos.FilteredWord obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.FilteredWord)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FilteredWord(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.regexWord = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.FilteredWord)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FilteredWord(), reader);
                obj.wholeWord = reader.ReadBoolean();
                break;
            case 3:
                if(obj == default(global::AppProtos.FilteredWord)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FilteredWord(), reader);
                {
                    global::AppProtos.FilteredWord.Type value = default(global::AppProtos.FilteredWord.Type);
                    {
                        int rawValue = reader.ReadInt32();
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.FilteredWord.Type.BadWord; break;
                            case 2: value = global::AppProtos.FilteredWord.Type.Reserved; break;
                            default: reader.ThrowEnumException(typeof(global::AppProtos.FilteredWord.Type), rawValue); break;
                        }
                    }
                    obj.type = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.FilteredWord)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FilteredWord(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.FilteredWord)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FilteredWord(), reader);
        return obj;
    }
    /// <summary>
    /// Writes FurniturePurchaseRequest field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteFurniturePurchaseRequest(global::AppProtos.FurniturePurchaseRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.FurniturePurchaseRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.FurniturePurchaseRequest), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            int value = obj.placeableButtonId;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        if(obj.furnitureItems != null)
        {
            foreach(global::AppProtos.RefItem item in obj.furnitureItems)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteRefItem(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        if(obj.furniturePurchaseContext != null)
        {
            foreach(string item in obj.furniturePurchaseContext)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(item, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads FurniturePurchaseRequest, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.FurniturePurchaseRequest ReadFurniturePurchaseRequest(global::AppProtos.FurniturePurchaseRequest obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.FurniturePurchaseRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FurniturePurchaseRequest(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.FurniturePurchaseRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FurniturePurchaseRequest(), reader);
                obj.placeableButtonId = reader.ReadInt32();
                break;
            case 3:
                if(obj == default(global::AppProtos.FurniturePurchaseRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FurniturePurchaseRequest(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.RefItem item = ReadRefItem(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    obj.furnitureItems.Add(item);
                }
                break;
            case 4:
                if(obj == default(global::AppProtos.FurniturePurchaseRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FurniturePurchaseRequest(), reader);
                obj.furniturePurchaseContext.Add(reader.ReadString());
                break;
            default:
                if(obj == default(global::AppProtos.FurniturePurchaseRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FurniturePurchaseRequest(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.FurniturePurchaseRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.FurniturePurchaseRequest(), reader);
        return obj;
    }
    /// <summary>
    /// Writes FurniturePurchaseResponse field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteFurniturePurchaseResponse(global::AppProtos.FurniturePurchaseResponse obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.FurniturePurchaseResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.FurniturePurchaseResponse), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AppProtos.FurniturePurchaseResponse.Status value = obj.status;
            if(value != global::AppProtos.FurniturePurchaseResponse.Status.ProtoResponseMappingError)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                switch(value)
                {
                    case global::AppProtos.FurniturePurchaseResponse.Status.Success: ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
                    case global::AppProtos.FurniturePurchaseResponse.Status.ProtoResponseMappingError: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.FurniturePurchaseResponse.Status.ItemNotFound: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case global::AppProtos.FurniturePurchaseResponse.Status.UnsupportedItemCategory: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                    case global::AppProtos.FurniturePurchaseResponse.Status.InsufficientSoftCurrency: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                    case global::AppProtos.FurniturePurchaseResponse.Status.InsufficientHardCurrency: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        {
            long value = obj.softCurrencyBalance;
            if(value != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            }
        }
        {
            long value = obj.hardCurrencyBalance;
            if(value != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            }
        }
        if(obj.locationInventory != null)
        {
            foreach(global::AppProtos.SinglePlaceableItemSet item in obj.locationInventory)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteSinglePlaceableItemSet(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        if(obj.instruments != null)
        {
            foreach(global::AppProtos.SinglePlaceableItemSet item in obj.instruments)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteSinglePlaceableItemSet(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Writes NewsOutletMessage field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteNewsOutletMessage(global::AppProtos.NewsOutletMessage obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.NewsOutletMessage)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.NewsOutletMessage), ((object)obj).GetType());
        {
            string value = obj.message;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            global::AppProtos.NewsOutletMessage.Type value = obj.type;
            if(value != global::AppProtos.NewsOutletMessage.Type.None)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                switch(value)
                {
                    case global::AppProtos.NewsOutletMessage.Type.None: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.NewsOutletMessage.Type.ProjectFinish: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case global::AppProtos.NewsOutletMessage.Type.ProjectGood: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                    case global::AppProtos.NewsOutletMessage.Type.ProjectBad: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                    case global::AppProtos.NewsOutletMessage.Type.FameDecay: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        {
            global::AppProtos.Project.Type value = obj.projectType;
            if(value != global::AppProtos.Project.Type.none)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                switch(value)
                {
                    case global::AppProtos.Project.Type.professional: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.Project.Type.songrecord: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case global::AppProtos.Project.Type.concert: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                    case global::AppProtos.Project.Type.musicvideo: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                    case global::AppProtos.Project.Type.none: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads NewsOutletMessage, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.NewsOutletMessage ReadNewsOutletMessage(global::AppProtos.NewsOutletMessage obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.NewsOutletMessage)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.NewsOutletMessage(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.message = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.NewsOutletMessage)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.NewsOutletMessage(), reader);
                {
                    global::AppProtos.NewsOutletMessage.Type value = default(global::AppProtos.NewsOutletMessage.Type);
                    {
                        int rawValue = reader.ReadInt32();
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.NewsOutletMessage.Type.None; break;
                            case 2: value = global::AppProtos.NewsOutletMessage.Type.ProjectFinish; break;
                            case 3: value = global::AppProtos.NewsOutletMessage.Type.ProjectGood; break;
                            case 4: value = global::AppProtos.NewsOutletMessage.Type.ProjectBad; break;
                            case 5: value = global::AppProtos.NewsOutletMessage.Type.FameDecay; break;
                            default: reader.ThrowEnumException(typeof(global::AppProtos.NewsOutletMessage.Type), rawValue); break;
                        }
                    }
                    obj.type = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.NewsOutletMessage)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.NewsOutletMessage(), reader);
                {
                    global::AppProtos.Project.Type value = default(global::AppProtos.Project.Type);
                    {
                        int rawValue = reader.ReadInt32();
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.Project.Type.professional; break;
                            case 2: value = global::AppProtos.Project.Type.songrecord; break;
                            case 3: value = global::AppProtos.Project.Type.concert; break;
                            case 4: value = global::AppProtos.Project.Type.musicvideo; break;
                            case 5: value = global::AppProtos.Project.Type.none; break;
                            default: reader.ThrowEnumException(typeof(global::AppProtos.Project.Type), rawValue); break;
                        }
                    }
                    obj.projectType = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.NewsOutletMessage)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.NewsOutletMessage(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.NewsOutletMessage)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.NewsOutletMessage(), reader);
        return obj;
    }
    /// <summary>
    /// Reads Newsfeed, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.Newsfeed ReadNewsfeed(global::AppProtos.Newsfeed obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.Newsfeed)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Newsfeed(), reader);
                obj.id = reader.ReadInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.Newsfeed)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Newsfeed(), reader);
                {
                    global::AppProtos.Project.Type value = default(global::AppProtos.Project.Type);
                    {
                        int rawValue = reader.ReadInt32();
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.Project.Type.professional; break;
                            case 2: value = global::AppProtos.Project.Type.songrecord; break;
                            case 3: value = global::AppProtos.Project.Type.concert; break;
                            case 4: value = global::AppProtos.Project.Type.musicvideo; break;
                            case 5: value = global::AppProtos.Project.Type.none; break;
                            default: reader.ThrowEnumException(typeof(global::AppProtos.Project.Type), rawValue); break;
                        }
                    }
                    obj.projectType = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.Newsfeed)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Newsfeed(), reader);
                obj.newsOutletId = reader.ReadInt32();
                break;
            case 4:
                if(obj == default(global::AppProtos.Newsfeed)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Newsfeed(), reader);
                obj.messageIdGood = reader.ReadInt32();
                break;
            case 5:
                if(obj == default(global::AppProtos.Newsfeed)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Newsfeed(), reader);
                obj.messageIdBad = reader.ReadInt32();
                break;
            case 6:
                if(obj == default(global::AppProtos.Newsfeed)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Newsfeed(), reader);
                obj.projectId = reader.ReadInt32();
                break;
            default:
                if(obj == default(global::AppProtos.Newsfeed)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Newsfeed(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.Newsfeed)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.Newsfeed(), reader);
        return obj;
    }
    /// <summary>
    /// Writes NewsfeedClaimRequest field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteNewsfeedClaimRequest(global::AppProtos.NewsfeedClaimRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.NewsfeedClaimRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.NewsfeedClaimRequest), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            int value = obj.projectId;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads NewsfeedClaimRequest, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.NewsfeedClaimRequest ReadNewsfeedClaimRequest(global::AppProtos.NewsfeedClaimRequest obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.NewsfeedClaimRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.NewsfeedClaimRequest(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.NewsfeedClaimRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.NewsfeedClaimRequest(), reader);
                obj.projectId = reader.ReadInt32();
                break;
            default:
                if(obj == default(global::AppProtos.NewsfeedClaimRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.NewsfeedClaimRequest(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.NewsfeedClaimRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.NewsfeedClaimRequest(), reader);
        return obj;
    }
    /// <summary>
    /// Writes NewsfeedClaimResponse field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteNewsfeedClaimResponse(global::AppProtos.NewsfeedClaimResponse obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.NewsfeedClaimResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.NewsfeedClaimResponse), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AppProtos.NewsfeedClaimResponse.Status value = obj.status;
            if(value != global::AppProtos.NewsfeedClaimResponse.Status.ProtoResponseMappingError)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                switch(value)
                {
                    case global::AppProtos.NewsfeedClaimResponse.Status.SuccessClaimFame: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.NewsfeedClaimResponse.Status.SuccessTimeLeft: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case global::AppProtos.NewsfeedClaimResponse.Status.ProtoResponseMappingError: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                    case global::AppProtos.NewsfeedClaimResponse.Status.NothingToClaim: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                    case global::AppProtos.NewsfeedClaimResponse.Status.InvalidProjectId: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
                    case global::AppProtos.NewsfeedClaimResponse.Status.AlreadyClaimed: ProtoBuf.ProtoWriter.WriteInt32(6, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        {
            global::AppProtos.FameLeaderboardPosition value = obj.leaderboardPosition;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WriteFameLeaderboardPosition(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            long value = obj.timeLeftInSeconds;
            if(value != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            }
        }
        if(obj.newsfeedData != null)
        {
            foreach(global::AppProtos.UserNewsfeedData item in obj.newsfeedData)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteUserNewsfeedData(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AppProtos.LeagueAward value = obj.leagueAward;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WriteLeagueAward(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads NewsfeedClaimResponse, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.NewsfeedClaimResponse ReadNewsfeedClaimResponse(global::AppProtos.NewsfeedClaimResponse obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.NewsfeedClaimResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.NewsfeedClaimResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.NewsfeedClaimResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.NewsfeedClaimResponse(), reader);
                {
                    global::AppProtos.NewsfeedClaimResponse.Status value = default(global::AppProtos.NewsfeedClaimResponse.Status);
                    {
                        int rawValue = reader.ReadInt32();
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.NewsfeedClaimResponse.Status.SuccessClaimFame; break;
                            case 2: value = global::AppProtos.NewsfeedClaimResponse.Status.SuccessTimeLeft; break;
                            case 3: value = global::AppProtos.NewsfeedClaimResponse.Status.ProtoResponseMappingError; break;
                            case 4: value = global::AppProtos.NewsfeedClaimResponse.Status.NothingToClaim; break;
                            case 5: value = global::AppProtos.NewsfeedClaimResponse.Status.InvalidProjectId; break;
                            case 6: value = global::AppProtos.NewsfeedClaimResponse.Status.AlreadyClaimed; break;
                            default: reader.ThrowEnumException(typeof(global::AppProtos.NewsfeedClaimResponse.Status), rawValue); break;
                        }
                    }
                    obj.status = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.NewsfeedClaimResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.NewsfeedClaimResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.FameLeaderboardPosition value = ReadFameLeaderboardPosition(obj.leaderboardPosition, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.leaderboardPosition = value;
                }
                break;
            case 4:
                if(obj == default(global::AppProtos.NewsfeedClaimResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.NewsfeedClaimResponse(), reader);
                obj.timeLeftInSeconds = reader.ReadInt64();
                break;
            case 5:
                if(obj == default(global::AppProtos.NewsfeedClaimResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.NewsfeedClaimResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.UserNewsfeedData item = ReadUserNewsfeedData(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    obj.newsfeedData.Add(item);
                }
                break;
            case 6:
                if(obj == default(global::AppProtos.NewsfeedClaimResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.NewsfeedClaimResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.LeagueAward value = ReadLeagueAward(obj.leagueAward, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.leagueAward = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.NewsfeedClaimResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.NewsfeedClaimResponse(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.NewsfeedClaimResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.NewsfeedClaimResponse(), reader);
        return obj;
    }
    /// <summary>
    /// Writes OwnableProperty field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteOwnableProperty(global::AppProtos.OwnableProperty obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.OwnableProperty)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.OwnableProperty), ((object)obj).GetType());
        {
            uint value = obj.id;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        if(obj.locations != null)
        {
            foreach(global::AppProtos.Location item in obj.locations)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteLocation(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            string value = obj.varKeyName;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = obj.imageUrl;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            uint value = obj.version;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            global::AppProtos.Cost value = obj.cost;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WriteCost(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads OwnableProperty, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.OwnableProperty ReadOwnableProperty(global::AppProtos.OwnableProperty obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.OwnableProperty)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.OwnableProperty(), reader);
                obj.id = reader.ReadUInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.OwnableProperty)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.OwnableProperty(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.Location item = ReadLocation(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    obj.locations.Add(item);
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.OwnableProperty)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.OwnableProperty(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.varKeyName = value;
                }
                break;
            case 4:
                if(obj == default(global::AppProtos.OwnableProperty)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.OwnableProperty(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.imageUrl = value;
                }
                break;
            case 5:
                if(obj == default(global::AppProtos.OwnableProperty)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.OwnableProperty(), reader);
                obj.version = reader.ReadUInt32();
                break;
            case 6:
                if(obj == default(global::AppProtos.OwnableProperty)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.OwnableProperty(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.Cost value = ReadCost(obj.cost, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.cost = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.OwnableProperty)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.OwnableProperty(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.OwnableProperty)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.OwnableProperty(), reader);
        return obj;
    }
    /// <summary>
    /// Writes PlaceContactRequest field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WritePlaceContactRequest(global::AppProtos.PlaceContactRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.PlaceContactRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.PlaceContactRequest), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            string value = obj.contactId;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            int value = obj.projectId;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = obj.taskId;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            bool value = obj.isNpc;
            if(value != false)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads PlaceContactRequest, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.PlaceContactRequest ReadPlaceContactRequest(global::AppProtos.PlaceContactRequest obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.PlaceContactRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.PlaceContactRequest(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.PlaceContactRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.PlaceContactRequest(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.contactId = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.PlaceContactRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.PlaceContactRequest(), reader);
                obj.projectId = reader.ReadInt32();
                break;
            case 4:
                if(obj == default(global::AppProtos.PlaceContactRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.PlaceContactRequest(), reader);
                obj.taskId = reader.ReadInt32();
                break;
            case 5:
                if(obj == default(global::AppProtos.PlaceContactRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.PlaceContactRequest(), reader);
                obj.isNpc = reader.ReadBoolean();
                break;
            default:
                if(obj == default(global::AppProtos.PlaceContactRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.PlaceContactRequest(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.PlaceContactRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.PlaceContactRequest(), reader);
        return obj;
    }
    /// <summary>
    /// Writes PlaceContactResponse field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WritePlaceContactResponse(global::AppProtos.PlaceContactResponse obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.PlaceContactResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.PlaceContactResponse), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AppProtos.PlaceContactResponse.Status value = obj.status;
            if(value != global::AppProtos.PlaceContactResponse.Status.ProtoResponseMappingError)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                switch(value)
                {
                    case global::AppProtos.PlaceContactResponse.Status.Success: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.PlaceContactResponse.Status.ProtoResponseMappingError: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case global::AppProtos.PlaceContactResponse.Status.ContactDoesNotHaveRequiredSkill: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                    case global::AppProtos.PlaceContactResponse.Status.ContactIsNotInContactList: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                    case global::AppProtos.PlaceContactResponse.Status.ProjectNotFound: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
                    case global::AppProtos.PlaceContactResponse.Status.ProjectNotActive: ProtoBuf.ProtoWriter.WriteInt32(6, writer); break;
                    case global::AppProtos.PlaceContactResponse.Status.ProjectHasNoSlotForChosenSkill: ProtoBuf.ProtoWriter.WriteInt32(7, writer); break;
                    case global::AppProtos.PlaceContactResponse.Status.SkillSlotAlreadyUsedByCurrentProject: ProtoBuf.ProtoWriter.WriteInt32(8, writer); break;
                    case global::AppProtos.PlaceContactResponse.Status.InvalidTaskId: ProtoBuf.ProtoWriter.WriteInt32(9, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        {
            global::AppProtos.Costar value = obj.costar;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WriteCostar(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        if(obj.displayedTasks != null)
        {
            foreach(global::AppProtos.DisplayedTask item in obj.displayedTasks)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteDisplayedTask(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Writes ProjectCompleteRequest field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteProjectCompleteRequest(global::AppProtos.ProjectCompleteRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.ProjectCompleteRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.ProjectCompleteRequest), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            int value = obj.projectId;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            string value = obj.projectContext;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads ProjectCompleteRequest, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.ProjectCompleteRequest ReadProjectCompleteRequest(global::AppProtos.ProjectCompleteRequest obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.ProjectCompleteRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectCompleteRequest(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.ProjectCompleteRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectCompleteRequest(), reader);
                obj.projectId = reader.ReadInt32();
                break;
            case 3:
                if(obj == default(global::AppProtos.ProjectCompleteRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectCompleteRequest(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.projectContext = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.ProjectCompleteRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectCompleteRequest(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.ProjectCompleteRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectCompleteRequest(), reader);
        return obj;
    }
    /// <summary>
    /// Writes ProjectCompleteResponse field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteProjectCompleteResponse(global::AppProtos.ProjectCompleteResponse obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.ProjectCompleteResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.ProjectCompleteResponse), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AppProtos.ProjectCompleteResponse.Status value = obj.status;
            if(value != global::AppProtos.ProjectCompleteResponse.Status.ProtoResponseMappingError)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                switch(value)
                {
                    case global::AppProtos.ProjectCompleteResponse.Status.ProtoResponseMappingError: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.ProjectCompleteResponse.Status.ProjectNotFound: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case global::AppProtos.ProjectCompleteResponse.Status.RequirementsNotMet: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                    case global::AppProtos.ProjectCompleteResponse.Status.Success: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        if(obj.awards != null)
        {
            foreach(global::AppProtos.ItemAwarded item in obj.awards)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteItemAwarded(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        if(obj.userNewsfeedData != null)
        {
            foreach(global::AppProtos.UserNewsfeedData item in obj.userNewsfeedData)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteUserNewsfeedData(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        if(obj.levelAwards != null)
        {
            foreach(global::AppProtos.LevelAward item in obj.levelAwards)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteLevelAward(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AppProtos.FameLeaderboardPosition value = obj.leaderboardPosition;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WriteFameLeaderboardPosition(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads ProjectCompleteResponse, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.ProjectCompleteResponse ReadProjectCompleteResponse(global::AppProtos.ProjectCompleteResponse obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.ProjectCompleteResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectCompleteResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.ProjectCompleteResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectCompleteResponse(), reader);
                {
                    global::AppProtos.ProjectCompleteResponse.Status value = default(global::AppProtos.ProjectCompleteResponse.Status);
                    {
                        int rawValue = reader.ReadInt32();
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.ProjectCompleteResponse.Status.ProtoResponseMappingError; break;
                            case 2: value = global::AppProtos.ProjectCompleteResponse.Status.ProjectNotFound; break;
                            case 3: value = global::AppProtos.ProjectCompleteResponse.Status.RequirementsNotMet; break;
                            case 4: value = global::AppProtos.ProjectCompleteResponse.Status.Success; break;
                            default: reader.ThrowEnumException(typeof(global::AppProtos.ProjectCompleteResponse.Status), rawValue); break;
                        }
                    }
                    obj.status = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.ProjectCompleteResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectCompleteResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.ItemAwarded item = ReadItemAwarded(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    obj.awards.Add(item);
                }
                break;
            case 4:
                if(obj == default(global::AppProtos.ProjectCompleteResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectCompleteResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.UserNewsfeedData item = ReadUserNewsfeedData(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    obj.userNewsfeedData.Add(item);
                }
                break;
            case 5:
                if(obj == default(global::AppProtos.ProjectCompleteResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectCompleteResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.LevelAward item = ReadLevelAward(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    obj.levelAwards.Add(item);
                }
                break;
            case 6:
                if(obj == default(global::AppProtos.ProjectCompleteResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectCompleteResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.FameLeaderboardPosition value = ReadFameLeaderboardPosition(obj.leaderboardPosition, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.leaderboardPosition = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.ProjectCompleteResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectCompleteResponse(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.ProjectCompleteResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectCompleteResponse(), reader);
        return obj;
    }
    /// <summary>
    /// Writes ProjectExtendTimeRequest field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteProjectExtendTimeRequest(global::AppProtos.ProjectExtendTimeRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.ProjectExtendTimeRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.ProjectExtendTimeRequest), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            int value = obj.projectId;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads ProjectExtendTimeRequest, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.ProjectExtendTimeRequest ReadProjectExtendTimeRequest(global::AppProtos.ProjectExtendTimeRequest obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.ProjectExtendTimeRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectExtendTimeRequest(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.ProjectExtendTimeRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectExtendTimeRequest(), reader);
                obj.projectId = reader.ReadInt32();
                break;
            default:
                if(obj == default(global::AppProtos.ProjectExtendTimeRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectExtendTimeRequest(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.ProjectExtendTimeRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectExtendTimeRequest(), reader);
        return obj;
    }
    /// <summary>
    /// Writes ProjectExtendTimeResponse field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteProjectExtendTimeResponse(global::AppProtos.ProjectExtendTimeResponse obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.ProjectExtendTimeResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.ProjectExtendTimeResponse), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AppProtos.ProjectExtendTimeResponse.Status value = obj.status;
            if(value != global::AppProtos.ProjectExtendTimeResponse.Status.ProtoResponseMappingError)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                switch(value)
                {
                    case global::AppProtos.ProjectExtendTimeResponse.Status.Success: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.ProjectExtendTimeResponse.Status.ProtoResponseMappingError: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case global::AppProtos.ProjectExtendTimeResponse.Status.ProjectNotFound: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                    case global::AppProtos.ProjectExtendTimeResponse.Status.ProjectComplete: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                    case global::AppProtos.ProjectExtendTimeResponse.Status.InsufficientFunds: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
                    case global::AppProtos.ProjectExtendTimeResponse.Status.ProjectNotExpired: ProtoBuf.ProtoWriter.WriteInt32(6, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        {
            int value = obj.projectId;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            long value = obj.balanceHardCurrency;
            if(value != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            }
        }
        {
            long value = obj.newStartDate;
            if(value != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads ProjectExtendTimeResponse, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.ProjectExtendTimeResponse ReadProjectExtendTimeResponse(global::AppProtos.ProjectExtendTimeResponse obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.ProjectExtendTimeResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectExtendTimeResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.ProjectExtendTimeResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectExtendTimeResponse(), reader);
                {
                    global::AppProtos.ProjectExtendTimeResponse.Status value = default(global::AppProtos.ProjectExtendTimeResponse.Status);
                    {
                        int rawValue = reader.ReadInt32();
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.ProjectExtendTimeResponse.Status.Success; break;
                            case 2: value = global::AppProtos.ProjectExtendTimeResponse.Status.ProtoResponseMappingError; break;
                            case 3: value = global::AppProtos.ProjectExtendTimeResponse.Status.ProjectNotFound; break;
                            case 4: value = global::AppProtos.ProjectExtendTimeResponse.Status.ProjectComplete; break;
                            case 5: value = global::AppProtos.ProjectExtendTimeResponse.Status.InsufficientFunds; break;
                            case 6: value = global::AppProtos.ProjectExtendTimeResponse.Status.ProjectNotExpired; break;
                            default: reader.ThrowEnumException(typeof(global::AppProtos.ProjectExtendTimeResponse.Status), rawValue); break;
                        }
                    }
                    obj.status = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.ProjectExtendTimeResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectExtendTimeResponse(), reader);
                obj.projectId = reader.ReadInt32();
                break;
            case 4:
                if(obj == default(global::AppProtos.ProjectExtendTimeResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectExtendTimeResponse(), reader);
                obj.balanceHardCurrency = reader.ReadInt64();
                break;
            case 5:
                if(obj == default(global::AppProtos.ProjectExtendTimeResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectExtendTimeResponse(), reader);
                obj.newStartDate = reader.ReadInt64();
                break;
            default:
                if(obj == default(global::AppProtos.ProjectExtendTimeResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectExtendTimeResponse(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.ProjectExtendTimeResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectExtendTimeResponse(), reader);
        return obj;
    }
    /// <summary>
    /// Writes ProjectRoleReward field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteProjectRoleReward(global::AppProtos.ProjectRoleReward obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.ProjectRoleReward)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.ProjectRoleReward), ((object)obj).GetType());
        {
            uint value = obj.projectRoleRewardId;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            string value = obj.name;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            uint value = obj.min;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            uint value = obj.max;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads ProjectRoleReward, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.ProjectRoleReward ReadProjectRoleReward(global::AppProtos.ProjectRoleReward obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.ProjectRoleReward)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectRoleReward(), reader);
                obj.projectRoleRewardId = reader.ReadUInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.ProjectRoleReward)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectRoleReward(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.name = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.ProjectRoleReward)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectRoleReward(), reader);
                obj.min = reader.ReadUInt32();
                break;
            case 4:
                if(obj == default(global::AppProtos.ProjectRoleReward)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectRoleReward(), reader);
                obj.max = reader.ReadUInt32();
                break;
            default:
                if(obj == default(global::AppProtos.ProjectRoleReward)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectRoleReward(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.ProjectRoleReward)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectRoleReward(), reader);
        return obj;
    }
    /// <summary>
    /// Writes ProjectSelectSongForVideoRequest field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteProjectSelectSongForVideoRequest(global::AppProtos.ProjectSelectSongForVideoRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.ProjectSelectSongForVideoRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.ProjectSelectSongForVideoRequest), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            int value = obj.projectId;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            string value = obj.songId;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads ProjectSelectSongForVideoRequest, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.ProjectSelectSongForVideoRequest ReadProjectSelectSongForVideoRequest(global::AppProtos.ProjectSelectSongForVideoRequest obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.ProjectSelectSongForVideoRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectSelectSongForVideoRequest(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.ProjectSelectSongForVideoRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectSelectSongForVideoRequest(), reader);
                obj.projectId = reader.ReadInt32();
                break;
            case 3:
                if(obj == default(global::AppProtos.ProjectSelectSongForVideoRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectSelectSongForVideoRequest(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.songId = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.ProjectSelectSongForVideoRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectSelectSongForVideoRequest(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.ProjectSelectSongForVideoRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ProjectSelectSongForVideoRequest(), reader);
        return obj;
    }
    /// <summary>
    /// Writes SecuredNoParameterResponse field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteSecuredNoParameterResponse(global::AppProtos.SecuredNoParameterResponse obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.SecuredNoParameterResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.SecuredNoParameterResponse), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AppProtos.SecuredNoParameterResponse.Status value = obj.status;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            switch(value)
            {
                case global::AppProtos.SecuredNoParameterResponse.Status.Success: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                case global::AppProtos.SecuredNoParameterResponse.Status.ProtoResponseMappingError: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads SecuredNoParameterResponse, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.SecuredNoParameterResponse ReadSecuredNoParameterResponse(global::AppProtos.SecuredNoParameterResponse obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.SecuredNoParameterResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SecuredNoParameterResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.SecuredNoParameterResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SecuredNoParameterResponse(), reader);
                {
                    global::AppProtos.SecuredNoParameterResponse.Status value = default(global::AppProtos.SecuredNoParameterResponse.Status);
                    {
                        int rawValue = reader.ReadInt32();
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.SecuredNoParameterResponse.Status.Success; break;
                            case 2: value = global::AppProtos.SecuredNoParameterResponse.Status.ProtoResponseMappingError; break;
                            default: reader.ThrowEnumException(typeof(global::AppProtos.SecuredNoParameterResponse.Status), rawValue); break;
                        }
                    }
                    obj.status = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.SecuredNoParameterResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SecuredNoParameterResponse(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.SecuredNoParameterResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SecuredNoParameterResponse(), reader);
        return obj;
    }
    /// <summary>
    /// Writes SelectableItem field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteSelectableItem(global::AppProtos.SelectableItem obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.SelectableItem)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.SelectableItem), ((object)obj).GetType());
        {
            int value = obj.itemCategoryId;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = obj.referenceId;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads SelectableItem, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.SelectableItem ReadSelectableItem(global::AppProtos.SelectableItem obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.SelectableItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SelectableItem(), reader);
                obj.itemCategoryId = reader.ReadInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.SelectableItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SelectableItem(), reader);
                obj.referenceId = reader.ReadInt32();
                break;
            default:
                if(obj == default(global::AppProtos.SelectableItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SelectableItem(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.SelectableItem)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SelectableItem(), reader);
        return obj;
    }
    /// <summary>
    /// Writes ServiceCallResponse field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteServiceCallResponse(global::AppProtos.ServiceCallResponse obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.ServiceCallResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.ServiceCallResponse), ((object)obj).GetType());
        {
            global::AppProtos.ServiceCallResponse.Status value = obj.status;
            if(value != global::AppProtos.ServiceCallResponse.Status.UnableToCompleteOperation)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                switch(value)
                {
                    case global::AppProtos.ServiceCallResponse.Status.Success: ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
                    case global::AppProtos.ServiceCallResponse.Status.UnableToCompleteOperation: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        {
            string value = obj.message;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads ServiceCallResponse, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.ServiceCallResponse ReadServiceCallResponse(global::AppProtos.ServiceCallResponse obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.ServiceCallResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ServiceCallResponse(), reader);
                {
                    global::AppProtos.ServiceCallResponse.Status value = default(global::AppProtos.ServiceCallResponse.Status);
                    {
                        int rawValue = reader.ReadInt32();
                        switch(rawValue)
                        {
                            case 0: value = global::AppProtos.ServiceCallResponse.Status.Success; break;
                            case 1: value = global::AppProtos.ServiceCallResponse.Status.UnableToCompleteOperation; break;
                            default: reader.ThrowEnumException(typeof(global::AppProtos.ServiceCallResponse.Status), rawValue); break;
                        }
                    }
                    obj.status = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.ServiceCallResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ServiceCallResponse(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.message = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.ServiceCallResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ServiceCallResponse(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.ServiceCallResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.ServiceCallResponse(), reader);
        return obj;
    }
    /// <summary>
    /// Writes SkillLevel field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteSkillLevel(global::AppProtos.SkillLevel obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.SkillLevel)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.SkillLevel), ((object)obj).GetType());
        {
            uint value = obj.id;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            uint value = obj.skillId;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            uint value = obj.level;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            uint value = obj.points;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            string value = obj.levelupText;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            uint value = obj.bonusPercent;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads SkillLevel, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.SkillLevel ReadSkillLevel(global::AppProtos.SkillLevel obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.SkillLevel)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SkillLevel(), reader);
                obj.id = reader.ReadUInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.SkillLevel)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SkillLevel(), reader);
                obj.skillId = reader.ReadUInt32();
                break;
            case 3:
                if(obj == default(global::AppProtos.SkillLevel)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SkillLevel(), reader);
                obj.level = reader.ReadUInt32();
                break;
            case 4:
                if(obj == default(global::AppProtos.SkillLevel)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SkillLevel(), reader);
                obj.points = reader.ReadUInt32();
                break;
            case 5:
                if(obj == default(global::AppProtos.SkillLevel)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SkillLevel(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.levelupText = value;
                }
                break;
            case 6:
                if(obj == default(global::AppProtos.SkillLevel)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SkillLevel(), reader);
                obj.bonusPercent = reader.ReadUInt32();
                break;
            default:
                if(obj == default(global::AppProtos.SkillLevel)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SkillLevel(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.SkillLevel)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SkillLevel(), reader);
        return obj;
    }
    /// <summary>
    /// Writes SlotColor field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteSlotColor(global::AppProtos.SlotColor obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.SlotColor)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.SlotColor), ((object)obj).GetType());
        {
            uint value = obj.slotColorId;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            int value = obj.colorInt;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads SlotColor, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.SlotColor ReadSlotColor(global::AppProtos.SlotColor obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.SlotColor)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SlotColor(), reader);
                obj.slotColorId = reader.ReadUInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.SlotColor)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SlotColor(), reader);
                obj.colorInt = reader.ReadInt32();
                break;
            default:
                if(obj == default(global::AppProtos.SlotColor)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SlotColor(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.SlotColor)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SlotColor(), reader);
        return obj;
    }
    /// <summary>
    /// Writes SlotName field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteSlotName(global::AppProtos.SlotName obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.SlotName)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.SlotName), ((object)obj).GetType());
        {
            uint value = obj.slotNameId;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            string value = obj.slotName;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            uint value = obj.itemCategoryId;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads SlotName, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.SlotName ReadSlotName(global::AppProtos.SlotName obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.SlotName)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SlotName(), reader);
                obj.slotNameId = reader.ReadUInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.SlotName)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SlotName(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.slotName = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.SlotName)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SlotName(), reader);
                obj.itemCategoryId = reader.ReadUInt32();
                break;
            default:
                if(obj == default(global::AppProtos.SlotName)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SlotName(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.SlotName)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SlotName(), reader);
        return obj;
    }
    /// <summary>
    /// Writes SlotNameToColor field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteSlotNameToColor(global::AppProtos.SlotNameToColor obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.SlotNameToColor)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.SlotNameToColor), ((object)obj).GetType());
        {
            uint value = obj.slotNameToColorId;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            uint value = obj.slotColorId;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        {
            uint value = obj.slotNameId;
            if(value != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads SlotNameToColor, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.SlotNameToColor ReadSlotNameToColor(global::AppProtos.SlotNameToColor obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.SlotNameToColor)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SlotNameToColor(), reader);
                obj.slotNameToColorId = reader.ReadUInt32();
                break;
            case 2:
                if(obj == default(global::AppProtos.SlotNameToColor)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SlotNameToColor(), reader);
                obj.slotColorId = reader.ReadUInt32();
                break;
            case 3:
                if(obj == default(global::AppProtos.SlotNameToColor)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SlotNameToColor(), reader);
                obj.slotNameId = reader.ReadUInt32();
                break;
            default:
                if(obj == default(global::AppProtos.SlotNameToColor)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SlotNameToColor(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.SlotNameToColor)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SlotNameToColor(), reader);
        return obj;
    }
    /// <summary>
    /// Writes SocialNetworkLinkedPlayer field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteSocialNetworkLinkedPlayer(global::AppProtos.SocialNetworkLinkedPlayer obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.SocialNetworkLinkedPlayer)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.SocialNetworkLinkedPlayer), ((object)obj).GetType());
        {
            global::AppProtos.SocialNetworkLinkedPlayer.SocialNetwork value = obj.network;
            if(value != global::AppProtos.SocialNetworkLinkedPlayer.SocialNetwork.Facebook)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                switch(value)
                {
                    case global::AppProtos.SocialNetworkLinkedPlayer.SocialNetwork.Facebook: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.SocialNetworkLinkedPlayer.SocialNetwork.GooglePlay: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case global::AppProtos.SocialNetworkLinkedPlayer.SocialNetwork.GameCenter: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        {
            string value = obj.userId;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads SocialNetworkLinkedPlayer, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.SocialNetworkLinkedPlayer ReadSocialNetworkLinkedPlayer(global::AppProtos.SocialNetworkLinkedPlayer obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.SocialNetworkLinkedPlayer)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SocialNetworkLinkedPlayer(), reader);
                {
                    global::AppProtos.SocialNetworkLinkedPlayer.SocialNetwork value = default(global::AppProtos.SocialNetworkLinkedPlayer.SocialNetwork);
                    {
                        int rawValue = reader.ReadInt32();
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.SocialNetworkLinkedPlayer.SocialNetwork.Facebook; break;
                            case 2: value = global::AppProtos.SocialNetworkLinkedPlayer.SocialNetwork.GooglePlay; break;
                            case 3: value = global::AppProtos.SocialNetworkLinkedPlayer.SocialNetwork.GameCenter; break;
                            default: reader.ThrowEnumException(typeof(global::AppProtos.SocialNetworkLinkedPlayer.SocialNetwork), rawValue); break;
                        }
                    }
                    obj.network = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.SocialNetworkLinkedPlayer)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SocialNetworkLinkedPlayer(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.userId = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.SocialNetworkLinkedPlayer)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SocialNetworkLinkedPlayer(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.SocialNetworkLinkedPlayer)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.SocialNetworkLinkedPlayer(), reader);
        return obj;
    }
    /// <summary>
    /// Writes UserEnergyUpdateRequest field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteUserEnergyUpdateRequest(global::AppProtos.UserEnergyUpdateRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.UserEnergyUpdateRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.UserEnergyUpdateRequest), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            int value = obj.energyDelta;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads UserEnergyUpdateRequest, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.UserEnergyUpdateRequest ReadUserEnergyUpdateRequest(global::AppProtos.UserEnergyUpdateRequest obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.UserEnergyUpdateRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserEnergyUpdateRequest(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.UserEnergyUpdateRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserEnergyUpdateRequest(), reader);
                obj.energyDelta = reader.ReadInt32();
                break;
            default:
                if(obj == default(global::AppProtos.UserEnergyUpdateRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserEnergyUpdateRequest(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.UserEnergyUpdateRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserEnergyUpdateRequest(), reader);
        return obj;
    }
    /// <summary>
    /// Writes UserEnergyUpdateResponse field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteUserEnergyUpdateResponse(global::AppProtos.UserEnergyUpdateResponse obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.UserEnergyUpdateResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.UserEnergyUpdateResponse), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AppProtos.UserEnergyUpdateResponse.Status value = obj.status;
            if(value != global::AppProtos.UserEnergyUpdateResponse.Status.ProtoResponseMappingError)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                switch(value)
                {
                    case global::AppProtos.UserEnergyUpdateResponse.Status.ProtoResponseMappingError: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.UserEnergyUpdateResponse.Status.ProjectNotFound: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case global::AppProtos.UserEnergyUpdateResponse.Status.Success: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        {
            float value = obj.energy;
            if(value != 0f)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
                ProtoBuf.ProtoWriter.WriteSingle(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads UserEnergyUpdateResponse, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.UserEnergyUpdateResponse ReadUserEnergyUpdateResponse(global::AppProtos.UserEnergyUpdateResponse obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.UserEnergyUpdateResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserEnergyUpdateResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.UserEnergyUpdateResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserEnergyUpdateResponse(), reader);
                {
                    global::AppProtos.UserEnergyUpdateResponse.Status value = default(global::AppProtos.UserEnergyUpdateResponse.Status);
                    {
                        int rawValue = reader.ReadInt32();
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.UserEnergyUpdateResponse.Status.ProtoResponseMappingError; break;
                            case 2: value = global::AppProtos.UserEnergyUpdateResponse.Status.ProjectNotFound; break;
                            case 3: value = global::AppProtos.UserEnergyUpdateResponse.Status.Success; break;
                            default: reader.ThrowEnumException(typeof(global::AppProtos.UserEnergyUpdateResponse.Status), rawValue); break;
                        }
                    }
                    obj.status = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.UserEnergyUpdateResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserEnergyUpdateResponse(), reader);
                obj.energy = reader.ReadSingle();
                break;
            default:
                if(obj == default(global::AppProtos.UserEnergyUpdateResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserEnergyUpdateResponse(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.UserEnergyUpdateResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserEnergyUpdateResponse(), reader);
        return obj;
    }
    /// <summary>
    /// Writes UserLoginRequest field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteUserLoginRequest(global::AppProtos.UserLoginRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.UserLoginRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.UserLoginRequest), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            string value = obj.unityId;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = obj.appLocale;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = obj.gameVersion;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = obj.deviceName;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = obj.deviceModel;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            global::AppProtos.OsEnum value = obj.os;
            if(value != global::AppProtos.OsEnum.iOS)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                switch(value)
                {
                    case global::AppProtos.OsEnum.iOS: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.OsEnum.Android: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case global::AppProtos.OsEnum.Facebook: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                    case global::AppProtos.OsEnum.PC: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        {
            string value = obj.osVersion;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = obj.deviceLocale;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = obj.connectionSpeed;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = obj.gameCenterId;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = obj.gameCenterNickName;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = obj.apnToken;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = obj.googlePlayAuthToken;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = obj.facebookAuthToken;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = obj.installReferrerId;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = obj.platformAdvertiserId;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = obj.googlePlayId;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = obj.googlePlayName;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            global::AppProtos.UserLoginRequest.UserSyncType value = obj.userSyncType;
            if(value != global::AppProtos.UserLoginRequest.UserSyncType.LinkIfNoOtherUserIsLinked)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, writer);
                switch(value)
                {
                    case global::AppProtos.UserLoginRequest.UserSyncType.LinkIfNoOtherUserIsLinked: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.UserLoginRequest.UserSyncType.ForceLinkThisUser: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads UserLoginRequest, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.UserLoginRequest ReadUserLoginRequest(global::AppProtos.UserLoginRequest obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.UserLoginRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginRequest(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.UserLoginRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginRequest(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.unityId = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.UserLoginRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginRequest(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.appLocale = value;
                }
                break;
            case 4:
                if(obj == default(global::AppProtos.UserLoginRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginRequest(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.gameVersion = value;
                }
                break;
            case 5:
                if(obj == default(global::AppProtos.UserLoginRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginRequest(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.deviceName = value;
                }
                break;
            case 6:
                if(obj == default(global::AppProtos.UserLoginRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginRequest(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.deviceModel = value;
                }
                break;
            case 7:
                if(obj == default(global::AppProtos.UserLoginRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginRequest(), reader);
                {
                    global::AppProtos.OsEnum value = default(global::AppProtos.OsEnum);
                    {
                        int rawValue = reader.ReadInt32();
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.OsEnum.iOS; break;
                            case 2: value = global::AppProtos.OsEnum.Android; break;
                            case 3: value = global::AppProtos.OsEnum.Facebook; break;
                            case 4: value = global::AppProtos.OsEnum.PC; break;
                            default: reader.ThrowEnumException(typeof(global::AppProtos.OsEnum), rawValue); break;
                        }
                    }
                    obj.os = value;
                }
                break;
            case 8:
                if(obj == default(global::AppProtos.UserLoginRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginRequest(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.osVersion = value;
                }
                break;
            case 9:
                if(obj == default(global::AppProtos.UserLoginRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginRequest(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.deviceLocale = value;
                }
                break;
            case 10:
                if(obj == default(global::AppProtos.UserLoginRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginRequest(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.connectionSpeed = value;
                }
                break;
            case 11:
                if(obj == default(global::AppProtos.UserLoginRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginRequest(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.gameCenterId = value;
                }
                break;
            case 12:
                if(obj == default(global::AppProtos.UserLoginRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginRequest(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.gameCenterNickName = value;
                }
                break;
            case 13:
                if(obj == default(global::AppProtos.UserLoginRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginRequest(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.apnToken = value;
                }
                break;
            case 15:
                if(obj == default(global::AppProtos.UserLoginRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginRequest(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.googlePlayAuthToken = value;
                }
                break;
            case 17:
                if(obj == default(global::AppProtos.UserLoginRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginRequest(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.facebookAuthToken = value;
                }
                break;
            case 18:
                if(obj == default(global::AppProtos.UserLoginRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginRequest(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.installReferrerId = value;
                }
                break;
            case 19:
                if(obj == default(global::AppProtos.UserLoginRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginRequest(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.platformAdvertiserId = value;
                }
                break;
            case 20:
                if(obj == default(global::AppProtos.UserLoginRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginRequest(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.googlePlayId = value;
                }
                break;
            case 21:
                if(obj == default(global::AppProtos.UserLoginRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginRequest(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.googlePlayName = value;
                }
                break;
            case 22:
                if(obj == default(global::AppProtos.UserLoginRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginRequest(), reader);
                {
                    global::AppProtos.UserLoginRequest.UserSyncType value = default(global::AppProtos.UserLoginRequest.UserSyncType);
                    {
                        int rawValue = reader.ReadInt32();
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.UserLoginRequest.UserSyncType.LinkIfNoOtherUserIsLinked; break;
                            case 2: value = global::AppProtos.UserLoginRequest.UserSyncType.ForceLinkThisUser; break;
                            default: reader.ThrowEnumException(typeof(global::AppProtos.UserLoginRequest.UserSyncType), rawValue); break;
                        }
                    }
                    obj.userSyncType = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.UserLoginRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginRequest(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.UserLoginRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginRequest(), reader);
        return obj;
    }
    /// <summary>
    /// Writes UserLoginResponse field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteUserLoginResponse(global::AppProtos.UserLoginResponse obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.UserLoginResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.UserLoginResponse), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AppProtos.UserLoginResponse.Status value = obj.status;
            if(value != global::AppProtos.UserLoginResponse.Status.ProtoResponseMappingError)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                switch(value)
                {
                    case global::AppProtos.UserLoginResponse.Status.ProtoResponseMappingError: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.UserLoginResponse.Status.NewUserCreated: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    case global::AppProtos.UserLoginResponse.Status.ExistingUserFound: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                    case global::AppProtos.UserLoginResponse.Status.MultipleUsersFound: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                    case global::AppProtos.UserLoginResponse.Status.ThirdPartyValidationRequired: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        if(obj.users != null)
        {
            foreach(global::AppProtos.User item in obj.users)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteUser(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        if(obj.orderPackages != null)
        {
            foreach(global::AppProtos.OrderPackage item in obj.orderPackages)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteOrderPackage(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            string value = obj.localeFile;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            int value = obj.localeVersion;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            long value = obj.localeValidThrough;
            if(value != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            }
        }
        {
            long value = obj.fameRank;
            if(value != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            }
        }
        if(obj.socialNetworkLinks != null)
        {
            foreach(global::AppProtos.SocialNetworkLinkedPlayer item in obj.socialNetworkLinks)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteSocialNetworkLinkedPlayer(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        if(obj.offerWallPayments != null)
        {
            foreach(global::AppProtos.ItemAwarded item in obj.offerWallPayments)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteItemAwarded(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        if(obj.instruments != null)
        {
            foreach(global::AppProtos.SinglePlaceableItemSet item in obj.instruments)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteSinglePlaceableItemSet(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AppProtos.FameLeaderboardPosition value = obj.fameLeaderboardPosition;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WriteFameLeaderboardPosition(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        if(obj.newsfeedsToShow != null)
        {
            foreach(global::AppProtos.UserNewsfeedData item in obj.newsfeedsToShow)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteUserNewsfeedData(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            int value = obj.videosWatchedToday;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = obj.unverifiedVideoCount;
            if(value != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            bool value = obj.allowInterstitials;
            if(value != false)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
            }
        }
        {
            global::AppProtos.LeagueAward value = obj.leagueAward;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WriteLeagueAward(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            bool value = obj.progressReset;
            if(value != false)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
            }
        }
        if(obj.popupMessagesToShow != null)
        {
            foreach(string item in obj.popupMessagesToShow)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(item, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads UserLoginResponse, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.UserLoginResponse ReadUserLoginResponse(global::AppProtos.UserLoginResponse obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.UserLoginResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.UserLoginResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginResponse(), reader);
                {
                    global::AppProtos.UserLoginResponse.Status value = default(global::AppProtos.UserLoginResponse.Status);
                    {
                        int rawValue = reader.ReadInt32();
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.UserLoginResponse.Status.ProtoResponseMappingError; break;
                            case 2: value = global::AppProtos.UserLoginResponse.Status.NewUserCreated; break;
                            case 3: value = global::AppProtos.UserLoginResponse.Status.ExistingUserFound; break;
                            case 4: value = global::AppProtos.UserLoginResponse.Status.MultipleUsersFound; break;
                            case 5: value = global::AppProtos.UserLoginResponse.Status.ThirdPartyValidationRequired; break;
                            default: reader.ThrowEnumException(typeof(global::AppProtos.UserLoginResponse.Status), rawValue); break;
                        }
                    }
                    obj.status = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.UserLoginResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.User item = ReadUser(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    obj.users.Add(item);
                }
                break;
            case 4:
                if(obj == default(global::AppProtos.UserLoginResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.OrderPackage item = ReadOrderPackage(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    obj.orderPackages.Add(item);
                }
                break;
            case 5:
                if(obj == default(global::AppProtos.UserLoginResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginResponse(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.localeFile = value;
                }
                break;
            case 6:
                if(obj == default(global::AppProtos.UserLoginResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginResponse(), reader);
                obj.localeVersion = reader.ReadInt32();
                break;
            case 7:
                if(obj == default(global::AppProtos.UserLoginResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginResponse(), reader);
                obj.localeValidThrough = reader.ReadInt64();
                break;
            case 8:
                if(obj == default(global::AppProtos.UserLoginResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginResponse(), reader);
                obj.fameRank = reader.ReadInt64();
                break;
            case 9:
                if(obj == default(global::AppProtos.UserLoginResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.SocialNetworkLinkedPlayer item = ReadSocialNetworkLinkedPlayer(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    obj.socialNetworkLinks.Add(item);
                }
                break;
            case 10:
                if(obj == default(global::AppProtos.UserLoginResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.ItemAwarded item = ReadItemAwarded(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    obj.offerWallPayments.Add(item);
                }
                break;
            case 11:
                if(obj == default(global::AppProtos.UserLoginResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.SinglePlaceableItemSet item = ReadSinglePlaceableItemSet(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    obj.instruments.Add(item);
                }
                break;
            case 14:
                if(obj == default(global::AppProtos.UserLoginResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.FameLeaderboardPosition value = ReadFameLeaderboardPosition(obj.fameLeaderboardPosition, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.fameLeaderboardPosition = value;
                }
                break;
            case 15:
                if(obj == default(global::AppProtos.UserLoginResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.UserNewsfeedData item = ReadUserNewsfeedData(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    obj.newsfeedsToShow.Add(item);
                }
                break;
            case 16:
                if(obj == default(global::AppProtos.UserLoginResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginResponse(), reader);
                obj.videosWatchedToday = reader.ReadInt32();
                break;
            case 17:
                if(obj == default(global::AppProtos.UserLoginResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginResponse(), reader);
                obj.unverifiedVideoCount = reader.ReadInt32();
                break;
            case 18:
                if(obj == default(global::AppProtos.UserLoginResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginResponse(), reader);
                obj.allowInterstitials = reader.ReadBoolean();
                break;
            case 19:
                if(obj == default(global::AppProtos.UserLoginResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.LeagueAward value = ReadLeagueAward(obj.leagueAward, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.leagueAward = value;
                }
                break;
            case 20:
                if(obj == default(global::AppProtos.UserLoginResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginResponse(), reader);
                obj.progressReset = reader.ReadBoolean();
                break;
            case 21:
                if(obj == default(global::AppProtos.UserLoginResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginResponse(), reader);
                obj.popupMessagesToShow.Add(reader.ReadString());
                break;
            default:
                if(obj == default(global::AppProtos.UserLoginResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginResponse(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.UserLoginResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserLoginResponse(), reader);
        return obj;
    }
    /// <summary>
    /// Writes UserRefreshRequest field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteUserRefreshRequest(global::AppProtos.UserRefreshRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.UserRefreshRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.UserRefreshRequest), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            string value = obj.gameVersion;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads UserRefreshRequest, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.UserRefreshRequest ReadUserRefreshRequest(global::AppProtos.UserRefreshRequest obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.UserRefreshRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserRefreshRequest(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.UserRefreshRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserRefreshRequest(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.gameVersion = value;
                }
                break;
            default:
                if(obj == default(global::AppProtos.UserRefreshRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserRefreshRequest(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.UserRefreshRequest)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserRefreshRequest(), reader);
        return obj;
    }
    /// <summary>
    /// Writes UserRefreshResponse field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteUserRefreshResponse(global::AppProtos.UserRefreshResponse obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.UserRefreshResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.UserRefreshResponse), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AppProtos.UserRefreshResponse.Status value = obj.status;
            if(value != global::AppProtos.UserRefreshResponse.Status.ProtoResponseMappingError)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                switch(value)
                {
                    case global::AppProtos.UserRefreshResponse.Status.ProtoResponseMappingError: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.UserRefreshResponse.Status.Success: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        {
            string value = obj.staticVersion;
            if(value != null && value != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(value, writer);
            }
        }
        {
            long value = obj.serverTime;
            if(value != 0L)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(value, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads UserRefreshResponse, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.UserRefreshResponse ReadUserRefreshResponse(global::AppProtos.UserRefreshResponse obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.UserRefreshResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserRefreshResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.UserRefreshResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserRefreshResponse(), reader);
                {
                    global::AppProtos.UserRefreshResponse.Status value = default(global::AppProtos.UserRefreshResponse.Status);
                    {
                        int rawValue = reader.ReadInt32();
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.UserRefreshResponse.Status.ProtoResponseMappingError; break;
                            case 2: value = global::AppProtos.UserRefreshResponse.Status.Success; break;
                            default: reader.ThrowEnumException(typeof(global::AppProtos.UserRefreshResponse.Status), rawValue); break;
                        }
                    }
                    obj.status = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.UserRefreshResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserRefreshResponse(), reader);
                {
                    string value = reader.ReadString();
                    if(value != null) obj.staticVersion = value;
                }
                break;
            case 4:
                if(obj == default(global::AppProtos.UserRefreshResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserRefreshResponse(), reader);
                obj.serverTime = reader.ReadInt64();
                break;
            default:
                if(obj == default(global::AppProtos.UserRefreshResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserRefreshResponse(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.UserRefreshResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserRefreshResponse(), reader);
        return obj;
    }
    /// <summary>
    /// Writes UserSearchResponse field by field in ascending field-number order, leaving out fields that
    /// hold their default, and then any unknown fields kept from an earlier read.
    /// </summary>
    private static void WriteUserSearchResponse(global::AppProtos.UserSearchResponse obj, ProtoBuf.ProtoWriter writer)
    {
        if(((object)obj).GetType() != typeof(global::AppProtos.UserSearchResponse)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.UserSearchResponse), ((object)obj).GetType());
        {
            global::AppProtos.PayloadSecurity value = obj.payloadSecurity;
            if(value != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer);
                WritePayloadSecurity(value, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        {
            global::AppProtos.UserSearchResponse.Status value = obj.status;
            if(value != global::AppProtos.UserSearchResponse.Status.ProtoResponseMappingError)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                switch(value)
                {
                    case global::AppProtos.UserSearchResponse.Status.ProtoResponseMappingError: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                    case global::AppProtos.UserSearchResponse.Status.Success: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                    default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
                }
            }
        }
        if(obj.users != null)
        {
            foreach(global::AppProtos.UserPublicData item in obj.users)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteUserPublicData(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads UserSearchResponse, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.UserSearchResponse ReadUserSearchResponse(global::AppProtos.UserSearchResponse obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.UserSearchResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserSearchResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.UserSearchResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserSearchResponse(), reader);
                {
                    global::AppProtos.UserSearchResponse.Status value = default(global::AppProtos.UserSearchResponse.Status);
                    {
                        int rawValue = reader.ReadInt32();
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.UserSearchResponse.Status.ProtoResponseMappingError; break;
                            case 2: value = global::AppProtos.UserSearchResponse.Status.Success; break;
                            default: reader.ThrowEnumException(typeof(global::AppProtos.UserSearchResponse.Status), rawValue); break;
                        }
                    }
                    obj.status = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.UserSearchResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserSearchResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.UserPublicData item = ReadUserPublicData(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    obj.users.Add(item);
                }
                break;
            default:
                if(obj == default(global::AppProtos.UserSearchResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserSearchResponse(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.UserSearchResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.UserSearchResponse(), reader);
        return obj;
    }
    /// <summary>
    /// Reads VisitLocationResponse, merging into obj when one is given. Fields may come in any order, and
    /// unknown field numbers are kept as extension data. The result is never null.
    /// </summary>
    private static global::AppProtos.VisitLocationResponse ReadVisitLocationResponse(global::AppProtos.VisitLocationResponse obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == default(global::AppProtos.VisitLocationResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.VisitLocationResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity value = ReadPayloadSecurity(obj.payloadSecurity, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.payloadSecurity = value;
                }
                break;
            case 2:
                if(obj == default(global::AppProtos.VisitLocationResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.VisitLocationResponse(), reader);
                {
                    global::AppProtos.VisitLocationResponse.Status value = default(global::AppProtos.VisitLocationResponse.Status);
                    {
                        int rawValue = reader.ReadInt32();
                        switch(rawValue)
                        {
                            case 1: value = global::AppProtos.VisitLocationResponse.Status.ProtoResponseMappingError; break;
                            case 2: value = global::AppProtos.VisitLocationResponse.Status.Success; break;
                            case 3: value = global::AppProtos.VisitLocationResponse.Status.LevelRequirementNotMet; break;
                            case 4: value = global::AppProtos.VisitLocationResponse.Status.LocationIsLocked; break;
                            case 5: value = global::AppProtos.VisitLocationResponse.Status.InsufficientSoftCurrency; break;
                            default: reader.ThrowEnumException(typeof(global::AppProtos.VisitLocationResponse.Status), rawValue); break;
                        }
                    }
                    obj.status = value;
                }
                break;
            case 3:
                if(obj == default(global::AppProtos.VisitLocationResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.VisitLocationResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.RandomNpc item = ReadRandomNpc(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    obj.npcs.Add(item);
                }
                break;
            case 4:
                if(obj == default(global::AppProtos.VisitLocationResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.VisitLocationResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.Costar item = ReadCostar(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    obj.costars.Add(item);
                }
                break;
            case 5:
                if(obj == default(global::AppProtos.VisitLocationResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.VisitLocationResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.DisplayedTask item = ReadDisplayedTask(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    obj.tasks.Add(item);
                }
                break;
            case 6:
                if(obj == default(global::AppProtos.VisitLocationResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.VisitLocationResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.SinglePlaceableItemSet item = ReadSinglePlaceableItemSet(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    obj.locationInventory.Add(item);
                }
                break;
            case 7:
                if(obj == default(global::AppProtos.VisitLocationResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.VisitLocationResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.ItemAwarded item = ReadItemAwarded(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    obj.userBalances.Add(item);
                }
                break;
            case 8:
                if(obj == default(global::AppProtos.VisitLocationResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.VisitLocationResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.UserInspiration item = ReadUserInspiration(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    obj.userInspirationBalances.Add(item);
                }
                break;
            case 9:
                if(obj == default(global::AppProtos.VisitLocationResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.VisitLocationResponse(), reader);
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.FameLeaderboardPosition value = ReadFameLeaderboardPosition(obj.leaderboardPosition, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if(value != null) obj.leaderboardPosition = value;
                }
                break;
            case 10:
                if(obj == default(global::AppProtos.VisitLocationResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.VisitLocationResponse(), reader);
                obj.videosWatchedToday = reader.ReadInt32();
                break;
            case 11:
                if(obj == default(global::AppProtos.VisitLocationResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.VisitLocationResponse(), reader);
                obj.unverifiedVideoCount = reader.ReadInt32();
                break;
            default:
                if(obj == default(global::AppProtos.VisitLocationResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.VisitLocationResponse(), reader);
                reader.AppendExtensionData(obj);
                break;
        }
        if(obj == default(global::AppProtos.VisitLocationResponse)) ProtoBuf.ProtoReader.NoteObject(obj = new global::AppProtos.VisitLocationResponse(), reader);
        return obj;
    }
}
