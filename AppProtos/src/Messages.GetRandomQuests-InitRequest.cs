/*
 * Declares protobuf-net message contracts for the client and server: responses that pair a status
 * enum with lists or counters, requests that carry an enum selector or lists of ids, and the Goal
 * and HintText records. Each ProtoMember attribute binds a property to a numbered wire tag. That
 * number, not the property name or its position in the class, is what matches a field with other
 * peers. A scalar equal to its DefaultValue is not written, and a missing field reads back as the
 * field initializer. Repeated fields are getter-only lists that the serializer appends into.
 */
namespace AppProtos {
    /// <summary>
    /// Response carrying a status and a list of QuestLine messages. A payload with no tag 2 decodes
    /// with status ProtoResponseMappingError, not Success. Only an explicit varint 2 on the wire
    /// yields Success.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetRandomQuestsResponse")]
    public class GetRandomQuestsResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Nested message at tag 1. It stays null when the payload has no tag 1, and nothing is
        /// written for it while it is null, so readers must null-check it.
        /// </summary>
        private PayloadSecurity _payloadSecurity = null;
        /// <summary>
        /// Starts at ProtoResponseMappingError to match the DefaultValue on the status property,
        /// and the two must stay equal. Otherwise a status equal to the attribute's value would be
        /// skipped on write and then read back as this initializer instead.
        /// </summary>
        private AppProtos.GetRandomQuestsResponse.Status _status = AppProtos.GetRandomQuestsResponse.Status.ProtoResponseMappingError;
        /// <summary>
        /// Readonly and created eagerly, so the getter never returns null. protobuf-net adds
        /// decoded QuestLine entries to this same instance, so deserializing into an existing
        /// object appends to whatever it already holds.
        /// </summary>
        private readonly global::System.Collections.Generic.List<QuestLine> _quests = new global::System.Collections.Generic.List<QuestLine>();
        /// <summary>
        /// Wire values begin at 1 and no member has the value 0. This means default(Status) is not
        /// a named member, and the field initializer supplies the starting value instead.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Status")]
        public enum Status
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"ProtoResponseMappingError", Value=1)]
            ProtoResponseMappingError = 1,
            
            /// <summary>
            /// Example: setting status to Success writes the key byte 0x10 (tag 2 shifted left
            /// three bits, wire type 0 for varint) followed by 0x02. Setting it to
            /// ProtoResponseMappingError writes nothing because it equals the DefaultValue.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"Success", Value=2)]
            Success = 2
        }
  
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PayloadSecurity payloadSecurity
        {
            get { return _payloadSecurity; }
            set { _payloadSecurity = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AppProtos.GetRandomQuestsResponse.Status.ProtoResponseMappingError)]
        public AppProtos.GetRandomQuestsResponse.Status status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// An empty list writes nothing. Each QuestLine is written as its own length-delimited
        /// record with key 0x1A (tag 3, wire type 2), so three quests produce three 0x1A-prefixed
        /// records in list order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"quests", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<QuestLine> quests
        {
            get { return _quests; }
        }
        /// <summary>
        /// Holds fields read from the wire whose tags this class does not declare. It is created on
        /// demand and its contents are written back when the object is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Called by protobuf-net. With createIfMissing false it returns the current store, which
        /// may be null. With true it allocates the store into extensionObject on the first call and
        /// returns that same store afterwards.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Response with two UserPublicData lists at tags 3 and 4. Because both lists share one element
    /// type, only the tag decides which list an entry lands in. Renumbering either property would
    /// move entries between friends and npcContacts for a peer still using the old numbers.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetSocialDataResponse")]
    public class GetSocialDataResponse : global::ProtoBuf.IExtensible
    {
        private PayloadSecurity _payloadSecurity = null;
        /// <summary>
        /// A message that carries only friends entries and no tag 2 still reads as
        /// ProtoResponseMappingError.
        /// </summary>
        private AppProtos.GetSocialDataResponse.Status _status = AppProtos.GetSocialDataResponse.Status.ProtoResponseMappingError;
        private readonly global::System.Collections.Generic.List<UserPublicData> _friends = new global::System.Collections.Generic.List<UserPublicData>();
        private readonly global::System.Collections.Generic.List<UserPublicData> _npcContacts = new global::System.Collections.Generic.List<UserPublicData>();
        [global::ProtoBuf.ProtoContract(Name=@"Status")]
        public enum Status
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"ProtoResponseMappingError", Value=1)]
            ProtoResponseMappingError = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"Success", Value=2)]
            Success = 2
        }
  
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PayloadSecurity payloadSecurity
        {
            get { return _payloadSecurity; }
            set { _payloadSecurity = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AppProtos.GetSocialDataResponse.Status.ProtoResponseMappingError)]
        public AppProtos.GetSocialDataResponse.Status status
        {
            get { return _status; }
            set { _status = value; }
        }

        [global::ProtoBuf.ProtoMember(3, Name=@"friends", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<UserPublicData> friends
        {
            get { return _friends; }
        }

        /// <summary>
        /// Each npcContacts entry uses key 0x22 (tag 4, wire type 2). Separate tag-4 records are
        /// appended in arrival order even when tag-3 records are interleaved between them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"npcContacts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<UserPublicData> npcContacts
        {
            get { return _npcContacts; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Leaderboard response whose status enum has three wire values, so Success is 3 here rather
    /// than 2. Code comparing raw integers across response types must not assume a shared
    /// numbering.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetSongLeaderboardResponse")]
    public class GetSongLeaderboardResponse : global::ProtoBuf.IExtensible
    {
        private PayloadSecurity _payloadSecurity = null;
        private AppProtos.GetSongLeaderboardResponse.Status _status = AppProtos.GetSongLeaderboardResponse.Status.ProtoResponseMappingError;
        private readonly global::System.Collections.Generic.List<SongLeaderboardPosition> _ranks = new global::System.Collections.Generic.List<SongLeaderboardPosition>();
        [global::ProtoBuf.ProtoContract(Name=@"Status")]
        public enum Status
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"ProtoResponseMappingError", Value=1)]
            ProtoResponseMappingError = 1,
            
            /// <summary>
            /// Only Value=2 travels in the binary encoding. The Name string matters for schema
            /// output, so renaming the C# member alone does not change what peers receive.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"SongsNotOnLaaderboards", Value=2)]
            SongsNotOnLaaderboards = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"Success", Value=3)]
            Success = 3
        }
  
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PayloadSecurity payloadSecurity
        {
            get { return _payloadSecurity; }
            set { _payloadSecurity = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AppProtos.GetSongLeaderboardResponse.Status.ProtoResponseMappingError)]
        public AppProtos.GetSongLeaderboardResponse.Status status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Repeated SongLeaderboardPosition records, appended in the order they are read. To a
        /// reader, an empty ranks list and an absent tag 3 look the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"ranks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SongLeaderboardPosition> ranks
        {
            get { return _ranks; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request with a payloadSecurity message and one enum selector. When inspirationType stays at
    /// InspirationTypeEnum.None, the serialized request holds no tag 2, and the receiver gets None
    /// back through the same default.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetSongTitlesRequest")]
    public class GetSongTitlesRequest : global::ProtoBuf.IExtensible
    {
        private PayloadSecurity _payloadSecurity = null;
        private InspirationTypeEnum _inspirationType = InspirationTypeEnum.None;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PayloadSecurity payloadSecurity
        {
            get { return _payloadSecurity; }
            set { _payloadSecurity = value; }
        }

        /// <summary>
        /// Only the numeric value of the chosen InspirationTypeEnum member is encoded, as a varint
        /// after key byte 0x10; member names are not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"inspirationType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(InspirationTypeEnum.None)]
        public InspirationTypeEnum inspirationType
        {
            get { return _inspirationType; }
            set { _inspirationType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Response listing SongTitle records at tag 3, with the two-value status where Success is 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetSongTitlesResponse")]
    public class GetSongTitlesResponse : global::ProtoBuf.IExtensible
    {
        private PayloadSecurity _payloadSecurity = null;
        private AppProtos.GetSongTitlesResponse.Status _status = AppProtos.GetSongTitlesResponse.Status.ProtoResponseMappingError;
        /// <summary>
        /// No setter exists, so producers build a response by calling titles.Add on this list
        /// rather than assigning a new one.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SongTitle> _titles = new global::System.Collections.Generic.List<SongTitle>();
        [global::ProtoBuf.ProtoContract(Name=@"Status")]
        public enum Status
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"ProtoResponseMappingError", Value=1)]
            ProtoResponseMappingError = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"Success", Value=2)]
            Success = 2
        }
  
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PayloadSecurity payloadSecurity
        {
            get { return _payloadSecurity; }
            set { _payloadSecurity = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AppProtos.GetSongTitlesResponse.Status.ProtoResponseMappingError)]
        public AppProtos.GetSongTitlesResponse.Status status
        {
            get { return _status; }
            set { _status = value; }
        }

        [global::ProtoBuf.ProtoMember(3, Name=@"titles", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SongTitle> titles
        {
            get { return _titles; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Response using SongLeaderboardPosition as its element type, the same type as
    /// GetSongLeaderboardResponse.ranks, so one entry type serves both messages. Its status enum
    /// defines only the values 1 and 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetUserSongsResponse")]
    public class GetUserSongsResponse : global::ProtoBuf.IExtensible
    {
        private PayloadSecurity _payloadSecurity = null;
        private AppProtos.GetUserSongsResponse.Status _status = AppProtos.GetUserSongsResponse.Status.ProtoResponseMappingError;
        private readonly global::System.Collections.Generic.List<SongLeaderboardPosition> _songs = new global::System.Collections.Generic.List<SongLeaderboardPosition>();
        [global::ProtoBuf.ProtoContract(Name=@"Status")]
        public enum Status
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"ProtoResponseMappingError", Value=1)]
            ProtoResponseMappingError = 1,
            
            /// <summary>
            /// Success is encoded as 3, and no member of this enum has the value 2.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"Success", Value=3)]
            Success = 3
        }
  
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PayloadSecurity payloadSecurity
        {
            get { return _payloadSecurity; }
            set { _payloadSecurity = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AppProtos.GetUserSongsResponse.Status.ProtoResponseMappingError)]
        public AppProtos.GetUserSongsResponse.Status status
        {
            get { return _status; }
            set { _status = value; }
        }

        [global::ProtoBuf.ProtoMember(3, Name=@"songs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SongLeaderboardPosition> songs
        {
            get { return _songs; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request naming the kind of payout through a nested Type enum whose wire values run from 1 to
    /// 4. A request left at None carries only payloadSecurity, because None matches the
    /// DefaultValue and is not written.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetVideoPayoutRequest")]
    public class GetVideoPayoutRequest : global::ProtoBuf.IExtensible
    {
        private PayloadSecurity _payloadSecurity = null;
        private AppProtos.GetVideoPayoutRequest.Type _type = AppProtos.GetVideoPayoutRequest.Type.None;
        [global::ProtoBuf.ProtoContract(Name=@"Type")]
        public enum Type
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"None", Value=1)]
            None = 1,
            
            /// <summary>
            /// Example: choosing SoftCurrency writes 0x10 0x02, and Energy writes 0x10 0x04.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"SoftCurrency", Value=2)]
            SoftCurrency = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"HardCurrency", Value=3)]
            HardCurrency = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"Energy", Value=4)]
            Energy = 4
        }
  
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PayloadSecurity payloadSecurity
        {
            get { return _payloadSecurity; }
            set { _payloadSecurity = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AppProtos.GetVideoPayoutRequest.Type.None)]
        public AppProtos.GetVideoPayoutRequest.Type type
        {
            get { return _type; }
            set { _type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Payout response combining a status, an optional ItemAwarded and two counters. The counters
    /// are plain ints that default to 0 and are omitted when 0, so a reader cannot tell a reported
    /// zero from a missing field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetVideoPayoutResponse")]
    public class GetVideoPayoutResponse : global::ProtoBuf.IExtensible
    {
        private PayloadSecurity _payloadSecurity = null;
        private AppProtos.GetVideoPayoutResponse.Status _status = AppProtos.GetVideoPayoutResponse.Status.ProtoResponseMappingError;
        /// <summary>
        /// Stays null unless tag 3 arrives. Readers should null-check award whatever the status
        /// says, as nothing in this class links the two.
        /// </summary>
        private ItemAwarded _award = null;
        private int _videosWatchedToday = default(int);
        private int _unverifiedVideoCount = default(int);
        [global::ProtoBuf.ProtoContract(Name=@"Status")]
        public enum Status
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"ProtoResponseMappingError", Value=1)]
            ProtoResponseMappingError = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"DailyAwardLimitExceeded", Value=2)]
            DailyAwardLimitExceeded = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UnverifiedLimitExceeded", Value=3)]
            UnverifiedLimitExceeded = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"Success", Value=4)]
            Success = 4
        }
  
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PayloadSecurity payloadSecurity
        {
            get { return _payloadSecurity; }
            set { _payloadSecurity = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AppProtos.GetVideoPayoutResponse.Status.ProtoResponseMappingError)]
        public AppProtos.GetVideoPayoutResponse.Status status
        {
            get { return _status; }
            set { _status = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"award", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ItemAwarded award
        {
            get { return _award; }
            set { _award = value; }
        }

        /// <summary>
        /// Encoded as a varint after key 0x20 (tag 4, wire type 0); for example, 7 becomes 0x20
        /// 0x07. A negative value takes the full ten-byte varint, because TwosComplement
        /// sign-extends to 64 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"videosWatchedToday", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int videosWatchedToday
        {
            get { return _videosWatchedToday; }
            set { _videosWatchedToday = value; }
        }

        /// <summary>
        /// Key 0x28 (tag 5), with the same varint encoding and zero-omission rule as
        /// videosWatchedToday.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"unverifiedVideoCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int unverifiedVideoCount
        {
            get { return _unverifiedVideoCount; }
            set { _unverifiedVideoCount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Goal record with no payloadSecurity and no status. It holds a Type enum, ids, two string
    /// values, an integer range, an optional Outcome, and location and scene data. protobuf-net
    /// writes members in ascending tag order, so goalId (tag 1) comes before name and type on the
    /// wire even though the fields are declared in a different order.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Goal")]
    public class Goal : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A Goal decoded without tag 3 comes back as project (value 1), and a Goal whose type is
        /// project sends no tag 3.
        /// </summary>
        private global::AppProtos.Goal.Type _type = AppProtos.Goal.Type.project;
        private string _name = "";
        /// <summary>
        /// A uint with TwosComplement is a plain unsigned varint. For example, goalId 300 encodes
        /// as key 0x08 followed by 0xAC 0x02.
        /// </summary>
        private uint _goalId = default(uint);
        private uint _completionReq = default(uint);
        private string _value1 = "";
        private string _value2 = "";
        /// <summary>
        /// Signed ints, so a bound of -1 costs ten bytes on the wire because of sign extension,
        /// while 0 costs nothing because it matches the default.
        /// </summary>
        private int _valueRangeMin = default(int);
        private int _valueRangeMax = default(int);
        /// <summary>
        /// Nested Outcome message at tag 9, null unless supplied. It is written as a
        /// length-delimited record with key 0x4A.
        /// </summary>
        private Outcome _outcome = null;
        /// <summary>
        /// Tag 10 still fits a one-byte key, 0x50. Keys for tags above 15 need two bytes.
        /// </summary>
        private int _locationId = default(int);
        private string _sceneName = "";
        private int _questId = default(int);
        /// <summary>
        /// Four goal kinds with wire values 1 to 4. The lowercase ProtoEnum Name strings are what
        /// schema output shows.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"Type")]
        public enum Type
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"project", Value=1)]
            project = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"task", Value=2)]
            task = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"location", Value=3)]
            location = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"variable", Value=4)]
            variable = 4
        }
  
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goalId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint goalId
        {
            get { return _goalId; }
            set { _goalId = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(AppProtos.Goal.Type.project)]
        public AppProtos.Goal.Type type
        {
            get { return _type; }
            set { _type = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"completionReq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint completionReq
        {
            get { return _completionReq; }
            set { _completionReq = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"value1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string value1
        {
            get { return _value1; }
            set { _value1 = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"value2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string value2
        {
            get { return _value2; }
            set { _value2 = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"valueRangeMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int valueRangeMin
        {
            get { return _valueRangeMin; }
            set { _valueRangeMin = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"valueRangeMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int valueRangeMax
        {
            get { return _valueRangeMax; }
            set { _valueRangeMax = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"outcome", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Outcome outcome
        {
            get { return _outcome; }
            set { _outcome = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"locationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int locationId
        {
            get { return _locationId; }
            set { _locationId = value; }
        }

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"sceneName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string sceneName
        {
            get { return _sceneName; }
            set { _sceneName = value; }
        }

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int questId
        {
            get { return _questId; }
            set { _questId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Record pairing an integer id with a text. Both fields are omitted at their defaults, so a
    /// HintText with id 0 and no text set serializes to no bytes apart from any retained unknown
    /// fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HintText")]
    public class HintText : global::ProtoBuf.IExtensible
    {
        private int _id = default(int);
        private string _hintText = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The property differs from the class name HintText only by case, which C# allows. Its
        /// string is written as UTF-8 after key 0x12.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hintText", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string hintText
        {
            get { return _hintText; }
            set { _hintText = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request carrying three independent lists of string ids plus payloadSecurity. Each id becomes
    /// its own record under tag 2, 3 or 4 (keys 0x12, 0x1A, 0x22), so two facebookIds and one
    /// googlePlayIds produce three records. Order and duplicates are kept because the targets are
    /// plain lists.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InGameIdsFromSocialNetworkFriendsRequest")]
    public class InGameIdsFromSocialNetworkFriendsRequest : global::ProtoBuf.IExtensible
    {
        private PayloadSecurity _payloadSecurity = null;
        /// <summary>
        /// All three lists start empty and are never null, and an empty list sends nothing for its
        /// tag.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _facebookIds = new global::System.Collections.Generic.List<string>();
        private readonly global::System.Collections.Generic.List<string> _gameCenterIds = new global::System.Collections.Generic.List<string>();
        private readonly global::System.Collections.Generic.List<string> _googlePlayIds = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PayloadSecurity payloadSecurity
        {
            get { return _payloadSecurity; }
            set { _payloadSecurity = value; }
        }

        [global::ProtoBuf.ProtoMember(2, Name=@"facebookIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> facebookIds
        {
            get { return _facebookIds; }
        }

        [global::ProtoBuf.ProtoMember(3, Name=@"gameCenterIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> gameCenterIds
        {
            get { return _gameCenterIds; }
        }

        [global::ProtoBuf.ProtoMember(4, Name=@"googlePlayIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> googlePlayIds
        {
            get { return _googlePlayIds; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Request holding version strings, a device model, an OsEnum and a unityVersion string. Unlike
    /// the other requests here, it declares no payloadSecurity field. Strings at their default are
    /// not sent, so a receiver cannot tell an unset gameVersion from one set to the same value.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InitRequest")]
    public class InitRequest : global::ProtoBuf.IExtensible
    {
        private string _gameVersion = "";
        private string _staticVersion = "";
        private string _model = "";
        /// <summary>
        /// Defaults to OsEnum.iOS. A request built without setting os, or one whose os is iOS,
        /// sends no tag 4 and reads back as iOS.
        /// </summary>
        private OsEnum _os = OsEnum.iOS;
        private string _unityVersion = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gameVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string gameVersion
        {
            get { return _gameVersion; }
            set { _gameVersion = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"staticVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string staticVersion
        {
            get { return _staticVersion; }
            set { _staticVersion = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"model", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string model
        {
            get { return _model; }
            set { _model = value; }
        }

        /// <summary>
        /// The numeric value of the chosen OsEnum member is sent as a varint after key 0x20; member
        /// names are not encoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"os", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(OsEnum.iOS)]
        public OsEnum os
        {
            get { return _os; }
            set { _os = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"unityVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string unityVersion
        {
            get { return _unityVersion; }
            set { _unityVersion = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
