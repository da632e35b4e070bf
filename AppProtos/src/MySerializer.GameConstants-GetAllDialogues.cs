/*
 * Encodes and decodes game configuration, gender entries and asset and dialogue list responses in
 * the protocol buffers wire format through protobuf-net's ProtoWriter and ProtoReader. Each writer
 * emits a tag and value only for fields that differ from their default, skipping null or empty
 * strings, zero numbers, false flags and an OK status, and finishes by replaying any unknown
 * fields held on the object. Each reader loops over field headers until the current message ends,
 * creates its object on first use, registers it with the reader, and routes unrecognised fields
 * into the object's extension data so they survive a round trip. List fields are written as
 * repeated length-prefixed sub-messages, and the nested Asset and Dialogue encoders are called
 * between StartSubItem and EndSubItem so their bytes get the right length prefix.
 */
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MySerializer : TypeModel
{
    /// <summary>
    /// Writes every GameConstants field with its fixed field number (1 to 32), in ascending order,
    /// and skips default values, so an all-default object produces only its stored unknown fields.
    /// </summary>
    private static void WriteGameConstants(global::AppProtos.GameConstants obj, ProtoWriter writer)
    {
        // Only the exact GameConstants type is accepted; a subclass instance goes to
        // ThrowUnexpectedSubtype instead of being written with this field layout.
        if (obj.GetType() != typeof(global::AppProtos.GameConstants)) ThrowUnexpectedSubtype(typeof(global::AppProtos.GameConstants), obj.GetType());
        {
            string val = obj.staticDataVersion;
            // Null and empty strings are both left out, so a reader cannot tell them apart and
            // keeps whatever the target object already holds for this field.
            if (val != null && val != "")
            {
                // Field 1 with the length-delimited wire type gives the single tag byte (1 << 3) |
                // 2 = 10, followed by a length varint and the UTF-8 bytes, so "1.2" takes five
                // bytes in all.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(val, writer);
            }
        }
        {
            string val = obj.androidUrl;
            if (val != null && val != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(val, writer);
            }
        }
        {
            string val = obj.facebookUrl;
            if (val != null && val != "")
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(val, writer);
            }
        }
        {
            string val = obj.iOsUrl;
            if (val != null && val != "")
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(val, writer);
            }
        }
        {
            ulong val = obj.extraMbSpaceRequiredForApp;
            // A non-zero ulong is written as a varint; for example 300 gives the tag byte (5 << 3)
            // | 0 = 40, then 0xAC 0x02, three bytes in total.
            if (val != 0L)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteUInt64(val, writer);
            }
        }
        {
            bool val = obj.underMaintenance;
            // Only true is written, as tag byte 48 then 0x01; false is the default and takes no
            // bytes.
            if (val == true)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(val, writer);
            }
        }
        {
            uint val = obj.friendLimit;
            // The trailing "|| false" has no effect, so the field is written exactly when the
            // value is non-zero.
            if (val != 0 || false)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(val, writer);
            }
        }
        {
            uint val = obj.userNameChangeHardCurrencyCostAfterFirst;
            if (val != 0 || false)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(val, writer);
            }
        }
        {
            uint val = obj.percentOfNpcFameRequiredToAddContact;
            if (val != 0 || false)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(val, writer);
            }
        }
        {
            int val = obj.usernameMinChars;
            // A negative int32 is sign-extended to 64 bits before varint encoding, so a value such
            // as -1 costs ten bytes on the wire, while small positives take one.
            if (val != 0)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.usernameMaxChars;
            if (val != 0)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.energyRegenerationRatePerInterval;
            if (val != 0)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.maxApplicableInspirationPoints;
            if (val != 0)
            {
                ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            uint val = obj.userRefreshIntervalInMinutes;
            if (val != 0 || false)
            {
                ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(val, writer);
            }
        }
        {
            int val = obj.energyRegenerationRateIntervalInMinutes;
            if (val != 0)
            {
                ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.interstitialBootDelayInMinutes;
            if (val != 0)
            {
                // From field 16 upward the tag itself no longer fits in one byte: (16 << 3) | 0 =
                // 128 is written as the varint 0x80 0x01.
                ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.interstitialAdDelayInMinutes;
            if (val != 0)
            {
                ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            string val = obj.randomQuestInterval;
            // The string is written as is, without any parsing or validation of its content.
            if (val != null && val != "")
            {
                ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
                ProtoWriter.WriteString(val, writer);
            }
        }
        {
            int val = obj.randomQuestLocationChangeThreshold;
            if (val != 0)
            {
                ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.taskClickBatchIntervalInSeconds;
            if (val != 0)
            {
                ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            string val = obj.randomQuestRejectInterval;
            if (val != null && val != "")
            {
                ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
                ProtoWriter.WriteString(val, writer);
            }
        }
        {
            string val = obj.telbeToChatServerUrl;
            if (val != null && val != "")
            {
                ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
                ProtoWriter.WriteString(val, writer);
            }
        }
        {
            int val = obj.maxSongsPerLeaderboard;
            if (val != 0)
            {
                ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.uniqueUsersPerLeaderboard;
            if (val != 0)
            {
                ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.videoPayoutMaxDaily;
            if (val != 0)
            {
                ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.videoPayoutMaxUnverified;
            if (val != 0)
            {
                ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.newsEnableSalesBtn;
            if (val != 0)
            {
                ProtoWriter.WriteFieldHeader(27, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.newsEnableEventsBtn;
            if (val != 0)
            {
                ProtoWriter.WriteFieldHeader(28, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            string val = obj.musicStoreUrlAndroid;
            if (val != null && val != "")
            {
                // Field 29 as a string has tag (29 << 3) | 2 = 234, a two-byte varint, followed by
                // the length and the bytes.
                ProtoWriter.WriteFieldHeader(29, WireType.String, writer);
                ProtoWriter.WriteString(val, writer);
            }
        }
        {
            string val = obj.musicStoreUrlIos;
            if (val != null && val != "")
            {
                ProtoWriter.WriteFieldHeader(30, WireType.String, writer);
                ProtoWriter.WriteString(val, writer);
            }
        }
        {
            int val = obj.isForcedCosmeticNoteCountEnabled;
            if (val != 0)
            {
                ProtoWriter.WriteFieldHeader(31, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val, writer);
            }
        }
        {
            int val = obj.forcedCosmeticNoteCount;
            if (val != 0)
            {
                ProtoWriter.WriteFieldHeader(32, WireType.Variant, writer);
                ProtoWriter.WriteInt32(val, writer);
            }
        }
        // Unknown fields kept from an earlier read are written after the known ones, so a message
        // from a newer schema passes through unchanged.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Fills obj, or a new GameConstants when obj is null, from the current message; fields missing
    /// from the input keep the values obj already had, so passing an existing object merges into
    /// it.
    /// </summary>
    private static global::AppProtos.GameConstants ReadGameConstants(global::AppProtos.GameConstants obj, ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns zero or less once the current message or sub-item is exhausted,
        // which ends the loop.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            string val;
            switch (num)
            {
                case 1:
                    // The object is created lazily on the first field, and NoteObject registers it
                    // with the reader before any value is stored.
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadString();
                    // A null string result leaves the existing value in place rather than clearing
                    // it.
                    if (val != null) obj.staticDataVersion = val;
                    // If a field number occurs more than once, each occurrence overwrites the
                    // previous one, so the last value on the wire wins.
                    continue;
                case 2:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadString();
                    if (val != null) obj.androidUrl = val;
                    continue;
                case 3:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadString();
                    if (val != null) obj.facebookUrl = val;
                    continue;
                case 4:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadString();
                    if (val != null) obj.iOsUrl = val;
                    continue;
                case 5:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    {
                        // The varint is read as a full 64-bit unsigned value, matching the
                        // WriteUInt64 used for field 5.
                        ulong ulongVal = source.ReadUInt64();
                        obj.extraMbSpaceRequiredForApp = ulongVal;
                    }
                    continue;
                case 6:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    {
                        // Any non-zero varint is read as true.
                        bool boolVal = source.ReadBoolean();
                        obj.underMaintenance = boolVal;
                    }
                    continue;
                case 7:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    {
                        // Unsigned fields are read back with ReadUInt32, the counterpart of the
                        // WriteUInt32 calls in the writer.
                        uint uintVal = source.ReadUInt32();
                        obj.friendLimit = uintVal;
                    }
                    continue;
                case 8:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    {
                        uint uintVal = source.ReadUInt32();
                        obj.userNameChangeHardCurrencyCostAfterFirst = uintVal;
                    }
                    continue;
                case 9:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    {
                        uint uintVal = source.ReadUInt32();
                        obj.percentOfNpcFameRequiredToAddContact = uintVal;
                    }
                    continue;
                case 10:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    {
                        // ReadInt32 undoes the sign extension, so the ten-byte encoding of -1
                        // comes back as -1.
                        int intVal = source.ReadInt32();
                        obj.usernameMinChars = intVal;
                    }
                    continue;
                case 11:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    {
                        int intVal = source.ReadInt32();
                        obj.usernameMaxChars = intVal;
                    }
                    continue;
                case 12:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    {
                        int intVal = source.ReadInt32();
                        obj.energyRegenerationRatePerInterval = intVal;
                    }
                    continue;
                case 13:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    {
                        int intVal = source.ReadInt32();
                        obj.maxApplicableInspirationPoints = intVal;
                    }
                    continue;
                case 14:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    {
                        uint uintVal = source.ReadUInt32();
                        obj.userRefreshIntervalInMinutes = uintVal;
                    }
                    continue;
                case 15:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    {
                        int intVal = source.ReadInt32();
                        obj.energyRegenerationRateIntervalInMinutes = intVal;
                    }
                    continue;
                case 16:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    {
                        int intVal = source.ReadInt32();
                        obj.interstitialBootDelayInMinutes = intVal;
                    }
                    continue;
                case 17:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    {
                        int intVal = source.ReadInt32();
                        obj.interstitialAdDelayInMinutes = intVal;
                    }
                    continue;
                case 18:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadString();
                    if (val != null) obj.randomQuestInterval = val;
                    continue;
                case 19:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    {
                        int intVal = source.ReadInt32();
                        obj.randomQuestLocationChangeThreshold = intVal;
                    }
                    continue;
                case 20:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    {
                        int intVal = source.ReadInt32();
                        obj.taskClickBatchIntervalInSeconds = intVal;
                    }
                    continue;
                case 21:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadString();
                    if (val != null) obj.randomQuestRejectInterval = val;
                    continue;
                case 22:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadString();
                    if (val != null) obj.telbeToChatServerUrl = val;
                    continue;
                case 23:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    {
                        int intVal = source.ReadInt32();
                        obj.maxSongsPerLeaderboard = intVal;
                    }
                    continue;
                case 24:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    {
                        int intVal = source.ReadInt32();
                        obj.uniqueUsersPerLeaderboard = intVal;
                    }
                    continue;
                case 25:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    {
                        int intVal = source.ReadInt32();
                        obj.videoPayoutMaxDaily = intVal;
                    }
                    continue;
                case 26:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    {
                        int intVal = source.ReadInt32();
                        obj.videoPayoutMaxUnverified = intVal;
                    }
                    continue;
                case 27:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    {
                        int intVal = source.ReadInt32();
                        obj.newsEnableSalesBtn = intVal;
                    }
                    continue;
                case 28:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    {
                        int intVal = source.ReadInt32();
                        obj.newsEnableEventsBtn = intVal;
                    }
                    continue;
                case 29:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadString();
                    if (val != null) obj.musicStoreUrlAndroid = val;
                    continue;
                case 30:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadString();
                    if (val != null) obj.musicStoreUrlIos = val;
                    continue;
                case 31:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    {
                        int intVal = source.ReadInt32();
                        obj.isForcedCosmeticNoteCountEnabled = intVal;
                    }
                    continue;
                case 32:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GameConstants();
                        ProtoReader.NoteObject(obj, source);
                    }
                    {
                        int intVal = source.ReadInt32();
                        obj.forcedCosmeticNoteCount = intVal;
                    }
                    continue;
            }
            // Any field number not listed above falls through to here instead of being rejected.
            if (obj == null)
            {
                obj = new global::AppProtos.GameConstants();
                ProtoReader.NoteObject(obj, source);
            }
            // The unrecognised field's raw bytes are stored on the object, and WriteGameConstants
            // later re-emits them through AppendExtensionData.
            source.AppendExtensionData(obj);
        }
        // An empty message still yields a fresh registered GameConstants, so this method never
        // returns null.
        if (obj == null)
        {
            obj = new global::AppProtos.GameConstants();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }

    #region Gender

    /// <summary>
    /// Writes genderId as field 1 and genderName as field 2, each only when not zero or not null or
    /// empty, followed by any stored unknown fields.
    /// </summary>
    private static void WriteGender(global::AppProtos.Gender obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::AppProtos.Gender)) ThrowUnexpectedSubtype(typeof(global::AppProtos.Gender), obj.GetType());
        {
            uint val = obj.genderId;
            // A gender id of zero is never written, so after a round trip it shows up only as a
            // missing field.
            if (val != 0 || false)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(val, writer);
            }
        }
        {
            string val = obj.genderName;
            if (val != null && val != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(val, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes a Gender with the same lazy-creation and merge rules as ReadGameConstants: field 1
    /// fills the id, field 2 the name, and anything else goes into extension data.
    /// </summary>
    private static global::AppProtos.Gender ReadGender(global::AppProtos.Gender obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            string val;
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.Gender();
                        ProtoReader.NoteObject(obj, source);
                    }
                    {
                        uint uintVal = source.ReadUInt32();
                        obj.genderId = uintVal;
                    }
                    continue;
                case 2:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.Gender();
                        ProtoReader.NoteObject(obj, source);
                    }
                    val = source.ReadString();
                    // As in the other readers, a null string result does not overwrite genderName.
                    if (val != null) obj.genderName = val;
                    continue;
            }
            // Unknown fields reach here and are kept on the object for the next write.
            if (obj == null)
            {
                obj = new global::AppProtos.Gender();
                ProtoReader.NoteObject(obj, source);
            }
            source.AppendExtensionData(obj);
        }
        // With no fields present a new Gender is still created and returned.
        if (obj == null)
        {
            obj = new global::AppProtos.Gender();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
    #endregion

    #region GetAllAssetsResponse
    /// <summary>
    /// Writes the status as field 1 unless it is OK, then every asset as its own field-2
    /// sub-message, and finally any stored unknown fields.
    /// </summary>
    private static void WriteGetAllAssetsResponse(global::AppProtos.GetAllAssetsResponse obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::AppProtos.GetAllAssetsResponse)) ThrowUnexpectedSubtype(typeof(global::AppProtos.GetAllAssetsResponse), obj.GetType());
        {
            global::AppProtos.GetAllAssetsResponse.Status val = obj.status;
            // OK is treated as the default and left out, so a reader that sees no field 1 keeps
            // the status the object already holds.
            if (val != global::AppProtos.GetAllAssetsResponse.Status.UnableToCompleteOperation)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                // Status values are mapped through explicit wire numbers, OK to 1 and
                // Success to 2, so the wire format does not depend on the enum's own
                // numeric values.
                switch (val)
                {
                    case global::AppProtos.GetAllAssetsResponse.Status.UnableToCompleteOperation:
                        ProtoWriter.WriteInt32((int)1, writer);
                        break;
                    case global::AppProtos.GetAllAssetsResponse.Status.Success:
                        ProtoWriter.WriteInt32((int)2, writer);
                        break;
                    // A status value with no wire number is rejected through ThrowEnumException
                    // rather than written as a raw integer.
                    default:
                        ProtoWriter.ThrowEnumException(writer, val);
                        break;
                }
            }
        }
        {
            System.Collections.Generic.List<AppProtos.Asset> list = obj.assets;
            // A null list and an empty list both write nothing for field 2.
            if (list != null)
            {
                System.Collections.Generic.List<AppProtos.Asset> localItems = list;
                // Each element gets its own field-2 header, so a list of three assets appears as
                // three separate length-delimited entries in list order.
                foreach (AppProtos.Asset item in localItems)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    // StartSubItem and EndSubItem bracket WriteAsset so that the bytes it produces
                    // get a length prefix; each StartSubItem must be paired with its EndSubItem.
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    WriteAsset(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        // Stored unknown fields come after the status and asset entries.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads status and assets from the current message into obj, or into a new
    /// GetAllAssetsResponse, with unknown fields kept as extension data.
    /// </summary>
    private static global::AppProtos.GetAllAssetsResponse ReadGetAllAssetsResponse(global::AppProtos.GetAllAssetsResponse obj, ProtoReader source)
    {
        int num;
        // Declared outside the loop so each occurrence of field 1 reassigns it before it is stored
        // on the object.
        global::AppProtos.GetAllAssetsResponse.Status val = default(global::AppProtos.GetAllAssetsResponse.Status);
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int num2;
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GetAllAssetsResponse();
                        ProtoReader.NoteObject(obj, source);
                    }
                    // The status travels as a plain int32 varint, 1 or 2, and is mapped back
                    // through the same table the writer uses.
                    num2 = source.ReadInt32();
                    switch (num2)
                    {
                        case 1:
                            val = global::AppProtos.GetAllAssetsResponse.Status.UnableToCompleteOperation;
                            break;
                        case 2:
                            val = global::AppProtos.GetAllAssetsResponse.Status.Success;
                            break;
                        // Any other wire number, for example 3, is rejected through
                        // ThrowEnumException instead of being stored as an undefined enum value.
                        default:
                            source.ThrowEnumException(typeof(global::AppProtos.GetAllAssetsResponse.Status), num2);
                            break;
                    }
                    obj.status = val;
                    continue;
                case 2:
                    if (obj == null)
                    {
                        obj = new global::AppProtos.GetAllAssetsResponse();
                        ProtoReader.NoteObject(obj, source);
                    }
                    // Decoded assets are appended to whatever this list already holds rather than
                    // replacing it.
                    System.Collections.Generic.List<AppProtos.Asset> list = obj.assets;
                    if (list == null)
                    {
                        list = new System.Collections.Generic.List<global::AppProtos.Asset>();
                    }
                    // Keeps the current field number, 2, so the loop below can consume the
                    // following entries of the same field without going back to the outer switch.
                    num2 = source.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<AppProtos.Asset> localItems = list;
                        // StartSubItem reads the length prefix and limits the reader to that
                        // entry, so the loop in ReadAsset stops at the end of this element.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Passing null makes ReadAsset build a new Asset for each entry rather
                        // than merging into an existing one.
                        global::AppProtos.Asset item = ReadAsset(null, source);
                        ProtoReader.EndSubItem(token, source);
                        localItems.Add(item);
                    } while (source.TryReadFieldHeader(num2));
                    continue;
            }
            if (obj == null)
            {
                obj = new global::AppProtos.GetAllAssetsResponse();
                ProtoReader.NoteObject(obj, source);
            }
            // Field numbers other than 1 and 2 are stored as extension data.
            source.AppendExtensionData(obj);
        }
        // An empty message still produces a new GetAllAssetsResponse, so the result is never null.
        if (obj == null)
        {
            obj = new global::AppProtos.GetAllAssetsResponse();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }

    /// <summary>
    /// Writes a status on its own as field 1, using the same 1 and 2 mapping; unlike the embedded
    /// copy in WriteGetAllAssetsResponse, it writes OK as well.
    /// </summary>
    private static void WriteStatus(global::AppProtos.GetAllAssetsResponse.Status val, ProtoWriter dest)
    {
        // The header is written before the value is checked, so an unmapped status fails only
        // after the tag has been emitted.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        switch (val)
        {
            case global::AppProtos.GetAllAssetsResponse.Status.UnableToCompleteOperation:
                ProtoWriter.WriteInt32((int)1, dest);
                break;
            case global::AppProtos.GetAllAssetsResponse.Status.Success:
                ProtoWriter.WriteInt32((int)2, dest);
                break;
            default:
                ProtoWriter.ThrowEnumException(dest, val);
                break;
        }
    }

    /// <summary>
    /// Reads one int32 varint with no field header and maps 1 to OK and 2 to Success.
    /// </summary>
    private static global::AppProtos.GetAllAssetsResponse.Status ReadStatus(global::AppProtos.GetAllAssetsResponse.Status obj, ProtoReader source)
    {
        global::AppProtos.GetAllAssetsResponse.Status val = default(global::AppProtos.GetAllAssetsResponse.Status);
        // The caller must already have consumed the field header, because this reads only the
        // value.
        int num = source.ReadInt32();
        switch (num)
        {
            case 1:
                val = global::AppProtos.GetAllAssetsResponse.Status.UnableToCompleteOperation;
                break;
            case 2:
                val = global::AppProtos.GetAllAssetsResponse.Status.Success;
                break;
            // Unmapped numbers are rejected through ThrowEnumException.
            default:
                source.ThrowEnumException(typeof(global::AppProtos.GetAllAssetsResponse.Status), num); break;
        }
        return val;
    }
    #endregion

    #region GetAllDialoguesResponse
    /// <summary>
    /// Writes a dialogues response with the same layout as the asset response: a non-OK status in
    /// field 1, each dialogue as a field-2 sub-message, then any unknown fields.
    /// </summary>
    private static void WriteGetAllDialoguesResponse(global::AppProtos.GetAllDialoguesResponse obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::AppProtos.GetAllDialoguesResponse)) ThrowUnexpectedSubtype(typeof(global::AppProtos.GetAllDialoguesResponse), obj.GetType());
        {
            global::AppProtos.GetAllDialoguesResponse.Status val = obj.status;
            // An OK status is skipped, so it costs no bytes; only Success, as wire number
            // 2, appears on the wire.
            if (val != global::AppProtos.GetAllDialoguesResponse.Status.UnableToCompleteOperation)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                switch (val)
                {
                    case global::AppProtos.GetAllDialoguesResponse.Status.UnableToCompleteOperation:
                        ProtoWriter.WriteInt32((int)1, writer);
                        break;
                    case global::AppProtos.GetAllDialoguesResponse.Status.Success:
                        ProtoWriter.WriteInt32((int)2, writer);
                        break;
                    default:
                        ProtoWriter.ThrowEnumException(writer, val);
                        break;
                }
            }
        }
        {
            System.Collections.Generic.List<AppProtos.Dialogue> list = obj.dialogues;
            // A null dialogue list contributes nothing, exactly as an empty one does.
            if (list != null)
            {
                System.Collections.Generic.List<AppProtos.Dialogue> localItems = list;
                foreach (AppProtos.Dialogue item in localItems)
                {
                    // Each dialogue gets its own field-2 header and a length-prefixed body,
                    // written by WriteDialogue between StartSubItem and EndSubItem.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    WriteDialogue(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        // Unknown fields kept from an earlier read are written last, after the dialogue entries.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    #endregion
}
