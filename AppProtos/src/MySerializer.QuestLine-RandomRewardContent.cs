/*
 * Converts quest-related message objects to and from the protobuf wire format using protobuf-net's
 * ProtoWriter and ProtoReader. Each message type has a Write method and a Read method. The Write
 * method checks the object's exact type and emits only fields with non-default values. It wraps
 * nested messages in StartSubItem/EndSubItem pairs and ends by replaying retained unknown fields.
 * The Read method loops over field headers, creates its target only when the first field arrives,
 * and merges each field into it. Nested messages go through the sibling Write/Read methods of the
 * inner type, so one call walks the whole object tree, and enum values outside the declared
 * members throw.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
public sealed partial class MySerializer : TypeModel {
  /// <summary>
  /// Writes a goal-claim status as field 1 with varint wire type, so the stream gets key byte 0x08
  /// followed by the member's integer value. The header is written before the switch, so it is
  /// emitted even for the enum's default member. If the value matches no declared member, such as
  /// one made by casting an arbitrary int, ThrowEnumException throws after the header is already in
  /// dest.
  /// </summary>
  private static void WriteStatus(AppProtos.QuestGoalClaimResponse.Status value, ProtoBuf.ProtoWriter dest) {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    switch(value) {
      case AppProtos.QuestGoalClaimResponse.Status.ProtoResponseMappingError:
        ProtoWriter.WriteInt32((int)AppProtos.QuestGoalClaimResponse.Status.ProtoResponseMappingError, dest);
        break;
      case AppProtos.QuestGoalClaimResponse.Status.Success:
        ProtoWriter.WriteInt32((int)AppProtos.QuestGoalClaimResponse.Status.Success, dest);
        break;
      case AppProtos.QuestGoalClaimResponse.Status.RequirementsNotMet:
        ProtoWriter.WriteInt32((int)AppProtos.QuestGoalClaimResponse.Status.RequirementsNotMet, dest);
        break;
      case AppProtos.QuestGoalClaimResponse.Status.AlreadyClaimed:
        ProtoWriter.WriteInt32((int)AppProtos.QuestGoalClaimResponse.Status.AlreadyClaimed, dest);
        break;
      case AppProtos.QuestGoalClaimResponse.Status.UserDoesNotHaveThisQuest:
        ProtoWriter.WriteInt32((int)AppProtos.QuestGoalClaimResponse.Status.UserDoesNotHaveThisQuest, dest);
        break;
      case AppProtos.QuestGoalClaimResponse.Status.QuestExpired:
        ProtoWriter.WriteInt32((int)AppProtos.QuestGoalClaimResponse.Status.QuestExpired, dest);
        break;
      case AppProtos.QuestGoalClaimResponse.Status.QuestNotStartedYet:
        ProtoWriter.WriteInt32((int)AppProtos.QuestGoalClaimResponse.Status.QuestNotStartedYet, dest);
        break;
      default:
        ProtoWriter.ThrowEnumException(dest, value);
        break;
    }
  }
  /// <summary>
  /// Expects the caller to have already consumed the field header; it reads only the varint
  /// payload. Every matching case overwrites the incoming value parameter. An integer with no
  /// declared member goes to ThrowEnumException instead of being cast through.
  /// </summary>
  private static AppProtos.QuestGoalClaimResponse.Status ReadStatus(AppProtos.QuestGoalClaimResponse.Status value, ProtoBuf.ProtoReader source) {
    var token0 = source.ReadInt32();
    switch(token0) {
      case (int)AppProtos.QuestGoalClaimResponse.Status.ProtoResponseMappingError: value = AppProtos.QuestGoalClaimResponse.Status.ProtoResponseMappingError; break;
      case (int)AppProtos.QuestGoalClaimResponse.Status.Success: value = AppProtos.QuestGoalClaimResponse.Status.Success; break;
      case (int)AppProtos.QuestGoalClaimResponse.Status.RequirementsNotMet: value = AppProtos.QuestGoalClaimResponse.Status.RequirementsNotMet; break;
      case (int)AppProtos.QuestGoalClaimResponse.Status.AlreadyClaimed: value = AppProtos.QuestGoalClaimResponse.Status.AlreadyClaimed; break;
      case (int)AppProtos.QuestGoalClaimResponse.Status.UserDoesNotHaveThisQuest: value = AppProtos.QuestGoalClaimResponse.Status.UserDoesNotHaveThisQuest; break;
      case (int)AppProtos.QuestGoalClaimResponse.Status.QuestExpired: value = AppProtos.QuestGoalClaimResponse.Status.QuestExpired; break;
      case (int)AppProtos.QuestGoalClaimResponse.Status.QuestNotStartedYet: value = AppProtos.QuestGoalClaimResponse.Status.QuestNotStartedYet; break;
      default:
        source.ThrowEnumException(typeof(AppProtos.QuestGoalClaimResponse.Status), token0); break;
    }
    return value;
  }
  /// <summary>
  /// Writes quest, dialogue and project as length-delimited fields 1, 2 and 3, in that order,
  /// skipping any that is null. obj must be non-null, because GetType is called on it. It must also
  /// be exactly QuestLine: a subclass instance goes to ThrowUnexpectedSubtype.
  /// </summary>
  private static void WriteQuestLine(AppProtos.QuestLine obj, ProtoBuf.ProtoWriter dest) {
    if(((object)obj).GetType() != typeof(AppProtos.QuestLine)) TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.QuestLine),((object)obj).GetType());
    AppProtos.Quest val1 = obj.quest;
    if(val1 != null) {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      // StartSubItem opens the length-prefixed body of the nested message and returns a token.
      // EndSubItem with that same token closes it, so each pair must wrap exactly one nested Write
      // call and must not interleave with another pair.
      var token0 = ProtoWriter.StartSubItem(val1, dest);
      WriteQuest(val1, dest);
      ProtoWriter.EndSubItem(token0, dest);
    }
    AppProtos.Dialogue val2 = obj.dialogue;
    if(val2 != null) {
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      var token1 = ProtoWriter.StartSubItem(val2, dest);
      WriteDialogue(val2, dest);
      ProtoWriter.EndSubItem(token1, dest);
    }
    AppProtos.Project val3 = obj.project;
    if(val3 != null) {
      ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
      var token2 = ProtoWriter.StartSubItem(val3, dest);
      WriteProject(val3, dest);
      ProtoWriter.EndSubItem(token2, dest);
    }
    // Re-emits fields that were stored as extension data when the object was read, so unknown
    // fields survive a read-then-write round trip. Because it runs last, those fields follow the
    // known ones in the output.
    ProtoWriter.AppendExtensionData(obj, dest);
  }
  /// <summary>
  /// Merges fields into obj, or into a new QuestLine when obj is null, and never returns null. Each
  /// nested field is read into the instance already on obj. So when field 1 appears twice, the
  /// second occurrence merges into the quest built from the first rather than starting fresh.
  /// </summary>
  private static AppProtos.QuestLine ReadQuestLine(AppProtos.QuestLine obj, ProtoBuf.ProtoReader source) {
    int num;
    // ReadFieldHeader returns 0 at the end of the message or of the current sub-item, which ends
    // the loop. A positive result is the field number taken from the key; for example, key 0x1A
    // gives field 3 with length-delimited wire type.
    while((num = source.ReadFieldHeader()) > 0) {

      switch(num) {
        case 1:
          // The target is created only when a field arrives, so a caller-supplied obj is filled in
          // place. NoteObject registers the new instance with the reader before any nested read
          // starts.
          if((object)obj == null) {
            AppProtos.QuestLine newObj = new AppProtos.QuestLine();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          AppProtos.Quest quest = obj.quest;
          // Enters the length-delimited sub-message. The nested Read sees end-of-message when the
          // declared length runs out, and EndSubItem then returns the reader to the outer
          // message's fields.
          var token0 = ProtoReader.StartSubItem(source);
          AppProtos.Quest readQuest = ReadQuest(quest, source);
          ProtoReader.EndSubItem(token0, source);
          readQuest = readQuest ?? null;
          // A null result from the nested read leaves the existing quest untouched.
          if(readQuest != null) obj.quest = readQuest;
          break;
        case 2:
          if((object)obj == null) {
            AppProtos.QuestLine newObj = new AppProtos.QuestLine();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          AppProtos.Dialogue dialogue = obj.dialogue;
          var token1 = ProtoReader.StartSubItem(source);
          AppProtos.Dialogue readDialogue = ReadDialogue(dialogue, source);
          ProtoReader.EndSubItem(token1, source);
          readDialogue = readDialogue ?? null;
          if(readDialogue != null) obj.dialogue = readDialogue;
          break;
        case 3:
          if((object)obj == null) {
            AppProtos.QuestLine newObj = new AppProtos.QuestLine();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          AppProtos.Project project = obj.project;
          var token2 = ProtoReader.StartSubItem(source);
          AppProtos.Project readProject = ReadProject(project, source);
          ProtoReader.EndSubItem(token2, source);
          readProject = readProject ?? null;
          if(readProject != null) obj.project = readProject;
          break;
        default:
          // Unknown field numbers, for example a field 7, are not skipped silently. They are
          // stored as extension data on obj so that WriteQuestLine can replay them.
          if((object)obj == null) {
            AppProtos.QuestLine newObj = new AppProtos.QuestLine();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          source.AppendExtensionData(obj);
          break;
      }
    }
    // obj is still null here only when the input held no fields, such as a nested QuestLine with
    // length 0. An empty message therefore still produces a default QuestLine rather than null.
    if((object)obj == null) {
      AppProtos.QuestLine newObj = new AppProtos.QuestLine();
      ProtoReader.NoteObject(newObj, source);
      obj = newObj;
    }
    return obj;
  }
  /// <summary>
  /// Writes the role's id, name, start wait and maximum skip cost as fields 1 to 4. Each is omitted
  /// when it is zero, or for the name when it is null or empty. A role with all defaults therefore
  /// writes nothing beyond any extension data.
  /// </summary>
  private static void WriteQuestRole(AppProtos.QuestRole obj, ProtoBuf.ProtoWriter dest) {
    if(((object)obj).GetType() != typeof(AppProtos.QuestRole)) TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.QuestRole),((object)obj).GetType());
    uint num0 = obj.id;
    if(num0 != 0U) {
      // Unsigned varint encoding: for example, id 300 becomes key 0x08 followed by bytes 0xAC
      // 0x02.
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteUInt32(num0, dest);
    }

    string str = obj.name;
    if(str != null) {
      // An empty name is left out just like null. When read back, name keeps whatever the target
      // object already held, not an explicit empty string.
      if(str != "") {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        ProtoWriter.WriteString(str, dest);
      }
    }

    uint num1 = obj.startWaitTimeInSeconds;
    if(num1 != 0U) {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteUInt32(num1, dest);
    }

    uint num2 = obj.maxSkipWaitCost;
    if(num2 != 0U) {
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteUInt32(num2, dest);
    }

    ProtoWriter.AppendExtensionData(obj, dest);
  }
  /// <summary>
  /// Assigns each scalar field as it arrives, so if a field number appears twice the later value
  /// wins. Fields absent from the input keep the values already on obj, which for a newly created
  /// role are its defaults.
  /// </summary>
  private static AppProtos.QuestRole ReadQuestRole(AppProtos.QuestRole obj, ProtoBuf.ProtoReader source) {
    int num;
    while((num = source.ReadFieldHeader()) > 0) {
      uint num0;
      switch(num) {
        case 1:
          if((object)obj == null) {
            AppProtos.QuestRole newObj = new AppProtos.QuestRole();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          num0 = source.ReadUInt32();
          obj.id = num0;
          break;
        case 2:
          if((object)obj == null) {
            AppProtos.QuestRole newObj = new AppProtos.QuestRole();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          string str = source.ReadString();
          // Only a non-null string replaces the current name.
          if(str != null) obj.name = str;
          break;
        case 3:
          if((object)obj == null) {
            AppProtos.QuestRole newObj = new AppProtos.QuestRole();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          num0 = source.ReadUInt32();
          obj.startWaitTimeInSeconds = num0;
          break;
        case 4:
          if((object)obj == null) {
            AppProtos.QuestRole newObj = new AppProtos.QuestRole();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          num0 = source.ReadUInt32();
          obj.maxSkipWaitCost = num0;
          break;
        default:
          if((object)obj == null) {
            AppProtos.QuestRole newObj = new AppProtos.QuestRole();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          source.AppendExtensionData(obj);
          break;
      }
    }
    if((object)obj == null) {
      AppProtos.QuestRole newObj = new AppProtos.QuestRole();
      ProtoReader.NoteObject(newObj, source);
      obj = newObj;
    }
    return obj;
  }
  /// <summary>
  /// Writes the nested payload security block as field 1 and questId as a signed varint in field 2,
  /// omitted when it is 0. A negative questId is still written, and as a signed 32-bit varint it
  /// takes ten bytes.
  /// </summary>
  private static void WriteQuestSkipWaitRequest(AppProtos.QuestSkipWaitRequest obj, ProtoBuf.ProtoWriter dest) {
    if(((object)obj).GetType() != typeof(AppProtos.QuestSkipWaitRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.QuestSkipWaitRequest),((object)obj).GetType());
    AppProtos.PayloadSecurity val1 = obj.payloadSecurity;
    if(val1 != null) {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      var token0 = ProtoWriter.StartSubItem(val1, dest);
      WritePayloadSecurity(val1, dest);
      ProtoWriter.EndSubItem(token0, dest);
    }
    int num0 = obj.questId;
    if(num0 != 0) {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(num0, dest);
    }

    ProtoWriter.AppendExtensionData(obj, dest);
  }
  /// <summary>
  /// Uses the same lazy creation and merge pattern as ReadQuestLine. payloadSecurity merges into
  /// any instance already on obj, while questId is simply overwritten by the last occurrence.
  /// </summary>
  private static AppProtos.QuestSkipWaitRequest ReadQuestSkipWaitRequest(AppProtos.QuestSkipWaitRequest obj, ProtoBuf.ProtoReader source) {
    int num;
    while((num = source.ReadFieldHeader()) > 0) {
      switch(num) {
        case 1:
          if((object)obj == null) {
            AppProtos.QuestSkipWaitRequest newObj = new AppProtos.QuestSkipWaitRequest();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          AppProtos.PayloadSecurity payloadSecurity = obj.payloadSecurity;
          var token0 = ProtoReader.StartSubItem(source);
          AppProtos.PayloadSecurity readPayloadSecurity = ReadPayloadSecurity(payloadSecurity, source);
          ProtoReader.EndSubItem(token0, source);
          readPayloadSecurity = readPayloadSecurity ?? null;
          if(readPayloadSecurity != null) obj.payloadSecurity = readPayloadSecurity;
          break;
        case 2:
          if((object)obj == null) {
            AppProtos.QuestSkipWaitRequest newObj = new AppProtos.QuestSkipWaitRequest();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          int num0 = source.ReadInt32();
          obj.questId = num0;
          break;
        default:
          if((object)obj == null) {
            AppProtos.QuestSkipWaitRequest newObj = new AppProtos.QuestSkipWaitRequest();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          source.AppendExtensionData(obj);
          break;
      }
    }
    if((object)obj == null) {
      AppProtos.QuestSkipWaitRequest newObj = new AppProtos.QuestSkipWaitRequest();
      ProtoReader.NoteObject(newObj, source);
      obj = newObj;
    }
    return obj;
  }
  private static void WriteQuestSkipWaitResponse(AppProtos.QuestSkipWaitResponse obj, ProtoBuf.ProtoWriter dest) {
    if(((object)obj).GetType() != typeof(AppProtos.QuestSkipWaitResponse)) TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.QuestSkipWaitResponse),((object)obj).GetType());
    AppProtos.PayloadSecurity val1 = obj.payloadSecurity;
    if(val1 != null) {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      var token0 = ProtoWriter.StartSubItem(val1, dest);
      WritePayloadSecurity(val1, dest);
      ProtoWriter.EndSubItem(token0, dest);
    }
    AppProtos.QuestSkipWaitResponse.Status num0 = obj.status;
    // Unlike the other scalar fields, status has no default check, so field 2 is always written,
    // even when status holds the enum's default value. That makes even a default response
    // non-empty on the wire.
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    switch(num0) {
      case AppProtos.QuestSkipWaitResponse.Status.Success:
        ProtoWriter.WriteInt32((int)AppProtos.QuestSkipWaitResponse.Status.Success, dest);
        break;
      case AppProtos.QuestSkipWaitResponse.Status.ProtoResponseMappingError:
        ProtoWriter.WriteInt32((int)AppProtos.QuestSkipWaitResponse.Status.ProtoResponseMappingError, dest);
        break;
      case AppProtos.QuestSkipWaitResponse.Status.InsufficientFunds:
        ProtoWriter.WriteInt32((int)AppProtos.QuestSkipWaitResponse.Status.InsufficientFunds, dest);
        break;
      case AppProtos.QuestSkipWaitResponse.Status.InvalidQuestId:
        ProtoWriter.WriteInt32((int)AppProtos.QuestSkipWaitResponse.Status.InvalidQuestId, dest);
        break;
      default:
        // An undeclared status throws here, after the payload security sub-message and the field 2
        // header have already gone to dest.
        ProtoWriter.ThrowEnumException(dest, num0);
        break;
    }
    // balanceHardCurrency is written as field 3 only when non-zero, so a zero balance cannot be
    // told apart on the wire from a missing one.
    int num1 = obj.balanceHardCurrency;
    if(num1 != 0) {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(num1, dest);
    }

    ProtoWriter.AppendExtensionData(obj, dest);
  }
  /// <summary>
  /// status is decoded into the local num0, which starts at the enum's default. It is assigned to
  /// obj only when field 2 is present, so if field 2 is absent obj.status keeps its previous value.
  /// </summary>
  private static AppProtos.QuestSkipWaitResponse ReadQuestSkipWaitResponse(AppProtos.QuestSkipWaitResponse obj, ProtoBuf.ProtoReader source) {
    AppProtos.QuestSkipWaitResponse.Status num0 = default(AppProtos.QuestSkipWaitResponse.Status);
    int num;
    while((num = source.ReadFieldHeader()) > 0) {
      switch(num) {
        case 1:
          if((object)obj == null) {
            AppProtos.QuestSkipWaitResponse newObj = new AppProtos.QuestSkipWaitResponse();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          AppProtos.PayloadSecurity payloadSecurity = obj.payloadSecurity;
          var token0 = ProtoReader.StartSubItem(source);
          AppProtos.PayloadSecurity readPayloadSecurity = ReadPayloadSecurity(payloadSecurity, source);
          ProtoReader.EndSubItem(token0, source);
          readPayloadSecurity = readPayloadSecurity ?? null;
          if(readPayloadSecurity != null) obj.payloadSecurity = readPayloadSecurity;
          break;
        case 2:
          if((object)obj == null) {
            AppProtos.QuestSkipWaitResponse newObj = new AppProtos.QuestSkipWaitResponse();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          var token1 = source.ReadInt32();
          // Uses the same mapping as the skip-wait ReadStatus overload, written out inline: a
          // known integer becomes its member, and any other integer throws.
          switch(token1) {
            case (int)AppProtos.QuestSkipWaitResponse.Status.Success: num0 = AppProtos.QuestSkipWaitResponse.Status.Success; break;
            case (int)AppProtos.QuestSkipWaitResponse.Status.ProtoResponseMappingError: num0 = AppProtos.QuestSkipWaitResponse.Status.ProtoResponseMappingError; break;
            case (int)AppProtos.QuestSkipWaitResponse.Status.InsufficientFunds: num0 = AppProtos.QuestSkipWaitResponse.Status.InsufficientFunds; break;
            case (int)AppProtos.QuestSkipWaitResponse.Status.InvalidQuestId: num0 = AppProtos.QuestSkipWaitResponse.Status.InvalidQuestId; break;
            default:
              source.ThrowEnumException(typeof(AppProtos.QuestSkipWaitResponse.Status), token1); break;
          }
          obj.status = num0;
          break;
        case 3:
          if((object)obj == null) {
            AppProtos.QuestSkipWaitResponse newObj = new AppProtos.QuestSkipWaitResponse();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          // Read as a signed 32-bit value, matching WriteInt32 on the write side, so negative
          // balances round-trip.
          int num1 = source.ReadInt32();
          obj.balanceHardCurrency = num1;
          break;
        default:
          if((object)obj == null) {
            AppProtos.QuestSkipWaitResponse newObj = new AppProtos.QuestSkipWaitResponse();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          source.AppendExtensionData(obj);
          break;
      }
    }
    if((object)obj == null) {
      AppProtos.QuestSkipWaitResponse newObj = new AppProtos.QuestSkipWaitResponse();
      ProtoReader.NoteObject(newObj, source);
      obj = newObj;
    }
    return obj;
  }
  /// <summary>
  /// Overload for the skip-wait status, chosen by parameter type. It always writes field 1 with
  /// varint wire type, encoding the same four members that WriteQuestSkipWaitResponse writes as its
  /// field 2.
  /// </summary>
  private static void WriteStatus(AppProtos.QuestSkipWaitResponse.Status value, ProtoBuf.ProtoWriter dest) {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    switch(value) {
      case AppProtos.QuestSkipWaitResponse.Status.Success:
        ProtoWriter.WriteInt32((int)AppProtos.QuestSkipWaitResponse.Status.Success, dest);
        break;
      case AppProtos.QuestSkipWaitResponse.Status.ProtoResponseMappingError:
        ProtoWriter.WriteInt32((int)AppProtos.QuestSkipWaitResponse.Status.ProtoResponseMappingError, dest);
        break;
      case AppProtos.QuestSkipWaitResponse.Status.InsufficientFunds:
        ProtoWriter.WriteInt32((int)AppProtos.QuestSkipWaitResponse.Status.InsufficientFunds, dest);
        break;
      case AppProtos.QuestSkipWaitResponse.Status.InvalidQuestId:
        ProtoWriter.WriteInt32((int)AppProtos.QuestSkipWaitResponse.Status.InvalidQuestId, dest);
        break;
      default:
        ProtoWriter.ThrowEnumException(dest, value);
        break;
    }
  }
  /// <summary>
  /// Counterpart of the overload above. It reads only the varint payload after a header the caller
  /// has consumed, and an unlisted integer goes to ThrowEnumException.
  /// </summary>
  private static AppProtos.QuestSkipWaitResponse.Status ReadStatus(AppProtos.QuestSkipWaitResponse.Status value, ProtoBuf.ProtoReader source) {
    var token0 = source.ReadInt32();
    switch(token0) {
      case (int)AppProtos.QuestSkipWaitResponse.Status.Success: value = AppProtos.QuestSkipWaitResponse.Status.Success; break;
      case (int)AppProtos.QuestSkipWaitResponse.Status.ProtoResponseMappingError: value = AppProtos.QuestSkipWaitResponse.Status.ProtoResponseMappingError; break;
      case (int)AppProtos.QuestSkipWaitResponse.Status.InsufficientFunds: value = AppProtos.QuestSkipWaitResponse.Status.InsufficientFunds; break;
      case (int)AppProtos.QuestSkipWaitResponse.Status.InvalidQuestId: value = AppProtos.QuestSkipWaitResponse.Status.InvalidQuestId; break;
      default:
        source.ThrowEnumException(typeof(AppProtos.QuestSkipWaitResponse.Status), token0); break;
    }
    return value;
  }
  /// <summary>
  /// Writes the npc and dialogue sub-messages as fields 1 and 2 and the marker string as field 3.
  /// Null sub-messages and a null or empty marker are left out. obj must be non-null and exactly
  /// RandomNpc.
  /// </summary>
  private static void WriteRandomNpc(AppProtos.RandomNpc obj, ProtoBuf.ProtoWriter dest) {
    if(((object)obj).GetType() != typeof(AppProtos.RandomNpc)) TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.RandomNpc),((object)obj).GetType());
    AppProtos.Npc val1 = obj.npc;
    if(val1 != null) {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      var token0 = ProtoWriter.StartSubItem(val1, dest);
      WriteNpc(val1, dest);
      ProtoWriter.EndSubItem(token0, dest);
    }
    AppProtos.Dialogue val2 = obj.dialogue;
    if(val2 != null) {
      ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      var token1 = ProtoWriter.StartSubItem(val2, dest);
      WriteDialogue(val2, dest);
      ProtoWriter.EndSubItem(token1, dest);
    }
    string str = obj.randomNpcMarker;
    if(str != null) {
      if(str != "") {
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        ProtoWriter.WriteString(str, dest);
      }
    }

    ProtoWriter.AppendExtensionData(obj, dest);
  }
  /// <summary>
  /// Follows the same pattern as the other Read methods. npc and dialogue merge into any instances
  /// already on obj, the marker is replaced by a non-null string, and an empty input still yields a
  /// new RandomNpc.
  /// </summary>
  private static AppProtos.RandomNpc ReadRandomNpc(AppProtos.RandomNpc obj, ProtoBuf.ProtoReader source) {
    int num;
    while((num = source.ReadFieldHeader()) > 0) {
      switch(num) {
        case 1:
          if((object)obj == null) {
            AppProtos.RandomNpc newObj = new AppProtos.RandomNpc();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          AppProtos.Npc npc = obj.npc;
          var token0 = ProtoReader.StartSubItem(source);
          AppProtos.Npc readNpc = ReadNpc(npc, source);
          ProtoReader.EndSubItem(token0, source);
          readNpc = readNpc ?? null;
          if(readNpc != null) obj.npc = readNpc;
          break;
        case 2:
          if((object)obj == null) {
            AppProtos.RandomNpc newObj = new AppProtos.RandomNpc();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          AppProtos.Dialogue dialogue = obj.dialogue;
          var token1 = ProtoReader.StartSubItem(source);
          AppProtos.Dialogue readDialogue = ReadDialogue(dialogue, source);
          ProtoReader.EndSubItem(token1, source);
          readDialogue = readDialogue ?? null;
          if(readDialogue != null) obj.dialogue = readDialogue;
          break;
        case 3:
          if((object)obj == null) {
            AppProtos.RandomNpc newObj = new AppProtos.RandomNpc();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          string str = source.ReadString();
          if(str != null) obj.randomNpcMarker = str;
          break;
        default:
          if((object)obj == null) {
            AppProtos.RandomNpc newObj = new AppProtos.RandomNpc();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
          }
          source.AppendExtensionData(obj);
          break;
      }
    }
    if((object)obj == null) {
      AppProtos.RandomNpc newObj = new AppProtos.RandomNpc();
      ProtoReader.NoteObject(newObj, source);
      obj = newObj;
    }
    return obj;
  }
  /// <summary>
  /// Writes the award type as field 1 and refId and quantity as signed varint fields 2 and 3. Each
  /// is left out when it is Cash or 0, and obj must be non-null and exactly RandomRewardContent.
  /// </summary>
  private static void WriteRandomRewardContent(AppProtos.RandomRewardContent obj, ProtoBuf.ProtoWriter dest) {
    if(((object)obj).GetType() != typeof(AppProtos.RandomRewardContent)) TypeModel.ThrowUnexpectedSubtype(typeof(AppProtos.RandomRewardContent),((object)obj).GetType());
    AppProtos.AwardableEnum num0 = obj.type;
    // The Cash check comes before the header, so a type of Cash writes nothing at all for
    // field 1. Any other declared member is written as its integer value, and an undeclared value
    // throws after the header.
    if(num0 != AppProtos.AwardableEnum.Cash) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      switch(num0) {
        case AppProtos.AwardableEnum.Cash:
          ProtoWriter.WriteInt32((int)AppProtos.AwardableEnum.Cash, dest);
          break;
        case AppProtos.AwardableEnum.Gems:
          ProtoWriter.WriteInt32((int)AppProtos.AwardableEnum.Gems, dest);
          break;
        case AppProtos.AwardableEnum.XP:
          ProtoWriter.WriteInt32((int)AppProtos.AwardableEnum.XP, dest);
          break;
        case AppProtos.AwardableEnum.Energy:
          ProtoWriter.WriteInt32((int)AppProtos.AwardableEnum.Energy, dest);
          break;
        case AppProtos.AwardableEnum.ProjectPoints:
          ProtoWriter.WriteInt32((int)AppProtos.AwardableEnum.ProjectPoints, dest);
          break;
        case AppProtos.AwardableEnum.Fame:
          ProtoWriter.WriteInt32((int)AppProtos.AwardableEnum.Fame, dest);
          break;
        case AppProtos.AwardableEnum.InspirationLove:
          ProtoWriter.WriteInt32((int)AppProtos.AwardableEnum.InspirationLove, dest);
          break;
        case AppProtos.AwardableEnum.InspirationAdventure:
          ProtoWriter.WriteInt32((int)AppProtos.AwardableEnum.InspirationAdventure, dest);
          break;
        case AppProtos.AwardableEnum.InspirationRage:
          ProtoWriter.WriteInt32((int)AppProtos.AwardableEnum.InspirationRage, dest);
          break;
        case AppProtos.AwardableEnum.InspirationPower:
          ProtoWriter.WriteInt32((int)AppProtos.AwardableEnum.InspirationPower, dest);
          break;
        case AppProtos.AwardableEnum.InspirationBeauty:
          ProtoWriter.WriteInt32((int)AppProtos.AwardableEnum.InspirationBeauty, dest);
          break;
        case AppProtos.AwardableEnum.InspirationMagic:
          ProtoWriter.WriteInt32((int)AppProtos.AwardableEnum.InspirationMagic, dest);
          break;
        case AppProtos.AwardableEnum.InspirationFun:
          ProtoWriter.WriteInt32((int)AppProtos.AwardableEnum.InspirationFun, dest);
          break;
        case AppProtos.AwardableEnum.ItemBody:
          ProtoWriter.WriteInt32((int)AppProtos.AwardableEnum.ItemBody, dest);
          break;
        case AppProtos.AwardableEnum.ItemFurniture:
          ProtoWriter.WriteInt32((int)AppProtos.AwardableEnum.ItemFurniture, dest);
          break;
        case AppProtos.AwardableEnum.EnergyCap:
          ProtoWriter.WriteInt32((int)AppProtos.AwardableEnum.EnergyCap, dest);
          break;
        default:
          ProtoWriter.ThrowEnumException(dest, num0);
          break;
      }
    }

    int num1 = obj.refId;
    if(num1 != 0) {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(num1, dest);
    }

    // A quantity of 0 is omitted like refId, so readers see the same result as when no quantity
    // was given.
    int num2 = obj.quantity;
    if(num2 != 0) {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(num2, dest);
    }

    // Appends retained unknown fields last, after the three known fields, as every other Write
    // method here does.
    ProtoWriter.AppendExtensionData(obj, dest);
  }
}
