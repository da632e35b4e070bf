/*
 * Response message returning a Status and, optionally, a nested UserPublicData record for a
 * requested user, plus an optional PayloadSecurity block.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
    [Serializable, ProtoContract(Name = @"PublicUserInfoResponse")]
    public class PublicUserInfoResponse : IExtensible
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
        /// An absent status reads as ProtoResponseMappingError, the value shared by the initializer
        /// and DefaultValue, so that value is never written.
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
        /// Null by default and omitted when null; the class does not tie the presence of this
        /// record to the status value, so a Success reply may still carry no data.
        /// </summary>
        private UserPublicData _userPublicData;

        [ProtoMember(3, IsRequired = false, Name = @"userPublicData", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public UserPublicData userPublicData
        {
            get { return _userPublicData; }
            set { _userPublicData = value; }
        }

        /// <summary>
        /// Success is 2 in this enum, unlike the project responses, and InvalidUser is 3; only
        /// these numbers go on the wire.
        /// </summary>
        [ProtoContract(Name = @"Status")]
        public enum Status
        {
            [ProtoEnum(Name = @"ProtoResponseMappingError", Value = 1)]
            ProtoResponseMappingError = 1,

            [ProtoEnum(Name = @"Success", Value = 2)]
            Success = 2,

            [ProtoEnum(Name = @"InvalidUser", Value = 3)]
            InvalidUser = 3,
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
