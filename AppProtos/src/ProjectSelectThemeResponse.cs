/*
 * Response message carrying a Status code for a theme selection and an optional PayloadSecurity
 * block that reads as null when absent.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
    [Serializable, ProtoContract(Name = @"ProjectSelectThemeResponse")]
    public class ProjectSelectThemeResponse : IExtensible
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
        /// A reply without a status field reads as ProtoResponseMappingError, since the initializer
        /// matches the DefaultValue that keeps that value from being written.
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
        /// Status numbers are the wire contract: 2 means ProjectNotFound and 3 ThemeNotFound. There
        /// is no member for 0, and renumbering breaks peers built against these values.
        /// </summary>
        [ProtoContract(Name = @"Status")]
        public enum Status
        {
            [ProtoEnum(Name = @"ProtoResponseMappingError", Value = 1)]
            ProtoResponseMappingError = 1,

            [ProtoEnum(Name = @"ProjectNotFound", Value = 2)]
            ProjectNotFound = 2,

            [ProtoEnum(Name = @"ThemeNotFound", Value = 3)]
            ThemeNotFound = 3,

            [ProtoEnum(Name = @"Success", Value = 4)]
            Success = 4,
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
