/*
 * Declares the shapes the serializer reads and writes: message classes whose auto-properties carry
 * their protobuf field numbers in trailing comments, and nested enums whose integer values are
 * what go on the wire.
 */
using System;


namespace AppProtos
{
    public partial class Newsfeed
    {
        /// <summary>
        /// Field numbers 1 to 6 match the headers WriteNewsfeed emits; the integer properties are
        /// skipped on write when 0.
        /// </summary>
        public int id { get; set; } // [ProtoMember(1)]
        public Project.Type projectType { get; set; } // [ProtoMember(2)]
        public int newsOutletId { get; set; } // [ProtoMember(3)]
        public int messageIdGood { get; set; } // [ProtoMember(4)]
        public int messageIdBad { get; set; } // [ProtoMember(5)]
        public int projectId { get; set; } // [ProtoMember(6)]
    }

    public static partial class Project
    {
        /// <summary>
        /// WriteNewsfeed accepts exactly these five values and skips RECORDING.
        /// </summary>
        public enum Type
        {
            RECORDING = 1,
            LISTENING = 2,
            STAGING = 3,
            WRITING = 4,
            SHOW = 5,
        }
    }

    public partial class ManageSongTitleInspirationRequest
    {
        /// <summary>
        /// The serializer reads 1 as CREATE and 2 as DELETE and rejects every other number.
        /// </summary>
        public enum Operation
        {
            CREATE = 1,
            DELETE = 2,
        }
    }

    public partial class ManageSongTitleWordRequest
    {
        public enum Operation
        {
            CREATE = 1,
            UPDATE = 2,
        }

        /// <summary>
        /// Skipped on write when CREATE.
        /// </summary>
        public Operation operation { get; set; } // [ProtoMember(1)]
        public SongTitleWord songTitleWord { get; set; } // [ProtoMember(2)]
    }

    public partial class ManageTutorialArrowRequest
    {
        public enum Operation
        {
            CREATE = 1,
            ENABLE = 2,
        }

        public Operation operation { get; set; } // [ProtoMember(1)]
        public TutorialArrow tutorialArrow { get; set; } // [ProtoMember(2)]
    }

    public partial class ManageTutorialArrowResponse
    {
        /// <summary>
        /// OK is 0 and NO_PERMISSION is 1; the writer skips NO_PERMISSION, not OK.
        /// </summary>
        public enum Status
        {
            OK = 0,
            NO_PERMISSION = 1,
        }

        public Status status { get; set; } // [ProtoMember(1)]
        public TutorialArrow tutorialArrow { get; set; } // [ProtoMember(2)]
    }

    public partial class ManageTutorialPromptRequest
    {
        public enum Operation
        {
            CREATE = 1,
            UPDATE = 2,
        }

        public Operation operation { get; set; } // [ProtoMember(1)]
        public TutorialPrompt tutorialPrompt { get; set; } // [ProtoMember(2)]
    }

    public partial class ManageTutorialPromptResponse
    {
        /// <summary>
        /// Same numbering and skip rule as the tutorial arrow response status.
        /// </summary>
        public enum Status
        {
            OK = 0,
            NO_PERMISSION = 1,
        }

        public Status status { get; set; } // [ProtoMember(1)]
        public TutorialPrompt tutorialPrompt { get; set; } // [ProtoMember(2)]
    }
}
