/*
 * Request message naming a project and a song title for protobuf-net, with an inspiration choice
 * and a required PayloadSecurity block that is written on every serialization.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
    [Serializable, ProtoContract(Name = @"ProjectSelectSongTitleRequest")]
    public class ProjectSelectSongTitleRequest : IExtensible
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
        /// A nested SongTitle message; when left null it is omitted entirely, so the receiver sees
        /// no title rather than an empty one.
        /// </summary>
        private SongTitle _songTitle;

        [ProtoMember(3, IsRequired = false, Name = @"songTitle", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SongTitle songTitle
        {
            get { return _songTitle; }
            set { _songTitle = value; }
        }

        /// <summary>
        /// Defaults to InspirationTypeEnum.None both in the field and for the wire, so None is
        /// never written and an absent field reads back as None; the enum travels as its underlying
        /// number.
        /// </summary>
        private InspirationTypeEnum _inspiration = InspirationTypeEnum.None;

        [DefaultValue(InspirationTypeEnum.None)]
        [ProtoMember(4, IsRequired = false, Name = @"inspiration", DataFormat = DataFormat.TwosComplement)]
        public InspirationTypeEnum inspiration
        {
            get { return _inspiration; }
            set { _inspiration = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
