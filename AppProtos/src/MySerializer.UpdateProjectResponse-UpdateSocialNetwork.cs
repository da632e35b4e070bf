/*
 * Converts the update-project response, project-role request and response, and social-network
 * sign-in request and response messages to and from the protocol buffers wire format, using
 * protobuf-net's ProtoWriter and ProtoReader. Each Write method emits the known fields in
 * ascending field-number order and then any stored extension data. Each Read method loops over
 * field headers, creates the target object the first time a field arrives, and stores unknown
 * fields as extension data. Nested messages are handed to WriteProject, ReadProjectRoles,
 * WritePayloadSecurity, WriteUser and similar helpers between a StartSubItem and EndSubItem pair,
 * which must always be called together. The standalone enum helpers map enum members to the wire
 * integers 1, 2 or 3 and throw on anything else.
 */
using System;

using ProtoBuf;
using ProtoBuf.Meta;

using Extensible = ProtoBuf.Extensible;

public sealed partial class MySerializer : TypeModel {
    /// <summary>
    /// Writes fields 1 (status), 2 (message) and 3 (project) of an UpdateProjectResponse, in that
    /// order, skipping each one that holds its default, then appends extension data.
    /// </summary>
    private static void WriteUpdateProjectResponse(global::AppProtos.UpdateProjectResponse instance, global::ProtoBuf.ProtoWriter writer) {
        // Only an instance whose runtime type is exactly UpdateProjectResponse goes straight on; a
        // derived type is first handed to ThrowUnexpectedSubtype, because only the fields of this
        // exact type are written below.
        if (instance.GetType() != typeof(global::AppProtos.UpdateProjectResponse))
            ThrowUnexpectedSubtype(typeof(global::AppProtos.UpdateProjectResponse), instance.GetType());
        // Success is treated as the default and is not written at all, so a reader that sees no
        // field 1 must rely on the object's own initial status. Failure is written as header 0x08
        // ((1 << 3) | varint wire type 0) followed by the varint 0x02.
        global::AppProtos.UpdateProjectResponse.Status vstatus = instance.status;
        if (vstatus != global::AppProtos.UpdateProjectResponse.Status.Success) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::AppProtos.UpdateProjectResponse.Status n = vstatus;
            // Success maps to wire value 1 and Failure to 2; any other enum value makes
            // ProtoWriter.ThrowEnumException throw, so no unlisted number is ever sent.
            switch (n) {
                default: {
                    ProtoWriter.ThrowEnumException(writer, (object) n);
                    break;
}
                case global::AppProtos.UpdateProjectResponse.Status.Success: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                }
                case global::AppProtos.UpdateProjectResponse.Status.Failure: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                }
            }
        }

        // Both null and the empty string are left out, so a reader cannot tell the two apart:
        // after a round trip the field is simply absent.
        string vmessage = instance.message;
        if (vmessage != null && vmessage != "") {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(vmessage, writer);
        }

        // The project is written as a length-delimited field 3, tag byte 0x1A ((3 << 3) | 2), and
        // only when it is not null.
        global::AppProtos.Project vproject = instance.project;
        if (vproject != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            // StartSubItem reserves room for the length prefix and EndSubItem fills it in once
            // WriteProject has finished, so the token from one call must be passed to the matching
            // other call.
            global::ProtoBuf.SubItemToken token_project = global::ProtoBuf.ProtoWriter.StartSubItem(vproject, writer);
            WriteProject(vproject, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_project, writer);
        }
        // Extension data, which holds fields that were read earlier but not recognised, is
        // appended after the known fields so they are passed on unchanged.
        if (instance is global::ProtoBuf.IExtensible)
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, writer);
    }

    /// <summary>
    /// Reads fields until the current message or stream ends and returns the populated object. When
    /// the caller passes null, the object is created only when the first field arrives or, if none
    /// arrive, at the end, so the result is never null.
    /// </summary>
    private static global::AppProtos.UpdateProjectResponse ReadUpdateProjectResponse(global::AppProtos.UpdateProjectResponse instance, global::ProtoBuf.ProtoReader reader) {
        // Declared outside the loop so a repeated field 1 reuses the same variable; each
        // occurrence overwrites instance.status, and the last one wins.
        global::AppProtos.UpdateProjectResponse.Status vstatus = default(global::AppProtos.UpdateProjectResponse.Status);
        int token;
        // ReadFieldHeader returns 0 at the end of the input or of the enclosing sub-item, which
        // ends the loop; the switch uses the field number it returns.
        while ((token = reader.ReadFieldHeader()) > 0) {
            switch (token) {
                // An unrecognised field number is not dropped: its bytes are kept as extension
                // data on the instance and written out again by the Write method.
                default: {
                    // The instance is created and registered with NoteObject before any field
                    // value is stored on it; the same guard appears in every case because any
                    // field may arrive first.
                    if (instance == null) {
                        instance = new global::AppProtos.UpdateProjectResponse();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
                    break;
}
                case 1: {
                    if (instance == null) {
                        instance = new global::AppProtos.UpdateProjectResponse();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    // Wire 1 becomes Success and wire 2 becomes Failure.
                    int n = reader.ReadInt32();
                    switch (n) {
                        default: {
                            // Any other number, including 0 or a negative value, makes
                            // ThrowEnumException throw, so the status is never set to an unlisted
                            // value.
                            reader.ThrowEnumException(typeof(global::AppProtos.UpdateProjectResponse.Status), n);
                            break;
}
                        case 1: {
                            vstatus = global::AppProtos.UpdateProjectResponse.Status.Success;
                            break;
}
                        case 2: {
                            vstatus = global::AppProtos.UpdateProjectResponse.Status.Failure;
                            break;
}
                    }
                    instance.status = vstatus;
                    break;
}
                case 2: {
                    if (instance == null) {
                        instance = new global::AppProtos.UpdateProjectResponse();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    // An empty string read from the wire is not null, so it is stored as is; only
                    // a null result leaves the previous message in place.
                    string vmessage = reader.ReadString();
                    if (vmessage != null) {
                        instance.message = vmessage;
                    }
                    break;
}
                case 3: {
                    if (instance == null) {
                        instance = new global::AppProtos.UpdateProjectResponse();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    // The project already on the instance, possibly null, is passed to
                    // ReadProject, and the object it returns is stored only when it is not null.
                    global::AppProtos.Project x = instance.project;
                    // StartSubItem reads the length prefix and limits reading to those bytes, so
                    // ReadProject stops at the end of the nested message; EndSubItem then restores
                    // the outer limit.
                    global::ProtoBuf.SubItemToken token_project = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.Project vproject = ReadProject(x, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_project, reader);
                    if (vproject != null) {
                        instance.project = vproject;
                    }
                    break;
}
            }

        }

        // Reached with null only when the input held no fields at all, for example an empty nested
        // message; an empty object is still created and registered.
        if (instance == null) {
            instance = new global::AppProtos.UpdateProjectResponse();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes a status on its own as field 1. Unlike the write inside WriteUpdateProjectResponse,
    /// it does not skip Success: Success gives the bytes 0x08 0x01.
    /// </summary>
    private static void WriteStatus(global::AppProtos.UpdateProjectResponse.Status vstatus, global::ProtoBuf.ProtoWriter writer) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::AppProtos.UpdateProjectResponse.Status n = vstatus;
        switch (n) {
            default: {
                ProtoWriter.ThrowEnumException(writer, (object) n);
                break;
}
            case global::AppProtos.UpdateProjectResponse.Status.Success: {
                global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            }
            case global::AppProtos.UpdateProjectResponse.Status.Failure: {
                global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            }
        }
    }

    /// <summary>
    /// Reads only the varint value; the caller must already have read the field header. Wire 1 and
    /// 2 replace the incoming value with Success or Failure, and any other number throws.
    /// </summary>
    private static global::AppProtos.UpdateProjectResponse.Status ReadStatus(global::AppProtos.UpdateProjectResponse.Status vstatus, global::ProtoBuf.ProtoReader reader) {
        int n = reader.ReadInt32();
        switch (n) {
            default: {
                reader.ThrowEnumException(typeof(global::AppProtos.UpdateProjectResponse.Status), n);
                break;
}
            case 1: {
                vstatus = global::AppProtos.UpdateProjectResponse.Status.Success;
                break;
}
            case 2: {
                vstatus = global::AppProtos.UpdateProjectResponse.Status.Failure;
                break;
}
        }
        return vstatus;
    }

    /// <summary>
    /// Writes field 1 (operation) and field 2 (projectRole) of an UpdateProjectRoleRequest,
    /// skipping defaults, then appends extension data.
    /// </summary>
    private static void WriteUpdateProjectRoleRequest(global::AppProtos.UpdateProjectRoleRequest instance, global::ProtoBuf.ProtoWriter writer) {
        if (instance.GetType() != typeof(global::AppProtos.UpdateProjectRoleRequest))
            ThrowUnexpectedSubtype(typeof(global::AppProtos.UpdateProjectRoleRequest), instance.GetType());
        global::AppProtos.UpdateProjectRoleRequest.Operation voperation = instance.operation;
        // Save is the default and is not written, so only Delete reaches the wire, as header 0x08
        // followed by 0x02.
        if (voperation != global::AppProtos.UpdateProjectRoleRequest.Operation.Save) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::AppProtos.UpdateProjectRoleRequest.Operation n = voperation;
            // Save maps to wire 1 and Delete to 2; any other enum value throws through
            // ThrowEnumException.
            switch (n) {
                default: {
                    ProtoWriter.ThrowEnumException(writer, (object) n);
                    break;
}
                case global::AppProtos.UpdateProjectRoleRequest.Operation.Save: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                }
                case global::AppProtos.UpdateProjectRoleRequest.Operation.Delete: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                }
            }
        }

        // Written as length-delimited field 2, tag 0x12 ((2 << 3) | 2), with WriteProjectRoles
        // filling in the body between the sub-item calls.
        global::AppProtos.ProjectRoles vprojectRole = instance.projectRole;
        if (vprojectRole != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token_projectRole = global::ProtoBuf.ProtoWriter.StartSubItem(vprojectRole, writer);
            WriteProjectRoles(vprojectRole, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_projectRole, writer);
        }
        if (instance is global::ProtoBuf.IExtensible)
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, writer);
    }

    /// <summary>
    /// Mirrors WriteUpdateProjectRoleRequest: field 1 is the operation, field 2 the nested
    /// ProjectRoles, and any other field becomes extension data. It never returns null.
    /// </summary>
    private static global::AppProtos.UpdateProjectRoleRequest ReadUpdateProjectRoleRequest(global::AppProtos.UpdateProjectRoleRequest instance, global::ProtoBuf.ProtoReader reader) {
        // Shared across repeated occurrences of field 1; the last valid occurrence is the one left
        // on the instance.
        global::AppProtos.UpdateProjectRoleRequest.Operation voperation = default(global::AppProtos.UpdateProjectRoleRequest.Operation);
        int token;
        while ((token = reader.ReadFieldHeader()) > 0) {
            switch (token) {
                default: {
                    if (instance == null) {
                        instance = new global::AppProtos.UpdateProjectRoleRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
                    break;
}
                // Field 1 is decoded from a plain varint, not a length-delimited value.
                case 1: {
                    if (instance == null) {
                        instance = new global::AppProtos.UpdateProjectRoleRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    int n = reader.ReadInt32();
                    switch (n) {
                        default: {
                            // Wire values other than 1 (Save) and 2 (Delete) throw, so a missing
                            // value of 0 is never turned into Save here.
                            reader.ThrowEnumException(typeof(global::AppProtos.UpdateProjectRoleRequest.Operation), n);
                            break;
}
                        case 1: {
                            voperation = global::AppProtos.UpdateProjectRoleRequest.Operation.Save;
                            break;
}
                        case 2: {
                            voperation = global::AppProtos.UpdateProjectRoleRequest.Operation.Delete;
                            break;
}
                    }
                    instance.operation = voperation;
                    break;
}
                case 2: {
                    if (instance == null) {
                        instance = new global::AppProtos.UpdateProjectRoleRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    // The existing projectRole is handed to ReadProjectRoles, and the result
                    // replaces it only when not null.
                    global::AppProtos.ProjectRoles x = instance.projectRole;
                    global::ProtoBuf.SubItemToken token_projectRole = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.ProjectRoles vprojectRole = ReadProjectRoles(x, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_projectRole, reader);
                    if (vprojectRole != null) {
                        instance.projectRole = vprojectRole;
                    }
                    break;
}
            }

        }

        // Guarantees an object even for a request with no fields; operation then keeps whatever
        // the constructor set.
        if (instance == null) {
            instance = new global::AppProtos.UpdateProjectRoleRequest();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Standalone operation writer: always uses field number 1 and writes Save too (0x08 0x01),
    /// since it has no default check.
    /// </summary>
    private static void WriteOperation(global::AppProtos.UpdateProjectRoleRequest.Operation voperation, global::ProtoBuf.ProtoWriter writer) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::AppProtos.UpdateProjectRoleRequest.Operation n = voperation;
        switch (n) {
            default: {
                ProtoWriter.ThrowEnumException(writer, (object) n);
                break;
}
            case global::AppProtos.UpdateProjectRoleRequest.Operation.Save: {
                global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            }
            case global::AppProtos.UpdateProjectRoleRequest.Operation.Delete: {
                global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            }
        }
    }

    /// <summary>
    /// Reads just the varint for an operation; 1 gives Save, 2 gives Delete, and any other number
    /// throws.
    /// </summary>
    private static global::AppProtos.UpdateProjectRoleRequest.Operation ReadOperation(global::AppProtos.UpdateProjectRoleRequest.Operation voperation, global::ProtoBuf.ProtoReader reader) {
        int n = reader.ReadInt32();
        switch (n) {
            default: {
                reader.ThrowEnumException(typeof(global::AppProtos.UpdateProjectRoleRequest.Operation), n);
                break;
}
            case 1: {
                voperation = global::AppProtos.UpdateProjectRoleRequest.Operation.Save;
                break;
}
            case 2: {
                voperation = global::AppProtos.UpdateProjectRoleRequest.Operation.Delete;
                break;
}
        }
        return voperation;
    }

    /// <summary>
    /// Same layout as WriteUpdateProjectResponse, except that field 3 carries a ProjectRoles
    /// message: status (1), message (2), projectRole (3), then extension data.
    /// </summary>
    private static void WriteUpdateProjectRoleResponse(global::AppProtos.UpdateProjectRoleResponse instance, global::ProtoBuf.ProtoWriter writer) {
        if (instance.GetType() != typeof(global::AppProtos.UpdateProjectRoleResponse))
            ThrowUnexpectedSubtype(typeof(global::AppProtos.UpdateProjectRoleResponse), instance.GetType());
        global::AppProtos.UpdateProjectRoleResponse.Status vstatus = instance.status;
        // Success is skipped as the default; Failure goes out as 0x08 0x02.
        if (vstatus != global::AppProtos.UpdateProjectRoleResponse.Status.Success) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::AppProtos.UpdateProjectRoleResponse.Status n = vstatus;
            // Success maps to 1 and Failure to 2; other enum values throw.
            switch (n) {
                default: {
                    ProtoWriter.ThrowEnumException(writer, (object) n);
                    break;
}
                case global::AppProtos.UpdateProjectRoleResponse.Status.Success: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                }
                case global::AppProtos.UpdateProjectRoleResponse.Status.Failure: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                }
            }
        }

        // Null and empty messages are both omitted; field 2 uses tag 0x12 when present.
        string vmessage = instance.message;
        if (vmessage != null && vmessage != "") {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(vmessage, writer);
        }

        // projectRole goes out as length-delimited field 3 (tag 0x1A) only when it is not null.
        global::AppProtos.ProjectRoles vprojectRole = instance.projectRole;
        if (vprojectRole != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token_projectRole = global::ProtoBuf.ProtoWriter.StartSubItem(vprojectRole, writer);
            WriteProjectRoles(vprojectRole, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_projectRole, writer);
        }
        if (instance is global::ProtoBuf.IExtensible)
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, writer);
    }

    /// <summary>
    /// Reads an UpdateProjectRoleResponse; the field numbers match WriteUpdateProjectRoleResponse,
    /// and unknown fields become extension data.
    /// </summary>
    private static global::AppProtos.UpdateProjectRoleResponse ReadUpdateProjectRoleResponse(global::AppProtos.UpdateProjectRoleResponse instance, global::ProtoBuf.ProtoReader reader) {
        global::AppProtos.UpdateProjectRoleResponse.Status vstatus = default(global::AppProtos.UpdateProjectRoleResponse.Status);
        int token;
        while ((token = reader.ReadFieldHeader()) > 0) {
            switch (token) {
                default: {
                    if (instance == null) {
                        instance = new global::AppProtos.UpdateProjectRoleResponse();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
                    break;
}
                case 1: {
                    if (instance == null) {
                        instance = new global::AppProtos.UpdateProjectRoleResponse();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    int n = reader.ReadInt32();
                    switch (n) {
                        default: {
                            // Only wire 1 (Success) and 2 (Failure) are accepted; anything else
                            // throws before status is assigned.
                            reader.ThrowEnumException(typeof(global::AppProtos.UpdateProjectRoleResponse.Status), n);
                            break;
}
                        case 1: {
                            vstatus = global::AppProtos.UpdateProjectRoleResponse.Status.Success;
                            break;
}
                        case 2: {
                            vstatus = global::AppProtos.UpdateProjectRoleResponse.Status.Failure;
                            break;
}
                    }
                    instance.status = vstatus;
                    break;
}
                case 2: {
                    if (instance == null) {
                        instance = new global::AppProtos.UpdateProjectRoleResponse();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    // An empty string is stored; only null leaves the previous message unchanged.
                    string vmessage = reader.ReadString();
                    if (vmessage != null) {
                        instance.message = vmessage;
                    }
                    break;
}
                case 3: {
                    if (instance == null) {
                        instance = new global::AppProtos.UpdateProjectRoleResponse();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    // The current projectRole is passed to ReadProjectRoles, and only a non-null
                    // result is stored.
                    global::AppProtos.ProjectRoles x = instance.projectRole;
                    global::ProtoBuf.SubItemToken token_projectRole = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.ProjectRoles vprojectRole = ReadProjectRoles(x, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_projectRole, reader);
                    if (vprojectRole != null) {
                        instance.projectRole = vprojectRole;
                    }
                    break;
}
            }

        }

        // Creates an empty response when no field was present, so callers never get null.
        if (instance == null) {
            instance = new global::AppProtos.UpdateProjectRoleResponse();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// An overload of WriteStatus picked by the parameter's enum type; like the other one, it
    /// always writes field 1 and does not skip Success.
    /// </summary>
    private static void WriteStatus(global::AppProtos.UpdateProjectRoleResponse.Status vstatus, global::ProtoBuf.ProtoWriter writer) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::AppProtos.UpdateProjectRoleResponse.Status n = vstatus;
        switch (n) {
            default: {
                ProtoWriter.ThrowEnumException(writer, (object) n);
                break;
}
            case global::AppProtos.UpdateProjectRoleResponse.Status.Success: {
                global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            }
            case global::AppProtos.UpdateProjectRoleResponse.Status.Failure: {
                global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            }
        }
    }

    /// <summary>
    /// The overload of ReadStatus for the role response's Status; the caller passes the current
    /// value, which is overwritten by wire 1 or 2, and any other number throws.
    /// </summary>
    private static global::AppProtos.UpdateProjectRoleResponse.Status ReadStatus(global::AppProtos.UpdateProjectRoleResponse.Status vstatus, global::ProtoBuf.ProtoReader reader) {
        int n = reader.ReadInt32();
        switch (n) {
            default: {
                reader.ThrowEnumException(typeof(global::AppProtos.UpdateProjectRoleResponse.Status), n);
                break;
}
            case 1: {
                vstatus = global::AppProtos.UpdateProjectRoleResponse.Status.Success;
                break;
}
            case 2: {
                vstatus = global::AppProtos.UpdateProjectRoleResponse.Status.Failure;
                break;
}
        }
        return vstatus;
    }

    /// <summary>
    /// Writes payloadSecurity (1), authToken (2), syncType (3), id (4) and name (5) of an
    /// UpdateSocialNetworkOauthRequest in that order, skipping nulls, empty strings and the LinkIfNoOtherUserIsLinked
    /// sync type.
    /// </summary>
    private static void WriteUpdateSocialNetworkOauthRequest(global::AppProtos.UpdateSocialNetworkOauthRequest instance, global::ProtoBuf.ProtoWriter writer) {
        if (instance.GetType() != typeof(global::AppProtos.UpdateSocialNetworkOauthRequest))
            ThrowUnexpectedSubtype(typeof(global::AppProtos.UpdateSocialNetworkOauthRequest), instance.GetType());
        // The nested PayloadSecurity goes out as length-delimited field 1, tag 0x0A ((1 << 3) |
        // 2).
        global::AppProtos.PayloadSecurity vpayloadSecurity = instance.payloadSecurity;
        if (vpayloadSecurity != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token_payloadSecurity = global::ProtoBuf.ProtoWriter.StartSubItem(vpayloadSecurity, writer);
            WritePayloadSecurity(vpayloadSecurity, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_payloadSecurity, writer);
        }

        // authToken is field 2 (tag 0x12); null and empty are both omitted.
        string vauthToken = instance.authToken;
        if (vauthToken != null && vauthToken != "") {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(vauthToken, writer);
        }

        global::AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType usyncType = instance.syncType;
        // LinkIfNoOtherUserIsLinked is the default and is skipped. ForceLinkThisUser and ForceLinkOtherUser are written under field 3 as
        // header 0x18 ((3 << 3) | 0); ForceLinkOtherUser, for example, gives 0x18 0x03.
        if (usyncType != global::AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType.LinkIfNoOtherUserIsLinked) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType n = usyncType;
            // LinkIfNoOtherUserIsLinked maps to 1, ForceLinkThisUser to 2 and ForceLinkOtherUser to 3; any other enum value throws through
            // ThrowEnumException.
            switch (n) {
                default: {
                    ProtoWriter.ThrowEnumException(writer, (object) n);
                    break;
}
                case global::AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType.LinkIfNoOtherUserIsLinked: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                }
                case global::AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType.ForceLinkThisUser: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                }
                case global::AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType.ForceLinkOtherUser: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                }
            }
        }

        // id is field 4, tag 0x22 ((4 << 3) | 2), written only when non-empty.
        string vid = instance.id;
        if (vid != null && vid != "") {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(vid, writer);
        }

        // name is field 5, tag 0x2A ((5 << 3) | 2), written only when non-empty.
        string vname = instance.name;
        if (vname != null && vname != "") {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(vname, writer);
        }
        if (instance is global::ProtoBuf.IExtensible)
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, writer);
    }

    /// <summary>
    /// Reads the five fields written by WriteUpdateSocialNetworkOauthRequest in any order; repeated
    /// scalar fields overwrite earlier values, and unknown numbers become extension data.
    /// </summary>
    private static global::AppProtos.UpdateSocialNetworkOauthRequest ReadUpdateSocialNetworkOauthRequest(global::AppProtos.UpdateSocialNetworkOauthRequest instance, global::ProtoBuf.ProtoReader reader) {
        // Kept outside the loop so every occurrence of field 3 goes through the same variable
        // before it is stored on the instance.
        global::AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType usyncType = default(global::AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType);
        int token;
        while ((token = reader.ReadFieldHeader()) > 0) {
            switch (token) {
                default: {
                    if (instance == null) {
                        instance = new global::AppProtos.UpdateSocialNetworkOauthRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible) instance);
                    break;
}
                case 1: {
                    if (instance == null) {
                        instance = new global::AppProtos.UpdateSocialNetworkOauthRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    // The current payloadSecurity is passed to ReadPayloadSecurity inside a
                    // sub-item, and only a non-null result replaces it.
                    global::AppProtos.PayloadSecurity x = instance.payloadSecurity;
                    global::ProtoBuf.SubItemToken token_payloadSecurity = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::AppProtos.PayloadSecurity vpayloadSecurity = ReadPayloadSecurity(x, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token_payloadSecurity, reader);
                    if (vpayloadSecurity != null) {
                        instance.payloadSecurity = vpayloadSecurity;
                    }
                    break;
}
                case 2: {
                    if (instance == null) {
                        instance = new global::AppProtos.UpdateSocialNetworkOauthRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    string vauthToken = reader.ReadString();
                    if (vauthToken != null) {
                        instance.authToken = vauthToken;
                    }
                    break;
}
                case 3: {
                    if (instance == null) {
                        instance = new global::AppProtos.UpdateSocialNetworkOauthRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    // Field 3 carries the sync type as a varint: 1 is LinkIfNoOtherUserIsLinked, 2 is ForceLinkThisUser and 3 is
                    // ForceLinkOtherUser.
                    int n = reader.ReadInt32();
                    switch (n) {
                        default: {
                            // Any other wire number, including 0, throws, so syncType is never set
                            // to an unlisted value.
                            reader.ThrowEnumException(typeof(global::AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType), n);
                            break;
}
                        case 1: {
                            usyncType = global::AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType.LinkIfNoOtherUserIsLinked;
                            break;
}
                        case 2: {
                            usyncType = global::AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType.ForceLinkThisUser;
                            break;
}
                        case 3: {
                            usyncType = global::AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType.ForceLinkOtherUser;
                            break;
}
                    }
                    instance.syncType = usyncType;
                    break;
}
                case 4: {
                    if (instance == null) {
                        instance = new global::AppProtos.UpdateSocialNetworkOauthRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    // id and name follow the same rule as authToken: an empty string read from the
                    // wire is stored, and only null is ignored.
                    string vid = reader.ReadString();
                    if (vid != null) {
                        instance.id = vid;
                    }
                    break;
}
                case 5: {
                    if (instance == null) {
                        instance = new global::AppProtos.UpdateSocialNetworkOauthRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    }
                    string vname = reader.ReadString();
                    if (vname != null) {
                        instance.name = vname;
                    }
                    break;
}
            }

        }

        // An input with no fields still yields an instance, registered with NoteObject like the
        // lazily created ones above.
        if (instance == null) {
            instance = new global::AppProtos.UpdateSocialNetworkOauthRequest();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes the sync type under field number 1, not the 3 it uses inside the request, and writes
    /// LinkIfNoOtherUserIsLinked as well (0x08 0x01), because there is no default check here.
    /// </summary>
    private static void WriteUserSyncType(global::AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType usyncType, global::ProtoBuf.ProtoWriter writer) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType n = usyncType;
        switch (n) {
            default: {
                ProtoWriter.ThrowEnumException(writer, (object) n);
                break;
}
            case global::AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType.LinkIfNoOtherUserIsLinked: {
                global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            }
            case global::AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType.ForceLinkThisUser: {
                global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            }
            case global::AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType.ForceLinkOtherUser: {
                global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                break;
            }
        }
    }

    /// <summary>
    /// Reads only the varint value; wire 1 to 3 give LinkIfNoOtherUserIsLinked, ForceLinkThisUser and ForceLinkOtherUser, and any other number
    /// throws.
    /// </summary>
    private static global::AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType ReadUserSyncType(global::AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType usyncType, global::ProtoBuf.ProtoReader reader) {
        int n = reader.ReadInt32();
        switch (n) {
            default: {
                reader.ThrowEnumException(typeof(global::AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType), n);
                break;
}
            case 1: {
                usyncType = global::AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType.LinkIfNoOtherUserIsLinked;
                break;
}
            case 2: {
                usyncType = global::AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType.ForceLinkThisUser;
                break;
}
            case 3: {
                usyncType = global::AppProtos.UpdateSocialNetworkOauthRequest.UserSyncType.ForceLinkOtherUser;
                break;
}
        }
        return usyncType;
    }

    /// <summary>
    /// Writes payloadSecurity (1), status (2) and user (4) of an UpdateSocialNetworkResponse; no
    /// field 3 is written, then extension data is appended.
    /// </summary>
    private static void WriteUpdateSocialNetworkResponse(global::AppProtos.UpdateSocialNetworkResponse instance, global::ProtoBuf.ProtoWriter writer) {
        if (instance.GetType() != typeof(global::AppProtos.UpdateSocialNetworkResponse))
            ThrowUnexpectedSubtype(typeof(global::AppProtos.UpdateSocialNetworkResponse), instance.GetType());
        global::AppProtos.PayloadSecurity vpayloadSecurity = instance.payloadSecurity;
        if (vpayloadSecurity != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token_payloadSecurity = global::ProtoBuf.ProtoWriter.StartSubItem(vpayloadSecurity, writer);
            WritePayloadSecurity(vpayloadSecurity, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_payloadSecurity, writer);
        }

        global::AppProtos.UpdateSocialNetworkResponse.Status vstatus = instance.status;
        // The status whose underlying value is 1 counts as the default and is skipped; every other
        // status is written under field 2 with header 0x10 ((2 << 3) | 0).
        if (vstatus != ((global::AppProtos.UpdateSocialNetworkResponse.Status) 1)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::AppProtos.UpdateSocialNetworkResponse.Status n = vstatus;
            // Switches on the underlying integer, so values 2 and 3 go out unchanged as wire 2 and
            // 3; for example, 3 gives 0x10 0x03. Any other underlying value throws.
            switch ((int) n) {
                default: {
                    ProtoWriter.ThrowEnumException(writer, (object) n);
                    break;
}
                case 1: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                }
                case 2: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                }
                case 3: {
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                }
            }
        }

        // user is length-delimited field 4, tag 0x22, with WriteUser filling in the body between
        // the sub-item calls.
        global::AppProtos.User vuser = instance.user;
        if (vuser != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token_user = global::ProtoBuf.ProtoWriter.StartSubItem(vuser, writer);
            WriteUser(vuser, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_user, writer);
        }
        // As in the other writers, stored unknown fields follow the known ones, so they survive a
        // read-then-write round trip.
        if (instance is global::ProtoBuf.IExtensible)
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) instance, writer);
    }
}
