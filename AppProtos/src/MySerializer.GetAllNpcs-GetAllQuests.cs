/*
 * Decodes and encodes six list-style server replies (news outlets, NPCs, project roles, projects,
 * quest roles, quests) between their object form and protobuf-net's tag-based binary stream. Each
 * Write method emits field 1 as a varint status and field 2 as one length-prefixed sub-message per
 * list item, then re-emits stored unknown fields. Each Read method loops over field headers until
 * the current message ends, creating its result object only when the first field arrives or at the
 * end. Any field number other than 1 or 2 is stored as extension data. The per-item encoding is
 * done by the item-level Read/Write methods called here, so these methods only frame each item.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using AppProtos;

public sealed partial class MySerializer : TypeModel {
  /// <summary>
  /// Fills the given instance, or a new one when null is passed, from the reader's current message.
  /// It returns once ReadFieldHeader reports no more fields and never returns null, even for a
  /// message with no fields.
  /// </summary>
  private static global::AppProtos.GetAllNewsOutletsResponse ReadGetAllNewsOutletsResponse(global::AppProtos.GetAllNewsOutletsResponse instance, global::ProtoBuf.ProtoReader source)
  {
    // Holds the decoded status between the number check and the assignment, so each field-1
    // occurrence sets a value only after it has been validated.
    global::AppProtos.GetAllNewsOutletsResponse.Status _status = default(global::AppProtos.GetAllNewsOutletsResponse.Status);

    int num;
    // ReadFieldHeader returns 0 at the end of the message or enclosing sub-item, which ends the
    // loop. Fields may arrive in any order because each header is dispatched on its own.
    while ((num = source.ReadFieldHeader()) > 0)
    {
      if (num == 1)
      {
        // The instance is created lazily on the first field so a caller-supplied object is filled
        // in place and only a null argument causes allocation.
        if (instance == null)
        {
          global::AppProtos.GetAllNewsOutletsResponse getallnewsoutletsresponse = new global::AppProtos.GetAllNewsOutletsResponse();
          // Registers the new object with the reader before any of its fields are read, which
          // protobuf-net needs for reference tracking of objects under construction.
          global::ProtoBuf.ProtoReader.NoteObject(getallnewsoutletsresponse, source);
          instance = getallnewsoutletsresponse;
        }
        // Wire value 1 maps to UnableToCompleteOperation and 2 to Success. For example, the bytes 08 02 are header
        // 0x08 (field 1, varint) followed by 2, giving Success.
        int num2 = source.ReadInt32();
        if (num2 == 1)
        {
          _status = global::AppProtos.GetAllNewsOutletsResponse.Status.UnableToCompleteOperation;
        }
        else if (num2 == 2)
        {
          _status = global::AppProtos.GetAllNewsOutletsResponse.Status.Success;
        }
        else
        {
          // Any other number, such as 0 or 3, raises an exception instead of storing an unlisted
          // enum value.
          source.ThrowEnumException(typeof(global::AppProtos.GetAllNewsOutletsResponse.Status), num2);
        }
        // Assigned on every field-1 occurrence, so if the stream carries status twice the last one
        // wins.
        instance.status = _status;
      }
      else
      {
        // Every field number other than 1 and 2 is kept as unknown data instead of being dropped.
        // This lets the writer emit it again on re-serialization.
        if (num != 2)
        {
          if (instance == null)
          {
            global::AppProtos.GetAllNewsOutletsResponse getallnewsoutletsresponse = new global::AppProtos.GetAllNewsOutletsResponse();
            global::ProtoBuf.ProtoReader.NoteObject(getallnewsoutletsresponse, source);
            instance = getallnewsoutletsresponse;
          }
          // Copies the raw bytes of the current field into the instance's extension store; the
          // field's value is not interpreted here.
          source.AppendExtensionData(instance);
          // Skips the list handling below; the next loop pass reads the following header.
          continue;
        }
        if (instance == null)
        {
          global::AppProtos.GetAllNewsOutletsResponse getallnewsoutletsresponse = new global::AppProtos.GetAllNewsOutletsResponse();
          global::ProtoBuf.ProtoReader.NoteObject(getallnewsoutletsresponse, source);
          instance = getallnewsoutletsresponse;
        }
        // Items are appended to this list rather than replacing it, so reading into an existing
        // instance adds to items it already holds.
        List<global::AppProtos.NewsOutlet> list = instance.newsOutlets;
        if (list == null)
        {
          list = new List<global::AppProtos.NewsOutlet>();
        }
        // Captures the field number (2) so the do-while below can consume a run of consecutive
        // field-2 items without returning to the outer dispatch.
        int fieldNumber = source.FieldNumber;
        // Each pass reads one item. TryReadFieldHeader consumes the next header only if it is
        // field 2 again. Otherwise it leaves that header for the outer loop, so items split by
        // other fields are still read on a later pass.
        do
        {
          List<global::AppProtos.NewsOutlet> list3 = list;
          // Reads the length prefix and limits the reader to that many bytes, so ReadNewsOutlet
          // stops at the item boundary instead of running into the parent's fields.
          global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
          // Passing null makes ReadNewsOutlet create a fresh object for every item.
          global::AppProtos.NewsOutlet newsOutlet = ReadNewsOutlet(null, source);
          // Closes the length-limited region and restores the parent's limit; it must pair with
          // the StartSubItem token above.
          global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
          list3.Add(newsOutlet);
        }
        while (source.TryReadFieldHeader(fieldNumber));
      }
    }
    // Reached when the message had no fields at all (zero bytes), so an empty reply still decodes
    // to a new object.
    if (instance == null)
    {
      global::AppProtos.GetAllNewsOutletsResponse getallnewsoutletsresponse = new global::AppProtos.GetAllNewsOutletsResponse();
      global::ProtoBuf.ProtoReader.NoteObject(getallnewsoutletsresponse, source);
      instance = getallnewsoutletsresponse;
    }
    return instance;
  }

  /// <summary>
  /// Always writes header 0x08 and the value, including for UnableToCompleteOperation. The reply writers below instead
  /// skip field 1 when the status is UnableToCompleteOperation.
  /// </summary>
  private static void WriteStatus(global::AppProtos.GetAllNewsOutletsResponse.Status value, global::ProtoBuf.ProtoWriter dest)
  {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    if (value == global::AppProtos.GetAllNewsOutletsResponse.Status.UnableToCompleteOperation)
    {
      global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
    }
    else if (value == global::AppProtos.GetAllNewsOutletsResponse.Status.Success)
    {
      global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
    }
    else
    {
      // An enum value other than the two listed throws after the field header has already been
      // written to dest.
      global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
    }
  }

  /// <summary>
  /// Decodes a bare status varint (no header) using the same 1/2 mapping as the inline reader code;
  /// numbers outside that pair throw.
  /// </summary>
  private static global::AppProtos.GetAllNewsOutletsResponse.Status ReadStatus(global::AppProtos.GetAllNewsOutletsResponse.Status value, global::ProtoBuf.ProtoReader source)
  {
    global::AppProtos.GetAllNewsOutletsResponse.Status result = default(global::AppProtos.GetAllNewsOutletsResponse.Status);
    // The header must already have been consumed by the caller, since this reads only the varint
    // value.
    int num = source.ReadInt32();
    if (num == 1)
    {
      result = global::AppProtos.GetAllNewsOutletsResponse.Status.UnableToCompleteOperation;
    }
    else if (num == 2)
    {
      result = global::AppProtos.GetAllNewsOutletsResponse.Status.Success;
    }
    else
    {
      source.ThrowEnumException(typeof(global::AppProtos.GetAllNewsOutletsResponse.Status), num);
    }
    return result;
  }

  /// <summary>
  /// Writes the reply as optional field 1 (status), then repeated field 2 (one sub-message per
  /// NPC), then any retained unknown fields, in that order.
  /// </summary>
  private static void WriteGetAllNpcsResponse(global::AppProtos.GetAllNpcsResponse instance, global::ProtoBuf.ProtoWriter dest)
  {
    // Only the exact type is accepted; a derived instance causes an exception before anything is
    // written.
    if (instance.GetType() != typeof(global::AppProtos.GetAllNpcsResponse))
    {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.GetAllNpcsResponse), instance.GetType());
    }
    // UnableToCompleteOperation is not written. A reader that then finds no field 1 leaves status at whatever a
    // freshly constructed reply holds.
    if (instance.status != global::AppProtos.GetAllNpcsResponse.Status.UnableToCompleteOperation)
    {
      // Header byte 0x08 is (1 << 3) | 0, meaning field 1 with varint wire type.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::AppProtos.GetAllNpcsResponse.Status status = instance.status;
      if (status == global::AppProtos.GetAllNpcsResponse.Status.UnableToCompleteOperation)
      {
        global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
      }
      else if (status == global::AppProtos.GetAllNpcsResponse.Status.Success)
      {
        global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
      }
      else
      {
        // A status outside the two known values throws after the header has been written.
        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, status);
      }
    }
    // A null list and an empty list both produce no field-2 bytes, so a reader cannot tell them
    // apart.
    List<global::AppProtos.Npc> npcs = instance.npcs;
    if (npcs != null)
    {
      for (int i = 0; i < npcs.Count; i++)
      {
        // Header byte 0x12 is (2 << 3) | 2, meaning field 2 with length-delimited wire type,
        // repeated once per item.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        // Starts a length-prefixed region for this item. The token carries the position needed to
        // fill in the length once the item's bytes are known.
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(npcs[i], dest);
        // Item encoding is delegated to WriteNpc; this loop only supplies the per-item header and
        // framing.
        WriteNpc(npcs[i], dest);
        // Completes the length prefix. For an NPC whose encoding is 5 bytes, the output for this
        // item is 12 05 followed by those 5 bytes.
        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }
    // Unknown fields captured by the reader are written last, after the known fields, in their
    // stored raw form.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }

  /// <summary>
  /// Mirrors ReadGetAllNewsOutletsResponse for NPC replies. Field 1 sets status, field 2 adds NPCs,
  /// other fields become extension data, and the method returns a non-null instance.
  /// </summary>
  private static global::AppProtos.GetAllNpcsResponse ReadGetAllNpcsResponse(global::AppProtos.GetAllNpcsResponse instance, global::ProtoBuf.ProtoReader source)
  {
    global::AppProtos.GetAllNpcsResponse.Status _status = default(global::AppProtos.GetAllNpcsResponse.Status);

    int num;
    // The loop ends when ReadFieldHeader returns 0 at the end of the current message.
    while ((num = source.ReadFieldHeader()) > 0)
    {
      if (num == 1)
      {
        // The object is created on first use so a caller's instance is filled in place.
        if (instance == null)
        {
          global::AppProtos.GetAllNpcsResponse getallnpcsresponse = new global::AppProtos.GetAllNpcsResponse();
          global::ProtoBuf.ProtoReader.NoteObject(getallnpcsresponse, source);
          instance = getallnpcsresponse;
        }
        // For example, the bytes 08 01 decode to UnableToCompleteOperation and 08 02 to Success; any other varint
        // throws below.
        int num2 = source.ReadInt32();
        if (num2 == 1)
        {
          _status = global::AppProtos.GetAllNpcsResponse.Status.UnableToCompleteOperation;
        }
        else if (num2 == 2)
        {
          _status = global::AppProtos.GetAllNpcsResponse.Status.Success;
        }
        else
        {
          source.ThrowEnumException(typeof(global::AppProtos.GetAllNpcsResponse.Status), num2);
        }
        instance.status = _status;
      }
      else
      {
        // Field numbers other than 1 and 2 fall into this branch and are preserved instead of
        // skipped.
        if (num != 2)
        {
          if (instance == null)
          {
            global::AppProtos.GetAllNpcsResponse getallnpcsresponse = new global::AppProtos.GetAllNpcsResponse();
            global::ProtoBuf.ProtoReader.NoteObject(getallnpcsresponse, source);
            instance = getallnpcsresponse;
          }
          // Stores the current field's bytes in the instance so WriteGetAllNpcsResponse can
          // re-emit them unchanged.
          source.AppendExtensionData(instance);
          continue;
        }
        if (instance == null)
        {
          global::AppProtos.GetAllNpcsResponse getallnpcsresponse = new global::AppProtos.GetAllNpcsResponse();
          global::ProtoBuf.ProtoReader.NoteObject(getallnpcsresponse, source);
          instance = getallnpcsresponse;
        }
        List<global::AppProtos.Npc> list = instance.npcs;
        if (list == null)
        {
          list = new List<global::AppProtos.Npc>();
        }
        // Consecutive field-2 headers are consumed by the do-while below; a different header is
        // left unread for the outer loop.
        int fieldNumber = source.FieldNumber;
        do
        {
          List<global::AppProtos.Npc> list3 = list;
          // Confines ReadNpc to this item's declared byte length.
          global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
          // Each item is decoded into a new Npc because null is passed.
          global::AppProtos.Npc npc = ReadNpc(null, source);
          // Must follow ReadNpc so the reader's limit returns to the enclosing reply.
          global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
          list3.Add(npc);
        }
        while (source.TryReadFieldHeader(fieldNumber));
      }
    }
    // Covers an empty message, which would otherwise return the null that was passed in.
    if (instance == null)
    {
      global::AppProtos.GetAllNpcsResponse getallnpcsresponse = new global::AppProtos.GetAllNpcsResponse();
      global::ProtoBuf.ProtoReader.NoteObject(getallnpcsresponse, source);
      instance = getallnpcsresponse;
    }
    return instance;
  }

  /// <summary>
  /// Writes field 1 unconditionally, so UnableToCompleteOperation is emitted as 08 01 and Success as 08 02.
  /// </summary>
  private static void WriteStatus(global::AppProtos.GetAllNpcsResponse.Status value, global::ProtoBuf.ProtoWriter dest)
  {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    if (value == global::AppProtos.GetAllNpcsResponse.Status.UnableToCompleteOperation)
    {
      global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
    }
    else if (value == global::AppProtos.GetAllNpcsResponse.Status.Success)
    {
      global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
    }
    else
    {
      // Values outside UnableToCompleteOperation/Success throw after the header was written.
      global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
    }
  }

  /// <summary>
  /// Reads only the status varint; the header must already have been consumed.
  /// </summary>
  private static global::AppProtos.GetAllNpcsResponse.Status ReadStatus(global::AppProtos.GetAllNpcsResponse.Status value, global::ProtoBuf.ProtoReader source)
  {
    global::AppProtos.GetAllNpcsResponse.Status result = default(global::AppProtos.GetAllNpcsResponse.Status);
    // The same 1/2 mapping applies as in ReadGetAllNpcsResponse's field-1 branch.
    int num = source.ReadInt32();
    if (num == 1)
    {
      result = global::AppProtos.GetAllNpcsResponse.Status.UnableToCompleteOperation;
    }
    else if (num == 2)
    {
      result = global::AppProtos.GetAllNpcsResponse.Status.Success;
    }
    else
    {
      source.ThrowEnumException(typeof(global::AppProtos.GetAllNpcsResponse.Status), num);
    }
    return result;
  }

  /// <summary>
  /// Writes a project-roles reply: status only when it is not UnableToCompleteOperation, then each ProjectRoles entry
  /// as field 2, then unknown fields.
  /// </summary>
  private static void WriteGetAllProjectRolesResponse(global::AppProtos.GetAllProjectRolesResponse instance, global::ProtoBuf.ProtoWriter dest)
  {
    // Rejects any runtime type other than GetAllProjectRolesResponse itself.
    if (instance.GetType() != typeof(global::AppProtos.GetAllProjectRolesResponse))
    {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.GetAllProjectRolesResponse), instance.GetType());
    }
    // Omitting UnableToCompleteOperation keeps an OK reply with no roles at zero bytes, plus any extension data.
    if (instance.status != global::AppProtos.GetAllProjectRolesResponse.Status.UnableToCompleteOperation)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::AppProtos.GetAllProjectRolesResponse.Status status = instance.status;
      if (status == global::AppProtos.GetAllProjectRolesResponse.Status.UnableToCompleteOperation)
      {
        global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
      }
      else if (status == global::AppProtos.GetAllProjectRolesResponse.Status.Success)
      {
        global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
      }
      else
      {
        // Throws for an enum value with no wire mapping.
        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, status);
      }
    }
    // Skipped entirely when null. Two entries produce two separate 0x12-headed, length-prefixed
    // records.
    List<global::AppProtos.ProjectRoles> projectRoles = instance.projectRoles;
    if (projectRoles != null)
    {
      for (int i = 0; i < projectRoles.Count; i++)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        // Opens the length-prefixed region that EndSubItem closes below.
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(projectRoles[i], dest);
        // WriteProjectRoles writes only the entry's inner fields; the surrounding header and
        // length come from this loop.
        WriteProjectRoles(projectRoles[i], dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }
    // Must come after the known fields so re-emitted unknown fields follow them.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }

  /// <summary>
  /// Decodes a project-roles reply into the given or a new instance. The dispatch is the same as
  /// the other reply readers: 1 is status, 2 is a ProjectRoles entry, anything else is kept as
  /// unknown data.
  /// </summary>
  private static global::AppProtos.GetAllProjectRolesResponse ReadGetAllProjectRolesResponse(global::AppProtos.GetAllProjectRolesResponse instance, global::ProtoBuf.ProtoReader source)
  {
    global::AppProtos.GetAllProjectRolesResponse.Status _status = default(global::AppProtos.GetAllProjectRolesResponse.Status);

    int num;
    // Stops at the end of the current message or sub-item.
    while ((num = source.ReadFieldHeader()) > 0)
    {
      if (num == 1)
      {
        if (instance == null)
        {
          global::AppProtos.GetAllProjectRolesResponse getallprojectrolesresponse = new global::AppProtos.GetAllProjectRolesResponse();
          global::ProtoBuf.ProtoReader.NoteObject(getallprojectrolesresponse, source);
          instance = getallprojectrolesresponse;
        }
        // 1 becomes UnableToCompleteOperation, 2 becomes Success, and other numbers throw.
        int num2 = source.ReadInt32();
        if (num2 == 1)
        {
          _status = global::AppProtos.GetAllProjectRolesResponse.Status.UnableToCompleteOperation;
        }
        else if (num2 == 2)
        {
          _status = global::AppProtos.GetAllProjectRolesResponse.Status.Success;
        }
        else
        {
          source.ThrowEnumException(typeof(global::AppProtos.GetAllProjectRolesResponse.Status), num2);
        }
        // A repeated status field overwrites the earlier one.
        instance.status = _status;
      }
      else
      {
        if (num != 2)
        {
          if (instance == null)
          {
            global::AppProtos.GetAllProjectRolesResponse getallprojectrolesresponse = new global::AppProtos.GetAllProjectRolesResponse();
            global::ProtoBuf.ProtoReader.NoteObject(getallprojectrolesresponse, source);
            instance = getallprojectrolesresponse;
          }
          // Stores the unrecognized field for round-tripping.
          source.AppendExtensionData(instance);
          continue;
        }
        if (instance == null)
        {
          global::AppProtos.GetAllProjectRolesResponse getallprojectrolesresponse = new global::AppProtos.GetAllProjectRolesResponse();
          global::ProtoBuf.ProtoReader.NoteObject(getallprojectrolesresponse, source);
          instance = getallprojectrolesresponse;
        }
        // Entries are appended, so existing entries in a supplied instance are kept.
        List<global::AppProtos.ProjectRoles> list = instance.projectRoles;
        if (list == null)
        {
          list = new List<global::AppProtos.ProjectRoles>();
        }
        // Used by TryReadFieldHeader to keep reading while the next header is still field 2.
        int fieldNumber = source.FieldNumber;
        do
        {
          List<global::AppProtos.ProjectRoles> list3 = list;
          // Reads the length prefix and bounds ReadProjectRoles to it.
          global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
          global::AppProtos.ProjectRoles projectRoles = ReadProjectRoles(null, source);
          // Pairs with StartSubItem and restores the outer limit.
          global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
          list3.Add(projectRoles);
        }
        while (source.TryReadFieldHeader(fieldNumber));
      }
    }
    // Ensures a reply with no fields still yields an object.
    if (instance == null)
    {
      global::AppProtos.GetAllProjectRolesResponse getallprojectrolesresponse = new global::AppProtos.GetAllProjectRolesResponse();
      global::ProtoBuf.ProtoReader.NoteObject(getallprojectrolesresponse, source);
      instance = getallprojectrolesresponse;
    }
    return instance;
  }

  /// <summary>
  /// Emits header 0x08 and the mapped value for either status, with no skip for UnableToCompleteOperation.
  /// </summary>
  private static void WriteStatus(global::AppProtos.GetAllProjectRolesResponse.Status value, global::ProtoBuf.ProtoWriter dest)
  {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    if (value == global::AppProtos.GetAllProjectRolesResponse.Status.UnableToCompleteOperation)
    {
      global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
    }
    else if (value == global::AppProtos.GetAllProjectRolesResponse.Status.Success)
    {
      global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
    }
    else
    {
      global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
    }
  }

  /// <summary>
  /// Decodes a bare status varint; an unknown number throws before anything is returned.
  /// </summary>
  private static global::AppProtos.GetAllProjectRolesResponse.Status ReadStatus(global::AppProtos.GetAllProjectRolesResponse.Status value, global::ProtoBuf.ProtoReader source)
  {
    global::AppProtos.GetAllProjectRolesResponse.Status result = default(global::AppProtos.GetAllProjectRolesResponse.Status);
    int num = source.ReadInt32();
    if (num == 1)
    {
      result = global::AppProtos.GetAllProjectRolesResponse.Status.UnableToCompleteOperation;
    }
    else if (num == 2)
    {
      result = global::AppProtos.GetAllProjectRolesResponse.Status.Success;
    }
    else
    {
      source.ThrowEnumException(typeof(global::AppProtos.GetAllProjectRolesResponse.Status), num);
    }
    return result;
  }

  /// <summary>
  /// Writes a projects reply in field order: optional status, each Project as field 2, then unknown
  /// fields.
  /// </summary>
  private static void WriteGetAllProjectsResponse(global::AppProtos.GetAllProjectsResponse instance, global::ProtoBuf.ProtoWriter dest)
  {
    // Only the exact reply type is written; a subclass throws.
    if (instance.GetType() != typeof(global::AppProtos.GetAllProjectsResponse))
    {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.GetAllProjectsResponse), instance.GetType());
    }
    // Status goes on the wire only when it is not UnableToCompleteOperation, as 08 02 for Success.
    if (instance.status != global::AppProtos.GetAllProjectsResponse.Status.UnableToCompleteOperation)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::AppProtos.GetAllProjectsResponse.Status status = instance.status;
      if (status == global::AppProtos.GetAllProjectsResponse.Status.UnableToCompleteOperation)
      {
        global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
      }
      else if (status == global::AppProtos.GetAllProjectsResponse.Status.Success)
      {
        global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
      }
      else
      {
        // Reached only for a value outside the listed pair, and throws.
        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, status);
      }
    }
    // Nothing is written for field 2 when the list is null or empty.
    List<global::AppProtos.Project> projects = instance.projects;
    if (projects != null)
    {
      for (int i = 0; i < projects.Count; i++)
      {
        // Each project gets its own 0x12 header; the repeated field is not packed into one block.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(projects[i], dest);
        // WriteProject produces the item's bytes inside the region opened above.
        WriteProject(projects[i], dest);
        // Fills in the item's length; a 300-byte project, for instance, gets a two-byte varint
        // length (AC 02).
        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }
    // Retained unknown fields are appended after the projects.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }

  /// <summary>
  /// Reads a projects reply. Status comes from field 1, Project items from field 2 via ReadProject,
  /// and all other fields are kept as extension data.
  /// </summary>
  private static global::AppProtos.GetAllProjectsResponse ReadGetAllProjectsResponse(global::AppProtos.GetAllProjectsResponse instance, global::ProtoBuf.ProtoReader source)
  {
    global::AppProtos.GetAllProjectsResponse.Status _status = default(global::AppProtos.GetAllProjectsResponse.Status);

    int num;
    // A zero header means the message is exhausted.
    while ((num = source.ReadFieldHeader()) > 0)
    {
      if (num == 1)
      {
        if (instance == null)
        {
          global::AppProtos.GetAllProjectsResponse getallprojectsresponse = new global::AppProtos.GetAllProjectsResponse();
          global::ProtoBuf.ProtoReader.NoteObject(getallprojectsresponse, source);
          instance = getallprojectsresponse;
        }
        // Values are validated against 1 and 2 before being stored.
        int num2 = source.ReadInt32();
        if (num2 == 1)
        {
          _status = global::AppProtos.GetAllProjectsResponse.Status.UnableToCompleteOperation;
        }
        else if (num2 == 2)
        {
          _status = global::AppProtos.GetAllProjectsResponse.Status.Success;
        }
        else
        {
          source.ThrowEnumException(typeof(global::AppProtos.GetAllProjectsResponse.Status), num2);
        }
        // The last field-1 occurrence wins.
        instance.status = _status;
      }
      else
      {
        if (num != 2)
        {
          if (instance == null)
          {
            global::AppProtos.GetAllProjectsResponse getallprojectsresponse = new global::AppProtos.GetAllProjectsResponse();
            global::ProtoBuf.ProtoReader.NoteObject(getallprojectsresponse, source);
            instance = getallprojectsresponse;
          }
          // Unknown fields go to extension data so they survive a read-write cycle.
          source.AppendExtensionData(instance);
          continue;
        }
        if (instance == null)
        {
          global::AppProtos.GetAllProjectsResponse getallprojectsresponse = new global::AppProtos.GetAllProjectsResponse();
          global::ProtoBuf.ProtoReader.NoteObject(getallprojectsresponse, source);
          instance = getallprojectsresponse;
        }
        // New projects are added after any already in the list.
        List<global::AppProtos.Project> list = instance.projects;
        if (list == null)
        {
          list = new List<global::AppProtos.Project>();
        }
        int fieldNumber = source.FieldNumber;
        do
        {
          List<global::AppProtos.Project> list3 = list;
          // Restricts the reader to this project's byte length.
          global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
          // Passing null gives each project its own new object.
          global::AppProtos.Project project = ReadProject(null, source);
          // Restores the reply-level limit after the project is read.
          global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
          list3.Add(project);
        }
        while (source.TryReadFieldHeader(fieldNumber));
      }
    }
    // An empty stream still produces a GetAllProjectsResponse.
    if (instance == null)
    {
      global::AppProtos.GetAllProjectsResponse getallprojectsresponse = new global::AppProtos.GetAllProjectsResponse();
      global::ProtoBuf.ProtoReader.NoteObject(getallprojectsresponse, source);
      instance = getallprojectsresponse;
    }
    return instance;
  }

  /// <summary>
  /// Always writes the status field; the reply writer above skips it for UnableToCompleteOperation.
  /// </summary>
  private static void WriteStatus(global::AppProtos.GetAllProjectsResponse.Status value, global::ProtoBuf.ProtoWriter dest)
  {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    if (value == global::AppProtos.GetAllProjectsResponse.Status.UnableToCompleteOperation)
    {
      global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
    }
    else if (value == global::AppProtos.GetAllProjectsResponse.Status.Success)
    {
      global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
    }
    else
    {
      global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
    }
  }

  /// <summary>
  /// Maps 1 and 2 to the two statuses and throws on any other number.
  /// </summary>
  private static global::AppProtos.GetAllProjectsResponse.Status ReadStatus(global::AppProtos.GetAllProjectsResponse.Status value, global::ProtoBuf.ProtoReader source)
  {
    global::AppProtos.GetAllProjectsResponse.Status result = default(global::AppProtos.GetAllProjectsResponse.Status);
    int num = source.ReadInt32();
    if (num == 1)
    {
      result = global::AppProtos.GetAllProjectsResponse.Status.UnableToCompleteOperation;
    }
    else if (num == 2)
    {
      result = global::AppProtos.GetAllProjectsResponse.Status.Success;
    }
    else
    {
      source.ThrowEnumException(typeof(global::AppProtos.GetAllProjectsResponse.Status), num);
    }
    return result;
  }

  /// <summary>
  /// Writes a quest-roles reply: status (if not UnableToCompleteOperation) as field 1, each QuestRole as a
  /// length-prefixed field 2, then extension data.
  /// </summary>
  private static void WriteGetAllQuestRolesResponse(global::AppProtos.GetAllQuestRolesResponse instance, global::ProtoBuf.ProtoWriter dest)
  {
    // Guards against derived types by throwing before any output.
    if (instance.GetType() != typeof(global::AppProtos.GetAllQuestRolesResponse))
    {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.GetAllQuestRolesResponse), instance.GetType());
    }
    // An UnableToCompleteOperation status adds no bytes; only Success writes 08 02.
    if (instance.status != global::AppProtos.GetAllQuestRolesResponse.Status.UnableToCompleteOperation)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::AppProtos.GetAllQuestRolesResponse.Status status = instance.status;
      if (status == global::AppProtos.GetAllQuestRolesResponse.Status.UnableToCompleteOperation)
      {
        global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
      }
      else if (status == global::AppProtos.GetAllQuestRolesResponse.Status.Success)
      {
        global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
      }
      else
      {
        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, status);
      }
    }
    // A null list is treated the same as an empty one: no field-2 records.
    List<global::AppProtos.QuestRole> questRoles = instance.questRoles;
    if (questRoles != null)
    {
      for (int i = 0; i < questRoles.Count; i++)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        // Starts the item region whose length is written when it closes.
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(questRoles[i], dest);
        // Encodes one QuestRole between StartSubItem and EndSubItem.
        WriteQuestRole(questRoles[i], dest);
        // Closes the item; the tokens must be used in last-opened, first-closed order.
        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }
    // Writes back any fields the reader could not interpret.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }

  /// <summary>
  /// Reads a quest-roles reply with the same field dispatch as the other readers and never returns
  /// null.
  /// </summary>
  private static global::AppProtos.GetAllQuestRolesResponse ReadGetAllQuestRolesResponse(global::AppProtos.GetAllQuestRolesResponse instance, global::ProtoBuf.ProtoReader source)
  {
    global::AppProtos.GetAllQuestRolesResponse.Status _status = default(global::AppProtos.GetAllQuestRolesResponse.Status);

    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      if (num == 1)
      {
        if (instance == null)
        {
          global::AppProtos.GetAllQuestRolesResponse getallquestrolesresponse = new global::AppProtos.GetAllQuestRolesResponse();
          global::ProtoBuf.ProtoReader.NoteObject(getallquestrolesresponse, source);
          instance = getallquestrolesresponse;
        }
        // A varint other than 1 or 2 throws from the else branch.
        int num2 = source.ReadInt32();
        if (num2 == 1)
        {
          _status = global::AppProtos.GetAllQuestRolesResponse.Status.UnableToCompleteOperation;
        }
        else if (num2 == 2)
        {
          _status = global::AppProtos.GetAllQuestRolesResponse.Status.Success;
        }
        else
        {
          source.ThrowEnumException(typeof(global::AppProtos.GetAllQuestRolesResponse.Status), num2);
        }
        instance.status = _status;
      }
      else
      {
        if (num != 2)
        {
          if (instance == null)
          {
            global::AppProtos.GetAllQuestRolesResponse getallquestrolesresponse = new global::AppProtos.GetAllQuestRolesResponse();
            global::ProtoBuf.ProtoReader.NoteObject(getallquestrolesresponse, source);
            instance = getallquestrolesresponse;
          }
          // Keeps unmatched fields as raw data on the instance.
          source.AppendExtensionData(instance);
          continue;
        }
        if (instance == null)
        {
          global::AppProtos.GetAllQuestRolesResponse getallquestrolesresponse = new global::AppProtos.GetAllQuestRolesResponse();
          global::ProtoBuf.ProtoReader.NoteObject(getallquestrolesresponse, source);
          instance = getallquestrolesresponse;
        }
        List<global::AppProtos.QuestRole> list = instance.questRoles;
        if (list == null)
        {
          list = new List<global::AppProtos.QuestRole>();
        }
        // Allows a run of adjacent QuestRole records to be read in one inner loop.
        int fieldNumber = source.FieldNumber;
        do
        {
          List<global::AppProtos.QuestRole> list3 = list;
          // Bounds ReadQuestRole to the item's length prefix.
          global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
          global::AppProtos.QuestRole questRole = ReadQuestRole(null, source);
          // Ends the item and hands control back to the reply-level loop.
          global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
          list3.Add(questRole);
        }
        while (source.TryReadFieldHeader(fieldNumber));
      }
    }
    // Returns a fresh reply when the message carried no fields.
    if (instance == null)
    {
      global::AppProtos.GetAllQuestRolesResponse getallquestrolesresponse = new global::AppProtos.GetAllQuestRolesResponse();
      global::ProtoBuf.ProtoReader.NoteObject(getallquestrolesresponse, source);
      instance = getallquestrolesresponse;
    }
    return instance;
  }

  /// <summary>
  /// Writes header and value for both statuses; an unlisted value throws.
  /// </summary>
  private static void WriteStatus(global::AppProtos.GetAllQuestRolesResponse.Status value, global::ProtoBuf.ProtoWriter dest)
  {
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
    if (value == global::AppProtos.GetAllQuestRolesResponse.Status.UnableToCompleteOperation)
    {
      global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
    }
    else if (value == global::AppProtos.GetAllQuestRolesResponse.Status.Success)
    {
      global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
    }
    else
    {
      global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
    }
  }

  /// <summary>
  /// Decodes only the varint value; the caller must already have read field 1's header.
  /// </summary>
  private static global::AppProtos.GetAllQuestRolesResponse.Status ReadStatus(global::AppProtos.GetAllQuestRolesResponse.Status value, global::ProtoBuf.ProtoReader source)
  {
    global::AppProtos.GetAllQuestRolesResponse.Status result = default(global::AppProtos.GetAllQuestRolesResponse.Status);
    int num = source.ReadInt32();
    if (num == 1)
    {
      result = global::AppProtos.GetAllQuestRolesResponse.Status.UnableToCompleteOperation;
    }
    else if (num == 2)
    {
      result = global::AppProtos.GetAllQuestRolesResponse.Status.Success;
    }
    else
    {
      source.ThrowEnumException(typeof(global::AppProtos.GetAllQuestRolesResponse.Status), num);
    }
    return result;
  }

  /// <summary>
  /// Writes a quests reply: optional status, one length-prefixed Quest per entry as field 2, then
  /// extension data.
  /// </summary>
  private static void WriteGetAllQuestsResponse(global::AppProtos.GetAllQuestsResponse instance, global::ProtoBuf.ProtoWriter dest)
  {
    // A subtype instance throws here instead of being written.
    if (instance.GetType() != typeof(global::AppProtos.GetAllQuestsResponse))
    {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::AppProtos.GetAllQuestsResponse), instance.GetType());
    }
    // Skipping UnableToCompleteOperation means a successful reply with three quests begins directly with 0x12.
    if (instance.status != global::AppProtos.GetAllQuestsResponse.Status.UnableToCompleteOperation)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::AppProtos.GetAllQuestsResponse.Status status = instance.status;
      if (status == global::AppProtos.GetAllQuestsResponse.Status.UnableToCompleteOperation)
      {
        global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
      }
      else if (status == global::AppProtos.GetAllQuestsResponse.Status.Success)
      {
        global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
      }
      else
      {
        global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, status);
      }
    }
    // Null or empty means no field-2 output.
    List<global::AppProtos.Quest> quests = instance.quests;
    if (quests != null)
    {
      for (int i = 0; i < quests.Count; i++)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        // Each Quest gets a separate length-delimited region.
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(quests[i], dest);
        // WriteQuest encodes the entry's own fields inside that region.
        WriteQuest(quests[i], dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }
    // Unknown fields go last, as in every reply writer here.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
  }

  /// <summary>
  /// Reads a quests reply. Field 1 sets status, field 2 appends Quest items, other fields are
  /// retained, and the method always returns an object.
  /// </summary>
  private static global::AppProtos.GetAllQuestsResponse ReadGetAllQuestsResponse(global::AppProtos.GetAllQuestsResponse instance, global::ProtoBuf.ProtoReader source)
  {
    global::AppProtos.GetAllQuestsResponse.Status _status = default(global::AppProtos.GetAllQuestsResponse.Status);

    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      if (num == 1)
      {
        if (instance == null)
        {
          global::AppProtos.GetAllQuestsResponse getallquestsresponse = new global::AppProtos.GetAllQuestsResponse();
          global::ProtoBuf.ProtoReader.NoteObject(getallquestsresponse, source);
          instance = getallquestsresponse;
        }
        // For example, 08 01 yields UnableToCompleteOperation, while 08 05 throws.
        int num2 = source.ReadInt32();
        if (num2 == 1)
        {
          _status = global::AppProtos.GetAllQuestsResponse.Status.UnableToCompleteOperation;
        }
        else if (num2 == 2)
        {
          _status = global::AppProtos.GetAllQuestsResponse.Status.Success;
        }
        else
        {
          source.ThrowEnumException(typeof(global::AppProtos.GetAllQuestsResponse.Status), num2);
        }
        instance.status = _status;
      }
      else
      {
        if (num != 2)
        {
          if (instance == null)
          {
            global::AppProtos.GetAllQuestsResponse getallquestsresponse = new global::AppProtos.GetAllQuestsResponse();
            global::ProtoBuf.ProtoReader.NoteObject(getallquestsresponse, source);
            instance = getallquestsresponse;
          }
          // Preserves the raw bytes of any field this reader does not know.
          source.AppendExtensionData(instance);
          continue;
        }
        if (instance == null)
        {
          global::AppProtos.GetAllQuestsResponse getallquestsresponse = new global::AppProtos.GetAllQuestsResponse();
          global::ProtoBuf.ProtoReader.NoteObject(getallquestsresponse, source);
          instance = getallquestsresponse;
        }
        List<global::AppProtos.Quest> list = instance.quests;
        if (list == null)
        {
          list = new List<global::AppProtos.Quest>();
        }
        // Consecutive field-2 headers are consumed inside the do-while.
        int fieldNumber = source.FieldNumber;
        do
        {
          List<global::AppProtos.Quest> list3 = list;
          // Limits ReadQuest to the quest's declared byte count.
          global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
          global::AppProtos.Quest quest = ReadQuest(null, source);
          // Restores the outer limit before the quest is added to the list.
          global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
          list3.Add(quest);
        }
        while (source.TryReadFieldHeader(fieldNumber));
      }
    }
    // An empty reply still yields a new GetAllQuestsResponse.
    if (instance == null)
    {
      global::AppProtos.GetAllQuestsResponse getallquestsresponse = new global::AppProtos.GetAllQuestsResponse();
      global::ProtoBuf.ProtoReader.NoteObject(getallquestsresponse, source);
      instance = getallquestsresponse;
    }
    return instance;
  }
}
