/*
 * Describes one quest as a protobuf-net message. It holds ids and names, two uint time values, a
 * flag to hide the timer, nested Outcome messages for success and failure, a repeated list of Goal
 * entries, a goal id, a file name, and a flag and role id for random-quest handling. Each scalar
 * and nested field is optional: it is skipped on write while at its default and restored to that
 * default when absent. The goals list is get-only and is filled in place on read.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace AppProtos
{
    [Serializable]
    [ProtoContract(Name = @"Quest")]
    public class Quest : IExtensible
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

        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _locName = "";

        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name = @"locName", DataFormat = DataFormat.Default)]
        public string locName
        {
            get { return _locName; }
            set { _locName = value; }
        }

        /// <summary>
        /// Unsigned varints with 0 as the default, so a zero time is not written; nothing here
        /// relates failTime to absoluteTime or fixes their unit.
        /// </summary>
        private uint _failTime;

        [DefaultValue(default(uint))]
        [ProtoMember(4, IsRequired = false, Name = @"failTime", DataFormat = DataFormat.TwosComplement)]
        public uint failTime
        {
            get { return _failTime; }
            set { _failTime = value; }
        }

        private uint _absoluteTime;

        [ProtoMember(5, IsRequired = false, Name = @"absoluteTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint absoluteTime
        {
            get { return _absoluteTime; }
            set { _absoluteTime = value; }
        }

        private bool _hideTimer;

        [ProtoMember(6, IsRequired = false, Name = @"hideTimer", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool hideTimer
        {
            get { return _hideTimer; }
            set { _hideTimer = value; }
        }

        /// <summary>
        /// success and fail are independent nested messages under fields 7 and 8; either may be
        /// null, which leaves it off the wire.
        /// </summary>
        private Outcome _success;

        [DefaultValue(null)]
        [ProtoMember(7, IsRequired = false, Name = @"success", DataFormat = DataFormat.Default)]
        public Outcome success
        {
            get { return _success; }
            set { _success = value; }
        }

        private Outcome _fail;

        [DefaultValue(null)]
        [ProtoMember(8, IsRequired = false, Name = @"fail", DataFormat = DataFormat.Default)]
        public Outcome fail
        {
            get { return _fail; }
            set { _fail = value; }
        }

        /// <summary>
        /// Created once and never replaced; deserialization adds each incoming Goal to this list,
        /// so merging into an instance that already holds goals keeps the old entries as well.
        /// </summary>
        private readonly List<Goal> _goals = new List<Goal>();

        [ProtoMember(9, Name = @"goals", DataFormat = DataFormat.Default)]
        public List<Goal> goals
        {
            get { return _goals; }
        }

        /// <summary>
        /// A single goal id stored beside the goals list; the class does not check it against any
        /// entry in that list.
        /// </summary>
        private uint _goalId;

        [ProtoMember(10, IsRequired = false, Name = @"goalId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint goalId
        {
            get { return _goalId; }
            set { _goalId = value; }
        }

        private string _filename = "";

        [DefaultValue("")]
        [ProtoMember(11, IsRequired = false, Name = @"filename", DataFormat = DataFormat.Default)]
        public string filename
        {
            get { return _filename; }
            set { _filename = value; }
        }

        /// <summary>
        /// False is the default and is omitted, so only true is written, as tag byte 0x60 followed
        /// by 1.
        /// </summary>
        private bool _ignoreForRandomQuest;

        [DefaultValue(default(bool))]
        [ProtoMember(12, IsRequired = false, Name = @"ignoreForRandomQuest", DataFormat = DataFormat.Default)]
        public bool ignoreForRandomQuest
        {
            get { return _ignoreForRandomQuest; }
            set { _ignoreForRandomQuest = value; }
        }

        private uint _questRoleId;

        [DefaultValue(default(uint))]
        [ProtoMember(13, IsRequired = false, Name = @"questRoleId", DataFormat = DataFormat.TwosComplement)]
        public uint questRoleId
        {
            get { return _questRoleId; }
            set { _questRoleId = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) =>
            Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
