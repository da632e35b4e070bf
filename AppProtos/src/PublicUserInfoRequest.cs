/*
 * Request message asking for public information about a user identified by a string id.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
    [Serializable, ProtoContract(Name = @"PublicUserInfoRequest")]
    public class PublicUserInfoRequest : IExtensible
    {
        /// <summary>
        /// Unlike the project requests, the security block here is optional: it is omitted when
        /// null and reads back as null when absent, and an absent userId reads as an empty string.
        /// </summary>
        private PayloadSecurity _payloadSecurity;

        [ProtoMember(1, IsRequired = false, Name = @"payloadSecurity", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public PayloadSecurity payloadSecurity
        {
            get { return _payloadSecurity; }
            set { _payloadSecurity = value; }
        }

        private string _userId = "";

        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name = @"userId", DataFormat = DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
