/*
 * Carries one role definition as a protobuf-net message. It holds an id, name, level and time, a
 * signed target, a whole-number fame range, a float fame-reward range, a random-quest flag, a
 * nested Outcome and a cost to extend a project. Every field is optional: it is skipped on write
 * while it equals its declared default and restored to that default when absent on read. So a
 * zero, false, empty or null value cannot be told apart from a missing one. The class only holds
 * data and checks no range between its min and max pairs.
 */
using System.ComponentModel;
using System;
using ProtoBuf;

namespace AppProtos
{
    [Serializable, ProtoContract(Name = @"ProjectRoles")]
    public class ProjectRoles : IExtensible
    {
        private uint _id;

        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _name = "";

        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private uint _level;

        [DefaultValue(default(uint))]
        [ProtoMember(3, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        public uint level
        {
            get { return _level; }
            set { _level = value; }
        }

        private uint _time;

        [DefaultValue(default(uint))]
        [ProtoMember(4, IsRequired = false, Name = @"time", DataFormat = DataFormat.TwosComplement)]
        public uint time
        {
            get { return _time; }
            set { _time = value; }
        }

        /// <summary>
        /// A signed int written as a plain varint, so negative values are allowed, but each one,
        /// for example -1, takes ten bytes on the wire, while 5 takes one.
        /// </summary>
        private int _target;

        [DefaultValue(default(int))]
        [ProtoMember(5, IsRequired = false, Name = @"target", DataFormat = DataFormat.TwosComplement)]
        public int target
        {
            get { return _target; }
            set { _target = value; }
        }

        private int _minFame;

        [DefaultValue(default(int))]
        [ProtoMember(6, IsRequired = false, Name = @"minFame", DataFormat = DataFormat.TwosComplement)]
        public int minFame
        {
            get { return _minFame; }
            set { _minFame = value; }
        }

        private int _maxFame;

        [DefaultValue(default(int))]
        [ProtoMember(7, IsRequired = false, Name = @"maxFame", DataFormat = DataFormat.TwosComplement)]
        public int maxFame
        {
            get { return _maxFame; }
            set { _maxFame = value; }
        }

        /// <summary>
        /// FixedSize stores the float as four raw bytes (fixed32) whatever its value; 0.0 is the
        /// default and is not written at all.
        /// </summary>
        private float _fameRewardMin;

        [DefaultValue(default(float))]
        [ProtoMember(8, IsRequired = false, Name = @"fameRewardMin", DataFormat = DataFormat.FixedSize)]
        public float fameRewardMin
        {
            get { return _fameRewardMin; }
            set { _fameRewardMin = value; }
        }

        private float _fameRewardMax;

        [ProtoMember(9, IsRequired = false, Name = @"fameRewardMax", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float fameRewardMax
        {
            get { return _fameRewardMax; }
            set { _fameRewardMax = value; }
        }

        private bool _availableForRandomQuests;

        [DefaultValue(default(bool))]
        [ProtoMember(10, IsRequired = false, Name = @"availableForRandomQuests", DataFormat = DataFormat.Default)]
        public bool availableForRandomQuests
        {
            get { return _availableForRandomQuests; }
            set { _availableForRandomQuests = value; }
        }

        /// <summary>
        /// A nested message written length-delimited under field 11 (tag byte 0x5A); null is the
        /// default, so an unset outcome adds nothing and reads back as null.
        /// </summary>
        private Outcome _outcome;

        [ProtoMember(11, IsRequired = false, Name = @"outcome", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public Outcome outcome
        {
            get { return _outcome; }
            set { _outcome = value; }
        }

        private uint _extendProjectCost;

        [ProtoMember(12, IsRequired = false, Name = @"extendProjectCost", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint extendProjectCost
        {
            get { return _extendProjectCost; }
            set { _extendProjectCost = value; }
        }

        /// <summary>
        /// Holds fields whose numbers this class does not declare, so a message from a newer schema
        /// keeps them when it is serialized again.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
