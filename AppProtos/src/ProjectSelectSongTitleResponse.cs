/*
 * Response message reporting, through a nested Status code, how a song-title choice for a project
 * ended, with an optional PayloadSecurity block.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
    [Serializable, ProtoContract(Name = @"ProjectSelectSongTitleResponse")]
    public class ProjectSelectSongTitleResponse : IExtensible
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
        /// A missing status reads as ProtoResponseMappingError because the initializer and
        /// DefaultValue agree; that value is also the one left off the wire, so only the other
        /// codes are written.
        /// </summary>
        private Status _status = Status.ProtoResponseMappingError;

        [ProtoMember(2, IsRequired = false, Name = @"status", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(Status.ProtoResponseMappingError)]
        public Status status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Separate from the other responses' Status enums: PleaseChooseAnotherSongName is 3 here,
        /// and only the numbers 1 to 4 travel on the wire.
        /// </summary>
        [ProtoContract(Name = @"Status")]
        public enum Status
        {
            [ProtoEnum(Name = @"ProtoResponseMappingError", Value = 1)]
            ProtoResponseMappingError = 1,

            [ProtoEnum(Name = @"ProjectNotFound", Value = 2)]
            ProjectNotFound = 2,

            [ProtoEnum(Name = @"PleaseChooseAnotherSongName", Value = 3)]
            PleaseChooseAnotherSongName = 3,

            [ProtoEnum(Name = @"Success", Value = 4)]
            Success = 4,
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
