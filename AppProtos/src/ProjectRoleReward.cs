/*
 * Describes one reward entry as a protobuf-net message with an id, a name and a min/max pair. Each
 * field is optional: it is left off the wire while it holds its default (0 or an empty string) and
 * reads back as that default when absent. Fields this class does not declare are kept in the
 * extension object, so they survive a read and re-write.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
    [Serializable, ProtoContract(Name = @"ProjectRoleReward")]
    public class ProjectRoleReward : IExtensible
    {
        private uint _projectRoleRewardId;

        [DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name = @"projectRoleRewardId", DataFormat = DataFormat.TwosComplement)]
        public uint projectRoleRewardId
        {
            get { return _projectRoleRewardId; }
            set { _projectRoleRewardId = value; }
        }

        private string _name = "";

        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Nothing here checks that min is no greater than max; both are plain uint varints, so 300
        /// takes two bytes (0xAC 0x02).
        /// </summary>
        private uint _min;
        [DefaultValue(default(uint))]
        [ProtoMember(3, IsRequired = false, Name = @"min", DataFormat = DataFormat.TwosComplement)]
        public uint min
        {
            get { return _min; }
            set { _min = value; }
        }

        private uint _max;
        [DefaultValue(default(uint))]
        [ProtoMember(4, IsRequired = false, Name = @"max", DataFormat = DataFormat.TwosComplement)]
        public uint max
        {
            get { return _max; }
            set { _max = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
