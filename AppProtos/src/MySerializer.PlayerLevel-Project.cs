public sealed partial class MySerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills a PlaceContactResponse from the reader, merging into the given instance when one is
    /// passed and creating one only when needed. Fields 1 and 3 are nested messages read by their
    /// own readers, field 2 is the status enum and field 4 is a repeated DisplayedTask. Any other
    /// field number is kept as extension data. The result is never null, even for an empty message.
    /// </summary>
    private static AppProtos.PlaceContactResponse ReadPlaceContactResponse(AppProtos.PlaceContactResponse instance, ProtoBuf.ProtoReader source)
    {
        // Holds the decoded status between loop passes. A second field 2 overwrites the first, so
        // the last value on the wire wins.
        AppProtos.PlaceContactResponse.Status status = default(AppProtos.PlaceContactResponse.Status);
        int num;
        // ReadFieldHeader yields the next field number and returns zero at the end of this message
        // or sub-message, which ends the loop. Fields may arrive in any order.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    // The instance is created lazily so that a caller-supplied object is filled in
                    // place. The same guard repeats in every branch because any field can be the
                    // first one read.
                    if (instance == null)
                    {
                        var created = new AppProtos.PlaceContactResponse();
                        // NoteObject registers the new object with the reader right after
                        // construction, before any field is stored on it.
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // The current payloadSecurity is handed to ReadPayloadSecurity so that a
                    // repeated field 1 merges into the existing object instead of starting over.
                    AppProtos.PayloadSecurity value = instance.payloadSecurity;
                    // StartSubItem reads the length prefix and bounds the reader to this nested
                    // message. EndSubItem with the same token must follow before the next field is
                    // read.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    AppProtos.PayloadSecurity value2 = ReadPayloadSecurity(value, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    AppProtos.PayloadSecurity directOrDefault = value2;
                    // A null result leaves the value already on the instance untouched.
                    if (directOrDefault != null)
                    {
                        instance.payloadSecurity = directOrDefault;
                    }
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        var created = new AppProtos.PlaceContactResponse();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Only wire values 1 through 9 are accepted. For example, 4 maps to Status._4,
                    // while 0, 10 or any negative number reaches the default branch.
                    int num2 = source.ReadInt32();
                    switch (num2)
                    {
                        case 1:
                            {
                                status = AppProtos.PlaceContactResponse.Status.Success;
                                break;
                            }
                        case 2:
                            {
                                status = AppProtos.PlaceContactResponse.Status.ProtoResponseMappingError;
                                break;
                            }
                        case 3:
                            {
                                status = AppProtos.PlaceContactResponse.Status.ContactDoesNotHaveRequiredSkill;
                                break;
                            }
                        case 4:
                            {
                                status = AppProtos.PlaceContactResponse.Status.ContactIsNotInContactList;
                                break;
                            }
                        case 5:
                            {
                                status = AppProtos.PlaceContactResponse.Status.ProjectNotFound;
                                break;
                            }
                        case 6:
                            {
                                status = AppProtos.PlaceContactResponse.Status.ProjectNotActive;
                                break;
                            }
                        case 7:
                            {
                                status = AppProtos.PlaceContactResponse.Status.ProjectHasNoSlotForChosenSkill;
                                break;
                            }
                        case 8:
                            {
                                status = AppProtos.PlaceContactResponse.Status.SkillSlotAlreadyUsedByCurrentProject;
                                break;
                            }
                        case 9:
                            {
                                status = AppProtos.PlaceContactResponse.Status.InvalidTaskId;
                                break;
                            }
                        default:
                            {
                                // ThrowEnumException reports the unmapped number together with the
                                // enum type, so the read fails rather than carrying an unknown
                                // status.
                                source.ThrowEnumException(typeof(AppProtos.PlaceContactResponse.Status), num2);
                                break;
                            }
                    }
                    AppProtos.PlaceContactResponse.Status value3 = status;
                    instance.status = value3;
                    continue;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        var created = new AppProtos.PlaceContactResponse();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Uses the same merge pattern as field 1: the existing costar is passed in and
                    // is only replaced by a non-null result.
                    AppProtos.Costar value4 = instance.costar;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    AppProtos.Costar value5 = ReadCostar(value4, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    AppProtos.Costar directOrDefault2 = value5;
                    if (directOrDefault2 != null)
                    {
                        instance.costar = directOrDefault2;
                    }
                    continue;
                }
                case 4:
                {
                    if (instance == null)
                    {
                        var created = new AppProtos.PlaceContactResponse();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Starts from the instance's list, or from a new empty list when there is none
                    // yet.
                    var displayedTasks = instance.displayedTasks;
                    if (displayedTasks == null)
                    {
                        var list = new System.Collections.Generic.List<AppProtos.DisplayedTask>();
                        displayedTasks = list;
                    }
                    // Remembers the current field number so the loop below can consume a run of
                    // consecutive field-4 entries at once. TryReadFieldHeader advances only when
                    // the next header has this same number; otherwise it leaves that header for
                    // the outer loop.
                    int num3 = source.FieldNumber;
                    do
                    {
                        var target = displayedTasks;
                        var token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Null is passed so that no existing task is merged into, and each entry
                        // is read as a new item. Three consecutive field-4 entries therefore lead
                        // to three Add calls.
                        var task = ReadDisplayedTask(null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        target.Add(task);
                    }
                    while (source.TryReadFieldHeader(num3));
                    continue;
                }
            }
            // Reached only for field numbers the switch does not handle. AppendExtensionData
            // stores that field on the instance so the matching writers can emit it again through
            // their own AppendExtensionData call.
            if (instance == null)
            {
                var created = new AppProtos.PlaceContactResponse();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                instance = created;
            }
            source.AppendExtensionData(instance);
        }
        // An empty message never enters the loop, so this block is what makes the result non-null
        // when no fields were read.
        if (instance == null)
        {
            var created = new AppProtos.PlaceContactResponse();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            instance = created;
        }
        return instance;
    }
	/// <summary>
	/// Writes a PlaceContactResponse status on its own under field number 1 as a varint, whereas
	/// inside PlaceContactResponse the status is read from field 2. Each member goes out as its
	/// matching number, so Status._7 is written as 7.
	/// </summary>
	private static void WriteStatus(AppProtos.PlaceContactResponse.Status value, ProtoBuf.ProtoWriter writer)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case AppProtos.PlaceContactResponse.Status.Success:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                }
            case AppProtos.PlaceContactResponse.Status.ProtoResponseMappingError:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                }
            case AppProtos.PlaceContactResponse.Status.ContactDoesNotHaveRequiredSkill:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                }
            case AppProtos.PlaceContactResponse.Status.ContactIsNotInContactList:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                    break;
                }
            case AppProtos.PlaceContactResponse.Status.ProjectNotFound:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                    break;
                }
            case AppProtos.PlaceContactResponse.Status.ProjectNotActive:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                    break;
                }
            case AppProtos.PlaceContactResponse.Status.ProjectHasNoSlotForChosenSkill:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(7, writer);
                    break;
                }
            case AppProtos.PlaceContactResponse.Status.SkillSlotAlreadyUsedByCurrentProject:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(8, writer);
                    break;
                }
            case AppProtos.PlaceContactResponse.Status.InvalidTaskId:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(9, writer);
                    break;
                }
            // Any value outside _1 to _9, such as an out-of-range integer cast to the enum, ends
            // here after the field header has already been written.
            default:
                {
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                    break;
                }
        }
    }
    /// <summary>
    /// Decodes one status varint with the same 1 to 9 table as the inline branch in
    /// ReadPlaceContactResponse.
    /// </summary>
    private static AppProtos.PlaceContactResponse.Status ReadStatus(AppProtos.PlaceContactResponse.Status value, ProtoBuf.ProtoReader reader)
    {
        AppProtos.PlaceContactResponse.Status num = default(AppProtos.PlaceContactResponse.Status);
        var raw = reader.ReadInt32();
        switch (raw)
        {
            case 1:
                {
                    num = AppProtos.PlaceContactResponse.Status.Success;
                    break;
                }
            case 2:
                {
                    num = AppProtos.PlaceContactResponse.Status.ProtoResponseMappingError;
                    break;
                }
            case 3:
                {
                    num = AppProtos.PlaceContactResponse.Status.ContactDoesNotHaveRequiredSkill;
                    break;
                }
            case 4:
                {
                    num = AppProtos.PlaceContactResponse.Status.ContactIsNotInContactList;
                    break;
                }
            case 5:
                {
                    num = AppProtos.PlaceContactResponse.Status.ProjectNotFound;
                    break;
                }
            case 6:
                {
                    num = AppProtos.PlaceContactResponse.Status.ProjectNotActive;
                    break;
                }
            case 7:
                {
                    num = AppProtos.PlaceContactResponse.Status.ProjectHasNoSlotForChosenSkill;
                    break;
                }
            case 8:
                {
                    num = AppProtos.PlaceContactResponse.Status.SkillSlotAlreadyUsedByCurrentProject;
                    break;
                }
            case 9:
                {
                    num = AppProtos.PlaceContactResponse.Status.InvalidTaskId;
                    break;
                }
            // Zero or any number above 9 ends here, so a number missing from the table is never
            // returned as a status.
            default:
                {
                    reader.ThrowEnumException(typeof(AppProtos.PlaceContactResponse.Status), raw);
                    break;
                }
        }
        return num;
    }
	/// <summary>
	/// Serializes a PlayerLevel. Each numeric field is written only when non-zero, and the kept
	/// unknown fields are appended after them.
	/// </summary>
	private static void WritePlayerLevel(AppProtos.PlayerLevel ob, ProtoBuf.ProtoWriter protoWriter)
    {
        // Only the exact PlayerLevel type is accepted. A derived class is rejected because this
        // writer emits only PlayerLevel's own fields.
        if (((object)ob).GetType() != typeof(AppProtos.PlayerLevel))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.PlayerLevel), ((object)ob).GetType());
        }
        var level = ob.level;
        // Zero is skipped, so a reader that gets no field 1 keeps whatever level its instance
        // already held. Level 5 is written as the header byte 8 (field 1 shifted left by 3, wire
        // type 0) followed by the byte 5.
        if (level != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter);
            ProtoBuf.ProtoWriter.WriteUInt32(level, protoWriter);
        }
        var xp = ob.xp;
        if (xp != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
            // xp is a 64-bit unsigned varint. Values near the top of the ulong range still encode,
            // taking up to ten bytes.
            ProtoBuf.ProtoWriter.WriteUInt64(xp, protoWriter);
        }
        var outcomeId = ob.outcomeId;
        if (outcomeId != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, protoWriter);
            ProtoBuf.ProtoWriter.WriteUInt32(outcomeId, protoWriter);
        }
        // Unknown fields captured during reading are written after the known ones, so a round trip
        // keeps them even though this writer has no branch for them.
        ProtoBuf.ProtoWriter.AppendExtensionData(ob, protoWriter);
    }
    /// <summary>
    /// Fills a PlayerLevel from fields 1 to 3. A field that is absent leaves the instance's current
    /// value as it was, and any other field number is kept as extension data.
    /// </summary>
    private static AppProtos.PlayerLevel ReadPlayerLevel(AppProtos.PlayerLevel instance, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (instance == null) {
                        var playerLevel = new AppProtos.PlayerLevel();
                        ProtoBuf.ProtoReader.NoteObject(playerLevel, source);
                        instance = playerLevel;
                    }
                    // The width matches the writer: level and outcomeId are 32-bit unsigned, and
                    // xp is 64-bit unsigned.
                    var level = source.ReadUInt32();
                    instance.level = level;
                    continue;
                }
                case 2: {
                    if (instance == null) {
                        var playerLevel = new AppProtos.PlayerLevel();
                        ProtoBuf.ProtoReader.NoteObject(playerLevel, source);
                        instance = playerLevel;
                    }
                    var xp = source.ReadUInt64();
                    instance.xp = xp;
                    continue;
                }
                case 3: {
                    if (instance == null) {
                        var playerLevel = new AppProtos.PlayerLevel();
                        ProtoBuf.ProtoReader.NoteObject(playerLevel, source);
                        instance = playerLevel;
                    }
                    var outcomeId = source.ReadUInt32();
                    instance.outcomeId = outcomeId;
                    continue;
                }
            }
            if (instance == null) {
                var playerLevel = new AppProtos.PlayerLevel();
                ProtoBuf.ProtoReader.NoteObject(playerLevel, source);
                instance = playerLevel;
            }
            source.AppendExtensionData(instance);
        }
        // A message with no fields still yields a new PlayerLevel instead of null.
        if (instance == null) {
            var playerLevel = new AppProtos.PlayerLevel();
            ProtoBuf.ProtoReader.NoteObject(playerLevel, source);
            instance = playerLevel;
        }
        return instance;
    }
	/// <summary>
	/// Serializes a ProgressTutorialRequest as an optional nested payloadSecurity in field 1 and a
	/// tutorialId in field 2, followed by the kept unknown fields.
	/// </summary>
	private static void WriteProgressTutorialRequest(AppProtos.ProgressTutorialRequest ob, ProtoBuf.ProtoWriter protoWriter)
    {
        if (((object)ob).GetType() != typeof(AppProtos.ProgressTutorialRequest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.ProgressTutorialRequest), ((object)ob).GetType());
        }
        // A null payloadSecurity writes nothing for field 1, so a reader merging into an existing
        // request keeps what it had there.
        AppProtos.PayloadSecurity payloadSecurity = ob.payloadSecurity;
        if (payloadSecurity != null)
        {
            // Wire type String marks a length-delimited field. StartSubItem and EndSubItem must
            // wrap the nested write so its byte length can be placed in front of it.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, protoWriter);
            var token = ProtoBuf.ProtoWriter.StartSubItem(payloadSecurity, protoWriter);
            WritePayloadSecurity(payloadSecurity, protoWriter);
            ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
        }
        int tutorialId = ob.tutorialId;
        // tutorialId is a signed int32 and zero is skipped. A negative id such as -1 is written as
        // a ten-byte varint because WriteInt32 sign-extends it to 64 bits.
        if (tutorialId != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
            ProtoBuf.ProtoWriter.WriteInt32(tutorialId, protoWriter);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(ob, protoWriter);
    }
    /// <summary>
    /// Reverses the request writer: field 1 merges into the existing payloadSecurity, field 2 sets
    /// tutorialId, and every other field number is kept as extension data.
    /// </summary>
    private static AppProtos.ProgressTutorialRequest ReadProgressTutorialRequest(AppProtos.ProgressTutorialRequest instance, ProtoBuf.ProtoReader source)
    {
        int fieldHeader;
        while ((fieldHeader = source.ReadFieldHeader()) > 0)
        {
            switch (fieldHeader)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        var request = new AppProtos.ProgressTutorialRequest();
                        ProtoBuf.ProtoReader.NoteObject(request, source);
                        instance = request;
                    }
                    AppProtos.PayloadSecurity payloadSecurity = instance.payloadSecurity;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    AppProtos.PayloadSecurity payloadSecurity2 = ReadPayloadSecurity(payloadSecurity, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    AppProtos.PayloadSecurity result = payloadSecurity2;
                    if (result != null)
                    {
                        instance.payloadSecurity = result;
                    }
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        var request = new AppProtos.ProgressTutorialRequest();
                        ProtoBuf.ProtoReader.NoteObject(request, source);
                        instance = request;
                    }
                    // Read as a signed Int32 to match WriteInt32, so a negative id round-trips
                    // unchanged.
                    var tutorialId = source.ReadInt32();
                    instance.tutorialId = tutorialId;
                    continue;
                }
            }
            if (instance == null)
            {
                var request = new AppProtos.ProgressTutorialRequest();
                ProtoBuf.ProtoReader.NoteObject(request, source);
                instance = request;
            }
            source.AppendExtensionData(instance);
        }
        // Guarantees a non-null request for an empty input.
        if (instance == null)
        {
            var request = new AppProtos.ProgressTutorialRequest();
            ProtoBuf.ProtoReader.NoteObject(request, source);
            instance = request;
        }
        return instance;
    }
	/// <summary>
	/// Serializes a ProgressTutorialResponse: nested payloadSecurity in field 1, status in field 2
	/// unless it equals Status._3, then the kept unknown fields.
	/// </summary>
	private static void WriteProgressTutorialResponse(AppProtos.ProgressTutorialResponse ob, ProtoBuf.ProtoWriter protoWriter)
    {
        if (((object)ob).GetType() != typeof(AppProtos.ProgressTutorialResponse))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.ProgressTutorialResponse), ((object)ob).GetType());
        }
        AppProtos.PayloadSecurity payloadSecurity = ob.payloadSecurity;
        if (payloadSecurity != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, protoWriter);
            var token = ProtoBuf.ProtoWriter.StartSubItem(payloadSecurity, protoWriter);
            WritePayloadSecurity(payloadSecurity, protoWriter);
            ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
        }
        AppProtos.ProgressTutorialResponse.Status status = ob.status;
        // Status._3 is treated here as the value to leave off the wire. A response whose status is
        // _3 therefore writes no field 2, and reading it back leaves status at whatever the
        // instance held before.
        if (status != AppProtos.ProgressTutorialResponse.Status.ProtoResponseMappingError)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
            AppProtos.ProgressTutorialResponse.Status val = status;
            // Each recognised member is written as its own number, so _6 goes out as 6. A value
            // outside _1 to _7 falls through to ThrowEnumException after the field header is
            // already written.
            if (val != AppProtos.ProgressTutorialResponse.Status.InvalidTutorialId)
            {
                if (val != AppProtos.ProgressTutorialResponse.Status.TutorialStepUnavailable)
                {
                    if (val != AppProtos.ProgressTutorialResponse.Status.ProtoResponseMappingError)
                    {
                        if (val != AppProtos.ProgressTutorialResponse.Status.RequirementsNotMet)
                        {
                            if (val != AppProtos.ProgressTutorialResponse.Status.ExistingProjectNotComplete)
                            {
                                if (val != AppProtos.ProgressTutorialResponse.Status.ProjectNotFound)
                                {
                                    if (val != AppProtos.ProgressTutorialResponse.Status.Success)
                                    {
                                        ProtoBuf.ProtoWriter.ThrowEnumException(protoWriter, val);
                                    }
                                    else
                                    {
                                        ProtoBuf.ProtoWriter.WriteInt32(7, protoWriter);
                                    }
                                }
                                else
                                {
                                    ProtoBuf.ProtoWriter.WriteInt32(6, protoWriter);
                                }
                            }
                            else
                            {
                                ProtoBuf.ProtoWriter.WriteInt32(5, protoWriter);
                            }
                        }
                        else
                        {
                            ProtoBuf.ProtoWriter.WriteInt32(4, protoWriter);
                        }
                    }
                    else
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(3, protoWriter);
                    }
                }
                else
                {
                    ProtoBuf.ProtoWriter.WriteInt32(2, protoWriter);
                }
            }
            else
            {
                ProtoBuf.ProtoWriter.WriteInt32(1, protoWriter);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(ob, protoWriter);
    }
    /// <summary>
    /// Reads a ProgressTutorialResponse. The status table here accepts 1 through 7, one member per
    /// number, and rejects anything else, including 0.
    /// </summary>
    private static AppProtos.ProgressTutorialResponse ReadProgressTutorialResponse(AppProtos.ProgressTutorialResponse instance, ProtoBuf.ProtoReader source)
    {
        // Holds the most recently decoded status. A repeated field 2 overwrites it, so the last
        // one on the wire wins.
        AppProtos.ProgressTutorialResponse.Status num = default(AppProtos.ProgressTutorialResponse.Status);
        int fieldHeader;
        while ((fieldHeader = source.ReadFieldHeader()) > 0)
        {
            switch (fieldHeader)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        var response = new AppProtos.ProgressTutorialResponse();
                        ProtoBuf.ProtoReader.NoteObject(response, source);
                        instance = response;
                    }
                    AppProtos.PayloadSecurity payloadSecurity = instance.payloadSecurity;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    AppProtos.PayloadSecurity payloadSecurity2 = ReadPayloadSecurity(payloadSecurity, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    AppProtos.PayloadSecurity result = payloadSecurity2;
                    if (result != null)
                    {
                        instance.payloadSecurity = result;
                    }
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        var response = new AppProtos.ProgressTutorialResponse();
                        ProtoBuf.ProtoReader.NoteObject(response, source);
                        instance = response;
                    }
                    // The raw varint is mapped one to one; for instance, 2 becomes Status._2.
                    int num2 = source.ReadInt32();
                    switch (num2)
                    {
                        case 1:
                            {
                                num = AppProtos.ProgressTutorialResponse.Status.InvalidTutorialId;
                                break;
                            }
                        case 2:
                            {
                                num = AppProtos.ProgressTutorialResponse.Status.TutorialStepUnavailable;
                                break;
                            }
                        case 3:
                            {
                                num = AppProtos.ProgressTutorialResponse.Status.ProtoResponseMappingError;
                                break;
                            }
                        case 4:
                            {
                                num = AppProtos.ProgressTutorialResponse.Status.RequirementsNotMet;
                                break;
                            }
                        case 5:
                            {
                                num = AppProtos.ProgressTutorialResponse.Status.ExistingProjectNotComplete;
                                break;
                            }
                        case 6:
                            {
                                num = AppProtos.ProgressTutorialResponse.Status.ProjectNotFound;
                                break;
                            }
                        case 7:
                            {
                                num = AppProtos.ProgressTutorialResponse.Status.Success;
                                break;
                            }
                        default:
                            {
                                // An unmapped number such as 8 throws here, so the whole read
                                // fails instead of storing an unknown status.
                                source.ThrowEnumException(typeof(AppProtos.ProgressTutorialResponse.Status), num2);
                                break;
                            }
                    }
                    // Stored even when the decoded value is _3, which the message writer would
                    // have omitted.
                    instance.status = num;
                    continue;
                }
            }
            if (instance == null)
            {
                var response = new AppProtos.ProgressTutorialResponse();
                ProtoBuf.ProtoReader.NoteObject(response, source);
                instance = response;
            }
            source.AppendExtensionData(instance);
        }
        // An empty input still produces a response object, so callers always receive a non-null
        // result.
        if (instance == null)
        {
            var response = new AppProtos.ProgressTutorialResponse();
            ProtoBuf.ProtoReader.NoteObject(response, source);
            instance = response;
        }
        return instance;
    }
	/// <summary>
	/// Writes a ProgressTutorialResponse status on its own under field number 1, using the same 1
	/// to 7 table. Unlike the message writer, it does not skip _3, so every valid member is
	/// written.
	/// </summary>
	private static void WriteStatus(AppProtos.ProgressTutorialResponse.Status value, ProtoBuf.ProtoWriter writer)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case AppProtos.ProgressTutorialResponse.Status.InvalidTutorialId:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                }
            case AppProtos.ProgressTutorialResponse.Status.TutorialStepUnavailable:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                }
            case AppProtos.ProgressTutorialResponse.Status.ProtoResponseMappingError:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                }
            case AppProtos.ProgressTutorialResponse.Status.RequirementsNotMet:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                    break;
                }
            case AppProtos.ProgressTutorialResponse.Status.ExistingProjectNotComplete:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                    break;
                }
            case AppProtos.ProgressTutorialResponse.Status.ProjectNotFound:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                    break;
                }
            case AppProtos.ProgressTutorialResponse.Status.Success:
                {
                    ProtoBuf.ProtoWriter.WriteInt32(7, writer);
                    break;
                }
            default:
                {
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                    break;
                }
        }
    }
    /// <summary>
    /// Decodes a single ProgressTutorialResponse status varint with the 1 to 7 table and returns
    /// it. Numbers outside that range throw instead of being returned.
    /// </summary>
    private static AppProtos.ProgressTutorialResponse.Status ReadStatus(AppProtos.ProgressTutorialResponse.Status value, ProtoBuf.ProtoReader reader)
    {
        AppProtos.ProgressTutorialResponse.Status num = default(AppProtos.ProgressTutorialResponse.Status);
        var raw = reader.ReadInt32();
        switch (raw)
        {
            case 1:
                {
                    num = AppProtos.ProgressTutorialResponse.Status.InvalidTutorialId;
                    break;
                }
            case 2:
                {
                    num = AppProtos.ProgressTutorialResponse.Status.TutorialStepUnavailable;
                    break;
                }
            case 3:
                {
                    num = AppProtos.ProgressTutorialResponse.Status.ProtoResponseMappingError;
                    break;
                }
            case 4:
                {
                    num = AppProtos.ProgressTutorialResponse.Status.RequirementsNotMet;
                    break;
                }
            case 5:
                {
                    num = AppProtos.ProgressTutorialResponse.Status.ExistingProjectNotComplete;
                    break;
                }
            case 6:
                {
                    num = AppProtos.ProgressTutorialResponse.Status.ProjectNotFound;
                    break;
                }
            case 7:
                {
                    num = AppProtos.ProgressTutorialResponse.Status.Success;
                    break;
                }
            default:
                {
                    reader.ThrowEnumException(typeof(AppProtos.ProgressTutorialResponse.Status), raw);
                    break;
                }
        }
        return num;
    }
	/// <summary>
	/// Serializes a Project in ascending field-number order. Scalars and strings are skipped when
	/// they hold their default, nested scenes are length-delimited sub-messages, and repeated
	/// values get one header per element. Field numbers jump (5, then 9, 12, 13 and 15 to 22), so a
	/// new field needs a number not used here.
	/// </summary>
	private static void WriteProject(AppProtos.Project ob, ProtoBuf.ProtoWriter protoWriter)
    {
        if (((object)ob).GetType() != typeof(AppProtos.Project))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.Project), ((object)ob).GetType());
        }
        // projectId is an unsigned varint written only when non-zero.
        var projectId = ob.projectId;
        if (projectId != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter);
            ProtoBuf.ProtoWriter.WriteUInt32(projectId, protoWriter);
        }
        AppProtos.Project.Type projectType = ob.projectType;
        // Type._5 counts as the default and is not written, so a project of type _5 emits no field
        // 2. Types _1 to _4 are written as their own numbers; for example, _3 is written as 3.
        if (projectType != AppProtos.Project.Type.none)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
            AppProtos.Project.Type val = projectType;
            if (val != AppProtos.Project.Type.professional)
            {
                if (val != AppProtos.Project.Type.songrecord)
                {
                    if (val != AppProtos.Project.Type.concert)
                    {
                        if (val != AppProtos.Project.Type.musicvideo)
                        {
                            if (val != AppProtos.Project.Type.none)
                            {
                                ProtoBuf.ProtoWriter.ThrowEnumException(protoWriter, val);
                            }
                            else
                            {
                                ProtoBuf.ProtoWriter.WriteInt32(5, protoWriter);
                            }
                        }
                        else
                        {
                            ProtoBuf.ProtoWriter.WriteInt32(4, protoWriter);
                        }
                    }
                    else
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(3, protoWriter);
                    }
                }
                else
                {
                    ProtoBuf.ProtoWriter.WriteInt32(2, protoWriter);
                }
            }
            else
            {
                ProtoBuf.ProtoWriter.WriteInt32(1, protoWriter);
            }
        }
        var projectRoleId = ob.projectRoleId;
        if (projectRoleId != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, protoWriter);
            ProtoBuf.ProtoWriter.WriteUInt32(projectRoleId, protoWriter);
        }
        var randomlyAssigned = ob.randomlyAssigned;
        // False is the default, so only true is written, as the header byte 32 (field 4, wire type
        // 0) followed by the byte 1.
        if (randomlyAssigned)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, protoWriter);
            ProtoBuf.ProtoWriter.WriteBoolean(randomlyAssigned, protoWriter);
        }
        string music = ob.music;
        // Both null and the empty string are skipped, so the two cannot be told apart after a
        // round trip. The same rule holds for every string field below.
        if (music != null && !(music == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, protoWriter);
            ProtoBuf.ProtoWriter.WriteString(music, protoWriter);
        }
        string name = ob.name;
        if (name != null && !(name == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, protoWriter);
            ProtoBuf.ProtoWriter.WriteString(name, protoWriter);
        }
        AppProtos.AuditionScene auditionScene = ob.auditionScene;
        if (auditionScene != null)
        {
            // Field 12 with wire type String gives the header byte 98 (12 shifted left by 3, plus
            // 2). The scene itself is written by WriteAuditionScene inside the sub-item.
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, protoWriter);
            var token = ProtoBuf.ProtoWriter.StartSubItem(auditionScene, protoWriter);
            WriteAuditionScene(auditionScene, protoWriter);
            ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
        }
        System.Collections.Generic.List<AppProtos.WorkingScene> workingScenes = ob.workingScenes;
        if (workingScenes != null)
        {
            // Each working scene is written as its own field-13 sub-message in list order. An
            // empty list writes nothing, exactly like a null list.
            foreach (var next in workingScenes)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, protoWriter);
                var token = ProtoBuf.ProtoWriter.StartSubItem(next, protoWriter);
                WriteWorkingScene(next, protoWriter);
                ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
            }
        }
        string filename = ob.filename;
        if (filename != null && !(filename == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, protoWriter);
            ProtoBuf.ProtoWriter.WriteString(filename, protoWriter);
        }
        string songTitleOverride = ob.songTitleOverride;
        if (songTitleOverride != null && !(songTitleOverride == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, protoWriter);
            ProtoBuf.ProtoWriter.WriteString(songTitleOverride, protoWriter);
        }
        string songTypeOverride = ob.songTypeOverride;
        if (songTypeOverride != null && !(songTypeOverride == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, protoWriter);
            ProtoBuf.ProtoWriter.WriteString(songTypeOverride, protoWriter);
        }
        var priority = ob.priority;
        // priority and newsOutletId are unsigned and written only when non-zero. From field 16
        // upward the header needs two bytes; field 18 gives 144, which encodes as 0x90 0x01.
        if (priority != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, protoWriter);
            ProtoBuf.ProtoWriter.WriteUInt32(priority, protoWriter);
        }
        var newsOutletId = ob.newsOutletId;
        if (newsOutletId != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, protoWriter);
            ProtoBuf.ProtoWriter.WriteUInt32(newsOutletId, protoWriter);
        }
        string completionFeedMessage = ob.completionFeedMessage;
        if (completionFeedMessage != null && !(completionFeedMessage == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, protoWriter);
            ProtoBuf.ProtoWriter.WriteString(completionFeedMessage, protoWriter);
        }
        // Skill slots are written unpacked, with a field-21 header before every element, so slots
        // [1, 2, 3] produce three header-value pairs rather than one packed block. A slot of 0 is
        // still written, because the zero-skip rule applies only to single values.
        System.Collections.Generic.List<int> costarSkillSlots = ob.costarSkillSlots;
        if (costarSkillSlots != null)
        {
            foreach (var slot in costarSkillSlots)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, protoWriter);
                ProtoBuf.ProtoWriter.WriteInt32(slot, protoWriter);
            }
        }
        var points = ob.points;
        // points is signed and skipped only at zero. A negative total is written as a ten-byte
        // varint because WriteInt32 sign-extends it.
        if (points != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, protoWriter);
            ProtoBuf.ProtoWriter.WriteInt32(points, protoWriter);
        }
        // Kept unknown fields go last, after field 22, so fields this writer has no branch for are
        // written back intact.
        ProtoBuf.ProtoWriter.AppendExtensionData(ob, protoWriter);
    }
}
