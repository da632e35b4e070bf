/*
 * Request message that pairs a PayloadSecurity block with a project id and a song id string for
 * protobuf-net. The security block is marked required, so it is written on every serialization,
 * while a projectId of 0 and an empty songId are omitted and read back as those defaults.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
    [Serializable, ProtoContract(Name = @"ProjectSelectSongForVideoRequest")]
    public class ProjectSelectSongForVideoRequest : IExtensible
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
        /// An absent songId reads as an empty string, not null, because of the initializer.
        /// </summary>
        private string _songId = "";

        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name = @"songId", DataFormat = DataFormat.Default)]
        public string songId
        {
            get { return _songId; }
            set { _songId = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
