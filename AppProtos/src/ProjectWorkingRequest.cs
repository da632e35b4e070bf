/*
 * Request message asking for the work of one scene in a project, identified by a project id and a
 * working scene id, with a required PayloadSecurity block that is always written.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
    [Serializable, ProtoContract(Name = @"ProjectWorkingRequest")]
    public class ProjectWorkingRequest : IExtensible
    {
        private PayloadSecurity _payloadSecurity;

        [ProtoMember(1, IsRequired = true, Name = @"payloadSecurity", DataFormat = DataFormat.Default)]
        public PayloadSecurity payloadSecurity
        {
            get { return _payloadSecurity; }
            set { _payloadSecurity = value; }
        }

        private int _projectId;

        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"projectId", DataFormat = DataFormat.TwosComplement)]
        public int projectId
        {
            get { return _projectId; }
            set { _projectId = value; }
        }

        /// <summary>
        /// A signed varint with default 0, so scene 0 is never sent and reads back as 0 when
        /// absent; negative ids take ten bytes each.
        /// </summary>
        private int _workingSceneId;

        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"workingSceneId", DataFormat = DataFormat.TwosComplement)]
        public int workingSceneId
        {
            get { return _workingSceneId; }
            set { _workingSceneId = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
