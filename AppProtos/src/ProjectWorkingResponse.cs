/*
 * Response message returning a Status, the list of DisplayedTask entries for a scene and a float
 * maximum note count, together with PayloadSecurity. Unlike the other responses here, both
 * payloadSecurity and status are marked required, so they are written on every serialization.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
    [Serializable, ProtoContract(Name = @"ProjectWorkingResponse")]
    public class ProjectWorkingResponse : IExtensible
    {
        private PayloadSecurity _payloadSecurity;

        [ProtoMember(1, IsRequired = true, Name = @"payloadSecurity", DataFormat = DataFormat.Default)]
        public PayloadSecurity payloadSecurity
        {
            get { return _payloadSecurity; }
            set { _payloadSecurity = value; }
        }

        /// <summary>
        /// With no initializer, a new instance holds 0, which names no Status member, until a value
        /// is assigned; because the field is required, whatever value it holds is still written.
        /// </summary>
        private Status _status;

        [ProtoMember(2, IsRequired = true, Name = @"status", DataFormat = DataFormat.TwosComplement)]
        public Status status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Readonly and get-only: protobuf-net fills the existing list during deserialization and
        /// writes each task as its own field-3 entry, so an empty list writes nothing.
        /// </summary>
        private readonly List<DisplayedTask> _displayedTasks = new List<DisplayedTask>();

        [ProtoMember(3, Name = @"displayedTasks", DataFormat = DataFormat.Default)]
        public List<DisplayedTask> displayedTasks
        {
            get { return _displayedTasks; }
        }

        private float _maxNotesPossible;

        [DefaultValue(default(float))]
        [ProtoMember(4, IsRequired = false, Name = @"maxNotesPossible", DataFormat = DataFormat.FixedSize)]
        public float maxNotesPossible
        {
            get { return _maxNotesPossible; }
            set { _maxNotesPossible = value; }
        }

        /// <summary>
        /// Numbered differently from the sibling responses: Success is 1 here, not 4, and each
        /// enum's numbers stand only for its own message.
        /// </summary>
        [ProtoContract(Name = @"Status")]
        public enum Status
        {
            [ProtoEnum(Name = @"Success", Value = 1)]
            Success = 1,

            [ProtoEnum(Name = @"ProtoResponseMappingError", Value = 2)]
            ProtoResponseMappingError = 2,

            [ProtoEnum(Name = @"ProjectNotFound", Value = 3)]
            ProjectNotFound = 3,

            [ProtoEnum(Name = @"InvalidWorkingSceneId", Value = 4)]
            InvalidWorkingSceneId = 4,

            [ProtoEnum(Name = @"NoTasksFoundForScene", Value = 5)]
            NoTasksFoundForScene = 5,
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
