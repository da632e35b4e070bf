/*
 * Declares the shapes the serializer reads and writes: message classes whose auto-properties carry
 * their protobuf field numbers, and nested enums whose integer values are what go on the wire.
 */
using System;
using ProtoBuf;


namespace AppProtos
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ManageSongTitleInspirationRequest")]
    public partial class ManageSongTitleInspirationRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The serializer reads 1 as CREATE and 2 as DELETE and rejects every other number.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Operation")]
        public enum Operation
        {
            [global::ProtoBuf.ProtoEnum(Name=@"CREATE", Value=1)]
            CREATE = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"DELETE", Value=2)]
            DELETE = 2,
        }

        /// <summary>
        /// An absent field 1 leaves the initializer's CREATE in place, and writing skips CREATE.
        /// Only DELETE is sent, as the tag 8 followed by 2.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(Operation.CREATE)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"operation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Operation operation { get; set; } = Operation.CREATE;
        /// <summary>
        /// No DefaultValue attribute is needed here, because protobuf-net skips a null reference. A
        /// message read without field 2 leaves this property null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"songTitleInspiration", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public SongTitleInspiration songTitleInspiration { get; set; }

        /// <summary>
        /// Stays null until the serializer asks for it with createIfMissing true. Passing it by ref
        /// lets Extensible.GetExtensionObject store the new object in this field.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ManageSongTitleWordRequest")]
    public partial class ManageSongTitleWordRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// UPDATE is the only value this request ever writes for field 1; CREATE is left off as the
        /// default.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Operation")]
        public enum Operation
        {
            [global::ProtoBuf.ProtoEnum(Name=@"CREATE", Value=1)]
            CREATE = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"UPDATE", Value=2)]
            UPDATE = 2,
        }

        /// <summary>
        /// Skipped on write when CREATE.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(Operation.CREATE)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"operation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Operation operation { get; set; } = Operation.CREATE;
        /// <summary>
        /// Serialized as a length-prefixed nested message when set. With CREATE and a null word,
        /// the whole request encodes to zero bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"songTitleWord", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public SongTitleWord songTitleWord { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ManageTutorialArrowRequest")]
    public partial class ManageTutorialArrowRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// ENABLE uses the number 2, which means UPDATE or DELETE in the neighbouring requests, so
        /// casting between these nested enums by number changes the meaning.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Operation")]
        public enum Operation
        {
            /// <summary>
            /// CREATE is never written from this request, so an arrow request that holds only a
            /// tutorialArrow reads back as CREATE.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"CREATE", Value=1)]
            CREATE = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"ENABLE", Value=2)]
            ENABLE = 2,
        }

        /// <summary>
        /// Starts at CREATE, so a request meant to enable an arrow must set ENABLE before sending,
        /// or the reader will treat it as CREATE.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(Operation.CREATE)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"operation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Operation operation { get; set; } = Operation.CREATE;
        /// <summary>
        /// Null unless set, and carried under field 2 whichever operation is chosen.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tutorialArrow", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TutorialArrow tutorialArrow { get; set; }

        /// <summary>
        /// Each message keeps its own extension storage, so copying the public properties to
        /// another instance does not carry unknown fields along.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ManageTutorialArrowResponse")]
    public partial class ManageTutorialArrowResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// OK is 0 and NO_PERMISSION is 1; the writer skips NO_PERMISSION, not OK.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Status")]
        public enum Status
        {
            [global::ProtoBuf.ProtoEnum(Name=@"OK", Value=0)]
            OK = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"NO_PERMISSION", Value=1)]
            NO_PERMISSION = 1,
        }

        /// <summary>
        /// A response built and sent without assigning status reports NO_PERMISSION. A handler that
        /// succeeded has to set OK, which then costs two bytes on the wire.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(Status.NO_PERMISSION)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Status status { get; set; } = Status.NO_PERMISSION;
        /// <summary>
        /// Written whenever it is non-null, independent of status, so a NO_PERMISSION reply can
        /// still carry an arrow.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tutorialArrow", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TutorialArrow tutorialArrow { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ManageTutorialPromptRequest")]
    public partial class ManageTutorialPromptRequest : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoContract(Name=@"Operation")]
        public enum Operation
        {
            [global::ProtoBuf.ProtoEnum(Name=@"CREATE", Value=1)]
            CREATE = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"UPDATE", Value=2)]
            UPDATE = 2,
        }

        /// <summary>
        /// CREATE matches the initializer and the DefaultValue, so it is not written. An UPDATE
        /// request sends field 1 as the byte pair 8, 2.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(Operation.CREATE)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"operation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Operation operation { get; set; } = Operation.CREATE;
        /// <summary>
        /// The prompt travels as nested field 2. Its own empty strings, zero numbers and empty list
        /// are omitted inside it, so a new TutorialPrompt encodes as an empty nested message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tutorialPrompt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TutorialPrompt tutorialPrompt { get; set; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ManageTutorialPromptResponse")]
    public partial class ManageTutorialPromptResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same numbering and skip rule as the tutorial arrow response status.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Status")]
        public enum Status
        {
            [global::ProtoBuf.ProtoEnum(Name=@"OK", Value=0)]
            OK = 0,
            [global::ProtoBuf.ProtoEnum(Name=@"NO_PERMISSION", Value=1)]
            NO_PERMISSION = 1,
        }

        /// <summary>
        /// Because field 1 is skipped for NO_PERMISSION, a reply holding only a tutorialPrompt
        /// reads as NO_PERMISSION even though a prompt came back.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(Status.NO_PERMISSION)]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Status status { get; set; } = Status.NO_PERMISSION;
        /// <summary>
        /// Stays null when field 2 is absent on read, whatever the status says.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tutorialPrompt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TutorialPrompt tutorialPrompt { get; set; }

        /// <summary>
        /// Unknown fields found while reading land in the object stored here. That object is
        /// created lazily on the first call that passes createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
