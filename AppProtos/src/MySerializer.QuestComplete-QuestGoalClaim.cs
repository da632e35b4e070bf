/*
 * Reads a quest definition from protobuf input, and reads and writes the request and response
 * messages for completing a quest and for claiming one quest goal. Each reader loops over field
 * headers until the current message or sub-message ends, and creates its target object lazily so
 * that an empty message still yields an object. Nested messages such as outcomes, goals, awards
 * and PayloadSecurity are handed to matching Read or Write helpers between StartSubItem and
 * EndSubItem calls. Writers leave out default values: null references, zero ids, empty strings and
 * the first status value. Unknown fields are kept as extension data on read and appended on write,
 * so they survive a read and write round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using AppProtos;

public sealed partial class MySerializer : ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Fills a Quest from the reader's current message and returns it. When instance is null, a new
  /// Quest is created on the first field or at the end. When an object is passed in, fields are
  /// merged into it: scalars overwrite, sub-messages merge, and list fields append.
  /// </summary>
  private static global::AppProtos.Quest ReadQuest(global::AppProtos.Quest instance, ProtoBuf.ProtoReader source)
  {
    int fieldNumber;
    // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
    // loop. Each case reads exactly one value, or one run of list entries, for its field number.
    while ((fieldNumber = source.ReadFieldHeader()) > 0)
      switch (fieldNumber)
      {
        case 1:
          // This lazy creation repeats in every case because any field may come first. NoteObject
          // registers the new object with the reader before any nested data is read, so reference
          // tracking in the library can resolve it.
          if (instance == null)
          {
            global::AppProtos.Quest quest = new global::AppProtos.Quest();
            ProtoReader.NoteObject((object) quest, source);
            instance = quest;
          }
          // A varint is read as an unsigned 32-bit value. A later occurrence of field 1 overwrites
          // an earlier one, in the usual protobuf last-wins way.
          uint newValue1 = source.ReadUInt32();
          instance.id = newValue1;
          continue;
        case 2:
          if (instance == null)
          {
            global::AppProtos.Quest quest = new global::AppProtos.Quest();
            ProtoReader.NoteObject((object) quest, source);
            instance = quest;
          }
          string str1 = source.ReadString();
          // A null string leaves the name unchanged rather than clearing it. The same guard
          // applies to locName and filename.
          if (str1 != null)
          {
            instance.name = str1;
            continue;
          }
          continue;
        case 3:
          if (instance == null)
          {
            global::AppProtos.Quest quest = new global::AppProtos.Quest();
            ProtoReader.NoteObject((object) quest, source);
            instance = quest;
          }
          string str2 = source.ReadString();
          if (str2 != null)
          {
            instance.locName = str2;
            continue;
          }
          continue;
        case 4:
          if (instance == null)
          {
            global::AppProtos.Quest quest = new global::AppProtos.Quest();
            ProtoReader.NoteObject((object) quest, source);
            instance = quest;
          }
          uint newValue2 = source.ReadUInt32();
          instance.failTime = newValue2;
          continue;
        case 5:
          if (instance == null)
          {
            global::AppProtos.Quest quest = new global::AppProtos.Quest();
            ProtoReader.NoteObject((object) quest, source);
            instance = quest;
          }
          uint newValue3 = source.ReadUInt32();
          instance.absoluteTime = newValue3;
          continue;
        case 6:
          if (instance == null)
          {
            global::AppProtos.Quest quest = new global::AppProtos.Quest();
            ProtoReader.NoteObject((object) quest, source);
            instance = quest;
          }
          bool flag1 = source.ReadBoolean();
          instance.hideTimer = flag1;
          continue;
        case 7:
          if (instance == null)
          {
            global::AppProtos.Quest quest = new global::AppProtos.Quest();
            ProtoReader.NoteObject((object) quest, source);
            instance = quest;
          }
          // The current success outcome is passed in so that a second occurrence of field 7 merges
          // into the same Outcome instead of replacing it. If success is null, ReadOutcome is
          // given null.
          global::AppProtos.Outcome outcome1 = instance.success;
          // StartSubItem limits reading to the length-prefixed bytes of this field, so that
          // ReadOutcome stops at its own end. EndSubItem must be called with the same token before
          // the outer loop continues.
          SubItemToken subItemToken1 = ProtoReader.StartSubItem(source);
          global::AppProtos.Outcome newObj1 = ReadOutcome(outcome1, source);
          ProtoReader.EndSubItem(subItemToken1, source);
          global::AppProtos.Outcome outcome2 = newObj1;
          // Only a non-null result is stored, so an existing outcome is never cleared by this
          // field.
          if (outcome2 != null)
          {
            instance.success = outcome2;
            continue;
          }
          continue;
        case 8:
          if (instance == null)
          {
            global::AppProtos.Quest quest = new global::AppProtos.Quest();
            ProtoReader.NoteObject((object) quest, source);
            instance = quest;
          }
          // The fail outcome is merged in the same way as success, but from field 8.
          global::AppProtos.Outcome outcome3 = instance.fail;
          SubItemToken subItemToken2 = ProtoReader.StartSubItem(source);
          global::AppProtos.Outcome newObj2 = ReadOutcome(outcome3, source);
          ProtoReader.EndSubItem(subItemToken2, source);
          global::AppProtos.Outcome outcome4 = newObj2;
          if (outcome4 != null)
          {
            instance.fail = outcome4;
            continue;
          }
          continue;
        case 9:
          if (instance == null)
          {
            global::AppProtos.Quest quest = new global::AppProtos.Quest();
            ProtoReader.NoteObject((object) quest, source);
            instance = quest;
          }
          // Field 9 is repeated and holds one Goal message per entry. The existing goals list, if
          // any, is appended to and not cleared, so merging into a Quest that already has goals
          // adds to them.
          List<global::AppProtos.Goal> goalList1 = instance.goals ?? new List<global::AppProtos.Goal>();
          // The field number is captured so that TryReadFieldHeader can take in the next header
          // only when it is also field 9. For example, three back-to-back field-9 entries are read
          // in one pass of this loop, and a following field 10 is left for ReadFieldHeader.
          int fieldNumber1 = source.FieldNumber;
          do
          {
            List<global::AppProtos.Goal> goalList2 = goalList1;
            SubItemToken subItemToken3 = ProtoReader.StartSubItem(source);
            // Null is passed so that every entry becomes a fresh Goal rather than merging into an
            // earlier one.
            global::AppProtos.Goal newObj3 = ReadGoal((global::AppProtos.Goal) null, source);
            ProtoReader.EndSubItem(subItemToken3, source);
            goalList2.Add(newObj3);
          }
          while (source.TryReadFieldHeader(fieldNumber1));
          continue;
        case 10:
          if (instance == null)
          {
            global::AppProtos.Quest quest = new global::AppProtos.Quest();
            ProtoReader.NoteObject((object) quest, source);
            instance = quest;
          }
          uint newValue4 = source.ReadUInt32();
          instance.goalId = newValue4;
          continue;
        case 11:
          if (instance == null)
          {
            global::AppProtos.Quest quest = new global::AppProtos.Quest();
            ProtoReader.NoteObject((object) quest, source);
            instance = quest;
          }
          string str3 = source.ReadString();
          if (str3 != null)
          {
            instance.filename = str3;
            continue;
          }
          continue;
        case 12:
          if (instance == null)
          {
            global::AppProtos.Quest quest = new global::AppProtos.Quest();
            ProtoReader.NoteObject((object) quest, source);
            instance = quest;
          }
          bool flag2 = source.ReadBoolean();
          instance.ignoreForRandomQuest = flag2;
          continue;
        case 13:
          if (instance == null)
          {
            global::AppProtos.Quest quest = new global::AppProtos.Quest();
            ProtoReader.NoteObject((object) quest, source);
            instance = quest;
          }
          uint newValue5 = source.ReadUInt32();
          instance.questRoleId = newValue5;
          continue;
        // Any field number without a case, including fields added later to the message, ends up
        // here.
        default:
          if (instance == null)
          {
            global::AppProtos.Quest quest = new global::AppProtos.Quest();
            ProtoReader.NoteObject((object) quest, source);
            instance = quest;
          }
          // The raw bytes of the unknown field are stored on the instance through IExtensible, so
          // a later write can emit them again.
          source.AppendExtensionData((IExtensible) instance);
          continue;
      }
    // Empty input, with no fields at all, still returns a new Quest. The result is therefore never
    // null.
    if (instance == null)
    {
      global::AppProtos.Quest quest = new global::AppProtos.Quest();
      ProtoReader.NoteObject((object) quest, source);
      instance = quest;
    }
    return instance;
  }

  /// <summary>
  /// Writes the fields of a QuestCompleteRequest in field-number order, followed by any extension
  /// data. The exact-type check rejects subclasses, because only the fields of this type would be
  /// written.
  /// </summary>
  private static void WriteQuestCompleteRequest(global::AppProtos.QuestCompleteRequest instance, ProtoBuf.ProtoWriter dest)
  {
    if (instance.GetType() != typeof (global::AppProtos.QuestCompleteRequest))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::AppProtos.QuestCompleteRequest), instance.GetType());
    // A null payloadSecurity writes nothing, so the reader leaves its own value unchanged.
    if (instance.payloadSecurity != null)
    {
      // WireType.String is the length-delimited wire type that nested messages use. StartSubItem
      // and EndSubItem together produce the length prefix around what WritePayloadSecurity writes.
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem((object) instance.payloadSecurity, dest);
      WritePayloadSecurity(instance.payloadSecurity, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    int questId = instance.questId;
    // Zero is the protobuf default and is not written. For example, a questId of 0 produces no
    // field 2, and a reader keeps whatever value its target already holds.
    if (questId != 0)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(questId, dest);
    }
    string questContext = instance.questContext;
    // Both null and empty questContext are left out. A reader therefore cannot tell an empty
    // string from a missing one.
    if (questContext != null && !(questContext == ""))
    {
      ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
      ProtoWriter.WriteString(questContext, dest);
    }
    // Unknown fields picked up by an earlier read are emitted last, after the known fields.
    ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  /// <summary>
  /// Mirrors WriteQuestCompleteRequest: field 1 is the nested PayloadSecurity, field 2 is questId
  /// and field 3 is questContext. Unknown fields go to extension data.
  /// </summary>
  private static global::AppProtos.QuestCompleteRequest ReadQuestCompleteRequest(global::AppProtos.QuestCompleteRequest instance, ProtoBuf.ProtoReader source)
  {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0)
      switch (fieldNumber)
      {
        case 1:
          if (instance == null)
          {
            global::AppProtos.QuestCompleteRequest completeRequest = new global::AppProtos.QuestCompleteRequest();
            ProtoReader.NoteObject((object) completeRequest, source);
            instance = completeRequest;
          }
          // The existing payloadSecurity is passed on so that repeated field-1 entries merge into
          // one object.
          global::AppProtos.PayloadSecurity payloadSecurity = instance.payloadSecurity;
          SubItemToken subItemToken = ProtoReader.StartSubItem(source);
          global::AppProtos.PayloadSecurity newObj = ReadPayloadSecurity(payloadSecurity, source);
          ProtoReader.EndSubItem(subItemToken, source);
          global::AppProtos.PayloadSecurity payloadSecurity1 = newObj;
          if (payloadSecurity1 != null)
          {
            instance.payloadSecurity = payloadSecurity1;
            continue;
          }
          continue;
        case 2:
          if (instance == null)
          {
            global::AppProtos.QuestCompleteRequest completeRequest = new global::AppProtos.QuestCompleteRequest();
            ProtoReader.NoteObject((object) completeRequest, source);
            instance = completeRequest;
          }
          // The value is read as a signed 32-bit varint, to match WriteInt32 on the writing side.
          int questId = source.ReadInt32();
          instance.questId = questId;
          continue;
        case 3:
          if (instance == null)
          {
            global::AppProtos.QuestCompleteRequest completeRequest = new global::AppProtos.QuestCompleteRequest();
            ProtoReader.NoteObject((object) completeRequest, source);
            instance = completeRequest;
          }
          // A null string leaves questContext unchanged.
          string str = source.ReadString();
          if (str != null)
          {
            instance.questContext = str;
            continue;
          }
          continue;
        default:
          if (instance == null)
          {
            global::AppProtos.QuestCompleteRequest completeRequest = new global::AppProtos.QuestCompleteRequest();
            ProtoReader.NoteObject((object) completeRequest, source);
            instance = completeRequest;
          }
          source.AppendExtensionData((IExtensible) instance);
          continue;
      }
    // A message with no fields still produces a new request object.
    if (instance == null)
    {
      global::AppProtos.QuestCompleteRequest completeRequest = new global::AppProtos.QuestCompleteRequest();
      ProtoReader.NoteObject((object) completeRequest, source);
      instance = completeRequest;
    }
    return instance;
  }

  /// <summary>
  /// Writes the payloadSecurity, the status, every item award and every level award, and then the
  /// extension data. Lists are written as one field entry per element, under fields 3 and 4.
  /// </summary>
  private static void WriteQuestCompleteResponse(global::AppProtos.QuestCompleteResponse instance, ProtoBuf.ProtoWriter dest)
  {
    if (instance.GetType() != typeof (global::AppProtos.QuestCompleteResponse))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::AppProtos.QuestCompleteResponse), instance.GetType());
    if (instance.payloadSecurity != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem((object) instance.payloadSecurity, dest);
      WritePayloadSecurity(instance.payloadSecurity, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    QuestCompleteResponse.Status status = instance.status;
    // Success is treated as the default and is skipped, so a message with Success carries no field
    // 2 at all. A reader then keeps the status already held by its target object.
    if (status != QuestCompleteResponse.Status.Success)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      // Statuses map to wire numbers 1 to 3. Any other enum value, such as one cast from an
      // integer, goes to ThrowEnumException, and the reference to dest is used in its report.
      switch (status)
      {
        case QuestCompleteResponse.Status.Success:
          ProtoWriter.WriteInt32(1, dest);
          break;
        case QuestCompleteResponse.Status.FailedBadTime:
          ProtoWriter.WriteInt32(2, dest);
          break;
        case QuestCompleteResponse.Status.FailedNotVerified:
          ProtoWriter.WriteInt32(3, dest);
          break;
        default:
          ProtoWriter.ThrowEnumException(dest, (object) status);
          break;
      }
    }
    // A null awards list writes nothing, and so does an empty list. Each element becomes its own
    // length-delimited field-3 entry, in list order.
    if (instance.awards != null)
    {
      // The list's struct enumerator is used directly and disposed in finally, so the loop ends
      // cleanly even when WriteItemAwarded throws.
      List<ItemAwarded>.Enumerator enumerator = instance.awards.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          ItemAwarded current = enumerator.Current;
          ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
          SubItemToken token = ProtoWriter.StartSubItem((object) current, dest);
          WriteItemAwarded(current, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }
      finally
      {
        enumerator.Dispose();
      }
    }
    // Level awards follow the same per-element pattern under field 4, after all the item awards.
    if (instance.levelAwards != null)
    {
      List<LevelAward>.Enumerator enumerator2 = instance.levelAwards.GetEnumerator();
      try
      {
        while (enumerator2.MoveNext())
        {
          LevelAward current = enumerator2.Current;
          ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
          SubItemToken token = ProtoWriter.StartSubItem((object) current, dest);
          WriteLevelAward(current, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }
      finally
      {
        enumerator2.Dispose();
      }
    }
    // Extension data is written after all known fields.
    ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  /// <summary>
  /// Reads a QuestCompleteResponse, merging into instance when one is given. The status wire number
  /// is turned into an enum value, and each award entry is appended to its list.
  /// </summary>
  private static global::AppProtos.QuestCompleteResponse ReadQuestCompleteResponse(global::AppProtos.QuestCompleteResponse instance, ProtoBuf.ProtoReader source)
  {
    // This local holds the decoded status for field 2. It starts at the enum's default value and
    // is overwritten on every successful decode.
    QuestCompleteResponse.Status status = new QuestCompleteResponse.Status();
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
          if (instance == null)
          {
            global::AppProtos.QuestCompleteResponse completeResponse = new global::AppProtos.QuestCompleteResponse();
            ProtoReader.NoteObject((object) completeResponse, source);
            instance = completeResponse;
          }
          global::AppProtos.PayloadSecurity payloadSecurity = instance.payloadSecurity;
          SubItemToken subItemToken1 = ProtoReader.StartSubItem(source);
          global::AppProtos.PayloadSecurity newObj1 = ReadPayloadSecurity(payloadSecurity, source);
          ProtoReader.EndSubItem(subItemToken1, source);
          global::AppProtos.PayloadSecurity payloadSecurity1 = newObj1;
          if (payloadSecurity1 != null)
          {
            instance.payloadSecurity = payloadSecurity1;
            continue;
          }
          continue;
        case 2:
          if (instance == null)
          {
            global::AppProtos.QuestCompleteResponse completeResponse = new global::AppProtos.QuestCompleteResponse();
            ProtoReader.NoteObject((object) completeResponse, source);
            instance = completeResponse;
          }
          // The wire number is mapped back to an enum value. For example, 2 gives FailedBadTime,
          // while 0 or 9 reaches ThrowEnumException and so is never stored as a status.
          int num1 = source.ReadInt32();
          if (num1 == 1)
            status = QuestCompleteResponse.Status.Success;
          else if (num1 == 2)
            status = QuestCompleteResponse.Status.FailedBadTime;
          else if (num1 == 3)
            status = QuestCompleteResponse.Status.FailedNotVerified;
          else
            source.ThrowEnumException(typeof (QuestCompleteResponse.Status), num1);
          QuestCompleteResponse.Status status1 = status;
          // A later field 2 overwrites an earlier one.
          instance.status = status1;
          continue;
        case 3:
          if (instance == null)
          {
            global::AppProtos.QuestCompleteResponse completeResponse = new global::AppProtos.QuestCompleteResponse();
            ProtoReader.NoteObject((object) completeResponse, source);
            instance = completeResponse;
          }
          // Field 3 entries are appended to the existing awards list. Consecutive entries are read
          // together, because TryReadFieldHeader only accepts another field 3.
          List<ItemAwarded> itemAwardedList1 = instance.awards ?? new List<ItemAwarded>();
          int fieldNumber1 = source.FieldNumber;
          do
          {
            List<ItemAwarded> itemAwardedList2 = itemAwardedList1;
            SubItemToken subItemToken2 = ProtoReader.StartSubItem(source);
            // Each entry is read into a new ItemAwarded, because null is passed as the instance.
            ItemAwarded newObj2 = ReadItemAwarded((ItemAwarded) null, source);
            ProtoReader.EndSubItem(subItemToken2, source);
            itemAwardedList2.Add(newObj2);
          }
          while (source.TryReadFieldHeader(fieldNumber1));
          continue;
        case 4:
          if (instance == null)
          {
            global::AppProtos.QuestCompleteResponse completeResponse = new global::AppProtos.QuestCompleteResponse();
            ProtoReader.NoteObject((object) completeResponse, source);
            instance = completeResponse;
          }
          // Level awards under field 4 are read in the same way. Entries are appended, and a run
          // of consecutive field-4 headers is taken in one loop.
          List<LevelAward> levelAwardList1 = instance.levelAwards ?? new List<LevelAward>();
          int fieldNumber2 = source.FieldNumber;
          do
          {
            List<LevelAward> levelAwardList2 = levelAwardList1;
            SubItemToken subItemToken2 = ProtoReader.StartSubItem(source);
            LevelAward newObj2 = ReadLevelAward((LevelAward) null, source);
            ProtoReader.EndSubItem(subItemToken2, source);
            levelAwardList2.Add(newObj2);
          }
          while (source.TryReadFieldHeader(fieldNumber2));
          continue;
        default:
          if (instance == null)
          {
            global::AppProtos.QuestCompleteResponse completeResponse = new global::AppProtos.QuestCompleteResponse();
            ProtoReader.NoteObject((object) completeResponse, source);
            instance = completeResponse;
          }
          // Unknown fields are kept on the response for re-emission on write.
          source.AppendExtensionData((IExtensible) instance);
          continue;
      }
    }
    // A response with no fields still yields a new object, never null.
    if (instance == null)
    {
      global::AppProtos.QuestCompleteResponse completeResponse = new global::AppProtos.QuestCompleteResponse();
      ProtoReader.NoteObject((object) completeResponse, source);
      instance = completeResponse;
    }
    return instance;
  }

  /// <summary>
  /// Writes a QuestCompleteResponse.Status on its own as field 1, always including Success. The
  /// message writer, by contrast, leaves Success out. The wire numbers are the same 1 to 3 mapping,
  /// and unknown values throw.
  /// </summary>
  private static void WriteStatus(QuestCompleteResponse.Status instance, ProtoBuf.ProtoWriter dest)
  {
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    switch (instance)
    {
      case QuestCompleteResponse.Status.Success:
        ProtoWriter.WriteInt32(1, dest);
        break;
      case QuestCompleteResponse.Status.FailedBadTime:
        ProtoWriter.WriteInt32(2, dest);
        break;
      case QuestCompleteResponse.Status.FailedNotVerified:
        ProtoWriter.WriteInt32(3, dest);
        break;
      default:
        ProtoWriter.ThrowEnumException(dest, (object) instance);
        break;
    }
  }

  /// <summary>
  /// Decodes one varint into a QuestCompleteResponse.Status. The instance argument is not
  /// consulted, so the result depends only on the stream. Numbers outside 1 to 3 go to
  /// ThrowEnumException.
  /// </summary>
  private static QuestCompleteResponse.Status ReadStatus(QuestCompleteResponse.Status instance, ProtoBuf.ProtoReader source)
  {
    QuestCompleteResponse.Status status = new QuestCompleteResponse.Status();
    int num = source.ReadInt32();
    if (num == 1)
      status = QuestCompleteResponse.Status.Success;
    else if (num == 2)
      status = QuestCompleteResponse.Status.FailedBadTime;
    else if (num == 3)
      status = QuestCompleteResponse.Status.FailedNotVerified;
    else
      source.ThrowEnumException(typeof (QuestCompleteResponse.Status), num);
    return status;
  }

  /// <summary>
  /// Writes the payloadSecurity, questId and goalId of a QuestGoalClaimRequest, and then the
  /// extension data. As in the other writers, only the exact type is accepted.
  /// </summary>
  private static void WriteQuestGoalClaimRequest(global::AppProtos.QuestGoalClaimRequest instance, ProtoBuf.ProtoWriter dest)
  {
    if (instance.GetType() != typeof (global::AppProtos.QuestGoalClaimRequest))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::AppProtos.QuestGoalClaimRequest), instance.GetType());
    if (instance.payloadSecurity != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem((object) instance.payloadSecurity, dest);
      WritePayloadSecurity(instance.payloadSecurity, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    int questId = instance.questId;
    // A questId of 0 is left out. A reader then keeps the questId its target already holds.
    if (questId != 0)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(questId, dest);
    }
    int goalId = instance.goalId;
    // A goalId of 0 is left out in the same way, so a claim for goal 0 carries no field 3.
    if (goalId != 0)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(goalId, dest);
    }
    ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  /// <summary>
  /// Reads a QuestGoalClaimRequest. Field 1 merges into the existing payloadSecurity, and fields 2
  /// and 3 overwrite questId and goalId.
  /// </summary>
  private static global::AppProtos.QuestGoalClaimRequest ReadQuestGoalClaimRequest(global::AppProtos.QuestGoalClaimRequest instance, ProtoBuf.ProtoReader source)
  {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0)
      switch (fieldNumber)
      {
        case 1:
          if (instance == null)
          {
            global::AppProtos.QuestGoalClaimRequest questGoalClaimRequest = new global::AppProtos.QuestGoalClaimRequest();
            ProtoReader.NoteObject((object) questGoalClaimRequest, source);
            instance = questGoalClaimRequest;
          }
          global::AppProtos.PayloadSecurity payloadSecurity = instance.payloadSecurity;
          SubItemToken subItemToken = ProtoReader.StartSubItem(source);
          global::AppProtos.PayloadSecurity newObj = ReadPayloadSecurity(payloadSecurity, source);
          ProtoReader.EndSubItem(subItemToken, source);
          global::AppProtos.PayloadSecurity payloadSecurity1 = newObj;
          if (payloadSecurity1 != null)
          {
            instance.payloadSecurity = payloadSecurity1;
            continue;
          }
          continue;
        case 2:
          if (instance == null)
          {
            global::AppProtos.QuestGoalClaimRequest questGoalClaimRequest = new global::AppProtos.QuestGoalClaimRequest();
            ProtoReader.NoteObject((object) questGoalClaimRequest, source);
            instance = questGoalClaimRequest;
          }
          int num1 = source.ReadInt32();
          instance.questId = num1;
          continue;
        case 3:
          if (instance == null)
          {
            global::AppProtos.QuestGoalClaimRequest questGoalClaimRequest = new global::AppProtos.QuestGoalClaimRequest();
            ProtoReader.NoteObject((object) questGoalClaimRequest, source);
            instance = questGoalClaimRequest;
          }
          // A later field 3 overwrites an earlier goalId.
          int num2 = source.ReadInt32();
          instance.goalId = num2;
          continue;
        default:
          if (instance == null)
          {
            global::AppProtos.QuestGoalClaimRequest questGoalClaimRequest = new global::AppProtos.QuestGoalClaimRequest();
            ProtoReader.NoteObject((object) questGoalClaimRequest, source);
            instance = questGoalClaimRequest;
          }
          source.AppendExtensionData((IExtensible) instance);
          continue;
      }
    // An empty message still returns a new request object.
    if (instance == null)
    {
      global::AppProtos.QuestGoalClaimRequest questGoalClaimRequest = new global::AppProtos.QuestGoalClaimRequest();
      ProtoReader.NoteObject((object) questGoalClaimRequest, source);
      instance = questGoalClaimRequest;
    }
    return instance;
  }

  /// <summary>
  /// Writes a QuestGoalClaimResponse in the same layout as the quest-complete response:
  /// payloadSecurity, status, item awards under field 3 and level awards under field 4, then
  /// extension data.
  /// </summary>
  private static void WriteQuestGoalClaimResponse(global::AppProtos.QuestGoalClaimResponse instance, ProtoBuf.ProtoWriter dest)
  {
    if (instance.GetType() != typeof (global::AppProtos.QuestGoalClaimResponse))
      TypeModel.ThrowUnexpectedSubtype(typeof (global::AppProtos.QuestGoalClaimResponse), instance.GetType());
    if (instance.payloadSecurity != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
      SubItemToken token = ProtoWriter.StartSubItem((object) instance.payloadSecurity, dest);
      WritePayloadSecurity(instance.payloadSecurity, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    QuestGoalClaimResponse.Status status = instance.status;
    // ProtoResponseMappingError is treated as the default and is not written. Every other status is written as
    // field 2.
    if (status != QuestGoalClaimResponse.Status.ProtoResponseMappingError)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      // The seven statuses map to wire numbers 1 to 7 in the order listed. For example,
      // QuestExpired is written as 6, and any value outside the enum throws.
      switch (status)
      {
        case QuestGoalClaimResponse.Status.ProtoResponseMappingError:
          ProtoWriter.WriteInt32(1, dest);
          break;
        case QuestGoalClaimResponse.Status.Success:
          ProtoWriter.WriteInt32(2, dest);
          break;
        case QuestGoalClaimResponse.Status.RequirementsNotMet:
          ProtoWriter.WriteInt32(3, dest);
          break;
        case QuestGoalClaimResponse.Status.AlreadyClaimed:
          ProtoWriter.WriteInt32(4, dest);
          break;
        case QuestGoalClaimResponse.Status.UserDoesNotHaveThisQuest:
          ProtoWriter.WriteInt32(5, dest);
          break;
        case QuestGoalClaimResponse.Status.QuestExpired:
          ProtoWriter.WriteInt32(6, dest);
          break;
        case QuestGoalClaimResponse.Status.QuestNotStartedYet:
          ProtoWriter.WriteInt32(7, dest);
          break;
        default:
          ProtoWriter.ThrowEnumException(dest, (object) status);
          break;
      }
    }
    // Each item award is a separate field-3 entry. A null or empty list writes nothing.
    if (instance.awards != null)
    {
      List<ItemAwarded>.Enumerator enumerator = instance.awards.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          ItemAwarded current = enumerator.Current;
          ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
          SubItemToken token = ProtoWriter.StartSubItem((object) current, dest);
          WriteItemAwarded(current, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }
      finally
      {
        enumerator.Dispose();
      }
    }
    // Level awards are written one field-4 entry per element, after the item awards.
    if (instance.levelAwards != null)
    {
      List<LevelAward>.Enumerator enumerator2 = instance.levelAwards.GetEnumerator();
      try
      {
        while (enumerator2.MoveNext())
        {
          LevelAward current = enumerator2.Current;
          ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
          SubItemToken token = ProtoWriter.StartSubItem((object) current, dest);
          WriteLevelAward(current, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }
      finally
      {
        enumerator2.Dispose();
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) instance, dest);
  }

  /// <summary>
  /// Reads a QuestGoalClaimResponse, merging into instance when one is given. Field 2 is decoded
  /// through the 1 to 7 status mapping, and list entries are appended.
  /// </summary>
  private static global::AppProtos.QuestGoalClaimResponse ReadQuestGoalClaimResponse(global::AppProtos.QuestGoalClaimResponse instance, ProtoBuf.ProtoReader source)
  {
    // The local is reused for every field-2 occurrence, and only a wire number from 1 to 7 assigns
    // it.
    QuestGoalClaimResponse.Status status = new QuestGoalClaimResponse.Status();
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
          if (instance == null)
          {
            global::AppProtos.QuestGoalClaimResponse goalClaimResponse = new global::AppProtos.QuestGoalClaimResponse();
            ProtoReader.NoteObject((object) goalClaimResponse, source);
            instance = goalClaimResponse;
          }
          global::AppProtos.PayloadSecurity payloadSecurity = instance.payloadSecurity;
          SubItemToken subItemToken1 = ProtoReader.StartSubItem(source);
          global::AppProtos.PayloadSecurity newObj1 = ReadPayloadSecurity(payloadSecurity, source);
          ProtoReader.EndSubItem(subItemToken1, source);
          global::AppProtos.PayloadSecurity payloadSecurity1 = newObj1;
          if (payloadSecurity1 != null)
          {
            instance.payloadSecurity = payloadSecurity1;
            continue;
          }
          continue;
        case 2:
          if (instance == null)
          {
            global::AppProtos.QuestGoalClaimResponse goalClaimResponse = new global::AppProtos.QuestGoalClaimResponse();
            ProtoReader.NoteObject((object) goalClaimResponse, source);
            instance = goalClaimResponse;
          }
          int num = source.ReadInt32();
          // For example, 3 decodes to RequirementsNotMet and 7 to FailedBadTime. Any other
          // number, including 0, goes to ThrowEnumException.
          if (num == 1)
            status = QuestGoalClaimResponse.Status.ProtoResponseMappingError;
          else if (num == 2)
            status = QuestGoalClaimResponse.Status.Success;
          else if (num == 3)
            status = QuestGoalClaimResponse.Status.RequirementsNotMet;
          else if (num == 4)
            status = QuestGoalClaimResponse.Status.AlreadyClaimed;
          else if (num == 5)
            status = QuestGoalClaimResponse.Status.UserDoesNotHaveThisQuest;
          else if (num == 6)
            status = QuestGoalClaimResponse.Status.QuestExpired;
          else if (num == 7)
            status = QuestGoalClaimResponse.Status.QuestNotStartedYet;
          else
            source.ThrowEnumException(typeof (QuestGoalClaimResponse.Status), num);
          QuestGoalClaimResponse.Status status1 = status;
          instance.status = status1;
          continue;
        case 3:
          if (instance == null)
          {
            global::AppProtos.QuestGoalClaimResponse goalClaimResponse = new global::AppProtos.QuestGoalClaimResponse();
            ProtoReader.NoteObject((object) goalClaimResponse, source);
            instance = goalClaimResponse;
          }
          // Consecutive field-3 entries are appended to awards in one loop. Each entry is read
          // into a new ItemAwarded.
          List<ItemAwarded> itemAwardedList1 = instance.awards ?? new List<ItemAwarded>();
          int fieldNumber1 = source.FieldNumber;
          do
          {
            List<ItemAwarded> itemAwardedList2 = itemAwardedList1;
            SubItemToken subItemToken2 = ProtoReader.StartSubItem(source);
            ItemAwarded newObj2 = ReadItemAwarded((ItemAwarded) null, source);
            ProtoReader.EndSubItem(subItemToken2, source);
            itemAwardedList2.Add(newObj2);
          }
          while (source.TryReadFieldHeader(fieldNumber1));
          continue;
        case 4:
          if (instance == null)
          {
            global::AppProtos.QuestGoalClaimResponse goalClaimResponse = new global::AppProtos.QuestGoalClaimResponse();
            ProtoReader.NoteObject((object) goalClaimResponse, source);
            instance = goalClaimResponse;
          }
          // Consecutive field-4 entries are appended to levelAwards. Each entry is a new
          // LevelAward.
          List<LevelAward> levelAwardList1 = instance.levelAwards ?? new List<LevelAward>();
          int fieldNumber2 = source.FieldNumber;
          do
          {
            List<LevelAward> levelAwardList2 = levelAwardList1;
            SubItemToken subItemToken2 = ProtoReader.StartSubItem(source);
            LevelAward newObj2 = ReadLevelAward((LevelAward) null, source);
            ProtoReader.EndSubItem(subItemToken2, source);
            levelAwardList2.Add(newObj2);
          }
          while (source.TryReadFieldHeader(fieldNumber2));
          continue;
        default:
          if (instance == null)
          {
            global::AppProtos.QuestGoalClaimResponse goalClaimResponse = new global::AppProtos.QuestGoalClaimResponse();
            ProtoReader.NoteObject((object) goalClaimResponse, source);
            instance = goalClaimResponse;
          }
          source.AppendExtensionData((IExtensible) instance);
          continue;
      }
    }
    // A response with no fields still yields a new object, so callers never receive null.
    if (instance == null)
    {
      global::AppProtos.QuestGoalClaimResponse goalClaimResponse = new global::AppProtos.QuestGoalClaimResponse();
      ProtoReader.NoteObject((object) goalClaimResponse, source);
      instance = goalClaimResponse;
    }
    return instance;
  }
}
