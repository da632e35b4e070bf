/*
 * Request message selecting a theme by numeric id for a project, with a required PayloadSecurity
 * block that is written on every serialization.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
    [Serializable, ProtoContract(Name = @"ProjectSelectThemeRequest")]
    public class ProjectSelectThemeRequest : IExtensible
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
        /// Both ids are signed ints written as varints. 0 is the default and is omitted, so a theme
        /// id of 0 cannot be told apart from no theme id, and negative ids cost ten bytes each.
        /// </summary>
        private int _themeId;

        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"themeId", DataFormat = DataFormat.TwosComplement)]
        public int themeId
        {
            get { return _themeId; }
            set { _themeId = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
