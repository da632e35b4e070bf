/*
 * Response message that reports the outcome of a song-for-video selection through a nested Status
 * code, with an optional PayloadSecurity block that reads as null when absent.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
    [Serializable, ProtoContract(Name = @"ProjectSelectSongForVideoResponse")]
    public class ProjectSelectSongForVideoResponse : IExtensible
    {
        private PayloadSecurity _payloadSecurity;

        [ProtoMember(1, IsRequired = false, Name = @"payloadSecurity", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public PayloadSecurity payloadSecurity
        {
            get { return _payloadSecurity; }
            set { _payloadSecurity = value; }
        }

        /// <summary>
        /// The initializer and DefaultValue both name ProtoResponseMappingError, so a reply with no
        /// status field deserializes as that error rather than as Success, and a status holding
        /// that value is not written.
        /// </summary>
        private Status _status = Status.ProtoResponseMappingError;

        [DefaultValue(Status.ProtoResponseMappingError)]
        [ProtoMember(2, IsRequired = false, Name = @"status", DataFormat = DataFormat.TwosComplement)]
        public Status status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Numbers, not names, go on the wire; values run from 1 to 4 with no zero member, and
        /// changing any number breaks existing peers.
        /// </summary>
        [ProtoContract(Name = @"Status")]
        public enum Status
        {
            [ProtoEnum(Name = @"ProtoResponseMappingError", Value = 1)]
            ProtoResponseMappingError = 1,

            [ProtoEnum(Name = @"ProjectNotFound", Value = 2)]
            ProjectNotFound = 2,

            [ProtoEnum(Name = @"SongNotAvailable", Value = 3)]
            SongNotAvailable = 3,

            [ProtoEnum(Name = @"Success", Value = 4)]
            Success = 4,
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
