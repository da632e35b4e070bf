/*
 * Defines protobuf-net message contracts: a furniture-state reply, a block of game constants, a
 * gender record, and several catalogue replies that each pair a status code with a repeated list.
 * Each class maps private backing fields to numbered wire fields through ProtoMember attributes.
 * protobuf-net's serializer reads those attributes to encode and decode, so no type here calls
 * another at run time. Scalar fields start at the value their DefaultValue attribute names, status
 * fields start at a failure member, and lists are created empty and exposed without setters. Every
 * class keeps an extension store so that fields it does not declare survive a read-then-write
 * round trip.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;

namespace AppProtos {
    #region Enums
    #endregion

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FurnitureStateUpdateResponse")]
    public partial class FurnitureStateUpdateResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Reference-typed sub-message that starts as null and stays null when tag 1 is missing
        /// from the input, so code reading a decoded reply must check it for null before use.
        /// </summary>
        private PayloadSecurity _payloadSecurity = default(PayloadSecurity);
        /// <summary>
        /// DefaultValue(null) matches the initial null, so a null value is not written at all. A
        /// non-null instance is written as a length-delimited nested message under tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PayloadSecurity payloadSecurity
        {
            get { return _payloadSecurity; }
            set { _payloadSecurity = value; }
        }

        /// <summary>
        /// Starts at the failure member (1) rather than Success, so a reply decoded from bytes that
        /// lack tag 2 reports ProtoResponseMappingError instead of success.
        /// </summary>
        private FurnitureStateUpdateResponse.Status _status = FurnitureStateUpdateResponse.Status.ProtoResponseMappingError;
        /// <summary>
        /// protobuf-net omits a field equal to its DefaultValue and keeps the initializer when the
        /// field is absent, so the initializer and the attribute must name the same member. If they
        /// differed, a value equal to the attribute would be dropped on write and read back as the
        /// initializer. Success (0) differs from the default, so it goes on the wire as tag 2 with
        /// value 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(FurnitureStateUpdateResponse.Status.ProtoResponseMappingError)]
        public FurnitureStateUpdateResponse.Status status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// The field is readonly and the property has only a getter, so protobuf-net adds decoded
        /// entries to this existing list. Merging bytes into an instance that already holds entries
        /// therefore appends to them rather than replacing them.
        /// </summary>
        private readonly List<SinglePlaceableItemSet> _locationInventory = new List<SinglePlaceableItemSet>();
        /// <summary>
        /// Each entry is written as its own length-delimited record under tag 3, in list order. An
        /// empty list writes nothing and reads back as an empty list, never null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"locationInventory", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SinglePlaceableItemSet> locationInventory
        {
            get { return _locationInventory; }
        }

        /// <summary>
        /// Same element type as locationInventory but a separate tag (4), so the two collections
        /// stay apart on the wire even though their entries share one shape.
        /// </summary>
        private readonly List<SinglePlaceableItemSet> _instruments = new List<SinglePlaceableItemSet>();
        [global::ProtoBuf.ProtoMember(4, Name=@"instruments", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<SinglePlaceableItemSet> instruments
        {
            get { return _instruments; }
        }

        /// <summary>
        /// Holds wire fields whose tags this contract does not declare. protobuf-net stores them
        /// here while reading and writes them back when serializing the same object.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation. Passing the field by ref lets Extensible assign a new
        /// store only when createIfMissing is true, so a message with no unknown fields never
        /// allocates one.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Nested enum, so each reply type has its own Status. Numeric values differ between types:
        /// Success is 0 here but 2 in GetAllAssetsResponse, so statuses from different replies
        /// cannot be compared by number.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Status")]
        public enum Status {
            /// <summary>
            /// Zero is also the CLR default for this enum, so default(Status) is Success even
            /// though the property itself starts at ProtoResponseMappingError.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"Success", Value = 0)]
            Success = 0,

            [global::ProtoBuf.ProtoEnum(Name = @"ProtoResponseMappingError", Value = 1)]
            ProtoResponseMappingError = 1,

            [global::ProtoBuf.ProtoEnum(Name = @"ItemNotFound", Value = 2)]
            ItemNotFound = 2 }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameConstants")]
    public partial class GameConstants : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Strings start as "" rather than null, and DefaultValue("") matches. An empty string is
        /// therefore omitted on write, and a missing tag reads back as "", not null. A null set
        /// through the setter is also skipped when writing, so it too reads back as "".
        /// </summary>
        private string _staticDataVersion = "";
        /// <summary>
        /// DataFormat.Default for a string means a length-prefixed UTF-8 payload under tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"staticDataVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string staticDataVersion
        {
            get { return _staticDataVersion; }
            set { _staticDataVersion = value; }
        }

        /// <summary>
        /// Kept as plain text. Nothing in the contract checks that it is a well-formed address, so
        /// an empty value only shows that the sender left tag 2 out.
        /// </summary>
        private string _androidUrl = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"androidUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string androidUrl
        {
            get { return _androidUrl; }
            set { _androidUrl = value; }
        }

        private string _facebookUrl = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"facebookUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string facebookUrl
        {
            get { return _facebookUrl; }
            set { _facebookUrl = value; }
        }

        private string _iOsUrl = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iOsUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string iOsUrl
        {
            get { return _iOsUrl; }
            set { _iOsUrl = value; }
        }

        /// <summary>
        /// A ulong with TwosComplement is a plain varint. 0 is omitted, 300 is sent as the two
        /// bytes 0xAC 0x02, and values near ulong.MaxValue take ten bytes.
        /// </summary>
        private ulong _extraMbSpaceRequiredForApp = default(ulong);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"extraMbSpaceRequiredForApp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong extraMbSpaceRequiredForApp
        {
            get { return _extraMbSpaceRequiredForApp; }
            set { _extraMbSpaceRequiredForApp = value; }
        }

        /// <summary>
        /// A bool is a varint of 0 or 1. Because the default is false, only true is ever written,
        /// and a missing tag 6 reads as false.
        /// </summary>
        private bool _underMaintenance = default(bool);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"underMaintenance", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool underMaintenance
        {
            get { return _underMaintenance; }
            set { _underMaintenance = value; }
        }

        /// <summary>
        /// uint cannot be negative, so the value stays a compact varint. 0 is both the default and
        /// what an absent tag yields, so a sent 0 cannot be told apart from a field that was not
        /// sent.
        /// </summary>
        private uint _friendLimit = default(uint);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"friendLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint friendLimit
        {
            get { return _friendLimit; }
            set { _friendLimit = value; }
        }

        /// <summary>
        /// Same uint pattern under tag 8. Any cost up to uint.MaxValue is accepted on read, with no
        /// bound applied here.
        /// </summary>
        private uint _userNameChangeHardCurrencyCostAfterFirst = default(uint);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"userNameChangeHardCurrencyCostAfterFirst", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint userNameChangeHardCurrencyCostAfterFirst
        {
            get { return _userNameChangeHardCurrencyCostAfterFirst; }
            set { _userNameChangeHardCurrencyCostAfterFirst = value; }
        }

        /// <summary>
        /// Held as a uint with no upper bound, so a value above 100 decodes without error. Any
        /// range check has to happen where the value is used.
        /// </summary>
        private uint _percentOfNpcFameRequiredToAddContact = default(uint);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"percentOfNpcFameRequiredToAddContact", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint percentOfNpcFameRequiredToAddContact
        {
            get { return _percentOfNpcFameRequiredToAddContact; }
            set { _percentOfNpcFameRequiredToAddContact = value; }
        }

        /// <summary>
        /// An int with TwosComplement is compact for non-negative values. A negative value such as
        /// -1 is sign-extended to 64 bits and always costs ten bytes; ZigZag would be needed for
        /// compact negatives.
        /// </summary>
        private int _usernameMinChars = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"usernameMinChars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int usernameMinChars
        {
            get { return _usernameMinChars; }
            set { _usernameMinChars = value; }
        }

        /// <summary>
        /// Nothing in this class relates this value to usernameMinChars. Both start at 0 and each
        /// is read and written on its own.
        /// </summary>
        private int _usernameMaxChars = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"usernameMaxChars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int usernameMaxChars
        {
            get { return _usernameMaxChars; }
            set { _usernameMaxChars = value; }
        }

        /// <summary>
        /// Signed, unlike the uint fields around it. A negative value round-trips intact but costs
        /// the full ten bytes described for tag 10.
        /// </summary>
        private int _energyRegenerationRatePerInterval = default(int);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"energyRegenerationRatePerInterval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int energyRegenerationRatePerInterval
        {
            get { return _energyRegenerationRatePerInterval; }
            set { _energyRegenerationRatePerInterval = value; }
        }

        private int _maxApplicableInspirationPoints = default(int);
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"maxApplicableInspirationPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxApplicableInspirationPoints
        {
            get { return _maxApplicableInspirationPoints; }
            set { _maxApplicableInspirationPoints = value; }
        }

        /// <summary>
        /// As a uint, this value cannot hold a negative interval. 0 is the unset default.
        /// </summary>
        private uint _userRefreshIntervalInMinutes = default(uint);
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"userRefreshIntervalInMinutes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint userRefreshIntervalInMinutes
        {
            get { return _userRefreshIntervalInMinutes; }
            set { _userRefreshIntervalInMinutes = value; }
        }

        /// <summary>
        /// Tag numbers, not declaration order, identify fields on the wire. Reordering these
        /// properties is harmless, but changing a tag number makes existing encoded data decode
        /// into the wrong member.
        /// </summary>
        private int _energyRegenerationRateIntervalInMinutes = default(int);
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"energyRegenerationRateIntervalInMinutes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int energyRegenerationRateIntervalInMinutes
        {
            get { return _energyRegenerationRateIntervalInMinutes; }
            set { _energyRegenerationRateIntervalInMinutes = value; }
        }

        /// <summary>
        /// Plain int under tag 16. An omitted value reads as 0, and the contract gives no special
        /// meaning to 0 or to negatives.
        /// </summary>
        private int _interstitialBootDelayInMinutes = default(int);
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"interstitialBootDelayInMinutes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int interstitialBootDelayInMinutes
        {
            get { return _interstitialBootDelayInMinutes; }
            set { _interstitialBootDelayInMinutes = value; }
        }

        private int _interstitialAdDelayInMinutes = default(int);
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"interstitialAdDelayInMinutes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int interstitialAdDelayInMinutes
        {
            get { return _interstitialAdDelayInMinutes; }
            set { _interstitialAdDelayInMinutes = value; }
        }

        /// <summary>
        /// Carried as text rather than a number or TimeSpan. The contract imposes no format, so
        /// whatever string the sender wrote is passed through unchanged.
        /// </summary>
        private string _randomQuestInterval = "";
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"randomQuestInterval", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string randomQuestInterval
        {
            get { return _randomQuestInterval; }
            set { _randomQuestInterval = value; }
        }

        /// <summary>
        /// int under tag 19. The default 0 is not written, so senders relying on 0 need send
        /// nothing.
        /// </summary>
        private int _randomQuestLocationChangeThreshold = default(int);
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"randomQuestLocationChangeThreshold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int randomQuestLocationChangeThreshold
        {
            get { return _randomQuestLocationChangeThreshold; }
            set { _randomQuestLocationChangeThreshold = value; }
        }

        /// <summary>
        /// Same signed-int pattern under tag 20. An absent tag reads as 0.
        /// </summary>
        private int _taskClickBatchIntervalInSeconds = default(int);
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"taskClickBatchIntervalInSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int taskClickBatchIntervalInSeconds
        {
            get { return _taskClickBatchIntervalInSeconds; }
            set { _taskClickBatchIntervalInSeconds = value; }
        }

        /// <summary>
        /// Another text-valued setting, read and written as an opaque string under tag 21 with ""
        /// when absent.
        /// </summary>
        private string _randomQuestRejectInterval = "";
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"randomQuestRejectInterval", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string randomQuestRejectInterval
        {
            get { return _randomQuestRejectInterval; }
            set { _randomQuestRejectInterval = value; }
        }

        /// <summary>
        /// String under tag 22 that defaults to "". No parsing or validation happens in this class.
        /// </summary>
        private string _telbeToChatServerUrl = "";
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"telbeToChatServerUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string telbeToChatServerUrl
        {
            get { return _telbeToChatServerUrl; }
            set { _telbeToChatServerUrl = value; }
        }

        /// <summary>
        /// The leaderboard limits are plain ints with 0 as the unset value. No bound or relation
        /// between the two is applied on read.
        /// </summary>
        private int _maxSongsPerLeaderboard = default(int);
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"maxSongsPerLeaderboard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxSongsPerLeaderboard
        {
            get { return _maxSongsPerLeaderboard; }
            set { _maxSongsPerLeaderboard = value; }
        }

        private int _uniqueUsersPerLeaderboard = default(int);
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"uniqueUsersPerLeaderboard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int uniqueUsersPerLeaderboard
        {
            get { return _uniqueUsersPerLeaderboard; }
            set { _uniqueUsersPerLeaderboard = value; }
        }

        /// <summary>
        /// Both payout caps default to 0, so a constants message that omits tags 25 and 26 yields 0
        /// for each.
        /// </summary>
        private int _videoPayoutMaxDaily = default(int);
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"videoPayoutMaxDaily", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int videoPayoutMaxDaily
        {
            get { return _videoPayoutMaxDaily; }
            set { _videoPayoutMaxDaily = value; }
        }

        private int _videoPayoutMaxUnverified = default(int);
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"videoPayoutMaxUnverified", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int videoPayoutMaxUnverified
        {
            get { return _videoPayoutMaxUnverified; }
            set { _videoPayoutMaxUnverified = value; }
        }

        /// <summary>
        /// A flag carried as an int rather than a bool, so the wire can hold any 32-bit value. 0 is
        /// the default and is not written, and the contract gives no meaning to nonzero values.
        /// </summary>
        private int _newsEnableSalesBtn = default(int);
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"newsEnableSalesBtn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int newsEnableSalesBtn
        {
            get { return _newsEnableSalesBtn; }
            set { _newsEnableSalesBtn = value; }
        }

        /// <summary>
        /// Same int-as-flag shape as newsEnableSalesBtn, under tag 28.
        /// </summary>
        private int _newsEnableEventsBtn = default(int);
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"newsEnableEventsBtn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int newsEnableEventsBtn
        {
            get { return _newsEnableEventsBtn; }
            set { _newsEnableEventsBtn = value; }
        }

        /// <summary>
        /// Text under tag 29, "" when absent. The iOS counterpart is the separate tag 30 below.
        /// </summary>
        private string _musicStoreUrlAndroid = "";
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"musicStoreUrlAndroid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string musicStoreUrlAndroid
        {
            get { return _musicStoreUrlAndroid; }
            set { _musicStoreUrlAndroid = value; }
        }

        private string _musicStoreUrlIos = "";
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"musicStoreUrlIos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string musicStoreUrlIos
        {
            get { return _musicStoreUrlIos; }
            set { _musicStoreUrlIos = value; }
        }

        /// <summary>
        /// Another int used as a flag under tag 31, with 0 as its unwritten default.
        /// </summary>
        private int _isForcedCosmeticNoteCountEnabled = default(int);
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"isForcedCosmeticNoteCountEnabled", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isForcedCosmeticNoteCountEnabled
        {
            get { return _isForcedCosmeticNoteCountEnabled; }
            set { _isForcedCosmeticNoteCountEnabled = value; }
        }

        /// <summary>
        /// Read and written independently of isForcedCosmeticNoteCountEnabled. The contract does
        /// not tie the two together, so either can arrive without the other.
        /// </summary>
        private int _forcedCosmeticNoteCount = default(int);
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"forcedCosmeticNoteCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int forcedCosmeticNoteCount
        {
            get { return _forcedCosmeticNoteCount; }
            set { _forcedCosmeticNoteCount = value; }
        }

        /// <summary>
        /// Each GameConstants instance has its own store, so unknown fields from one decoded
        /// message stay with that object only.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Gender")]
    public partial class Gender : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// With genderId 0 and genderName "", both fields equal their defaults, so such a record
        /// serializes to zero bytes and decodes back to the same values.
        /// </summary>
        private uint _genderId = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"genderId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint genderId
        {
            get { return _genderId; }
            set { _genderId = value; }
        }

        /// <summary>
        /// String under tag 2. An empty or null name is not written and reads back as "".
        /// </summary>
        private string _genderName = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"genderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string genderName
        {
            get { return _genderName; }
            set { _genderName = value; }
        }

        /// <summary>
        /// Per-instance unknown-field store, the same mechanism as in the classes above.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAllAssetsResponse")]
    public partial class GetAllAssetsResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts at UnableToCompleteOperation (1). This enum has no member for 0, so
        /// default(Status) is an unnamed value that is neither Success nor the failure member.
        /// </summary>
        private GetAllAssetsResponse.Status _status = GetAllAssetsResponse.Status.UnableToCompleteOperation;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(GetAllAssetsResponse.Status.UnableToCompleteOperation)]
        public GetAllAssetsResponse.Status status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Repeated Asset sub-messages under tag 2. On the wire the list is independent of status,
        /// so a failure reply may still carry entries if the sender filled them.
        /// </summary>
        private readonly List<Asset> _assets = new List<Asset>();
        [global::ProtoBuf.ProtoMember(2, Name=@"assets", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Asset> assets
        {
            get { return _assets; }
        }

        /// <summary>
        /// Unknown-field store for this reply type.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Success is 2 here, not 0. Test it by member name rather than by a numeric value copied
        /// from another reply type.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Status")]
        public enum Status {
            /// <summary>
            /// Value 1 is also the initial status, so a failure is the state that goes unwritten on
            /// the wire.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"UnableToCompleteOperation", Value = 1)]
            UnableToCompleteOperation = 1,

            /// <summary>
            /// As the non-default member, Success is always written explicitly as tag 1, value 2.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"Success", Value = 2)]
            Success = 2 }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAllDialoguesResponse")]
    public partial class GetAllDialoguesResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same layout as GetAllAssetsResponse: status under tag 1 starting at 1, list under tag 2,
        /// and Success equal to 2.
        /// </summary>
        private GetAllDialoguesResponse.Status _status = GetAllDialoguesResponse.Status.UnableToCompleteOperation;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(GetAllDialoguesResponse.Status.UnableToCompleteOperation)]
        public GetAllDialoguesResponse.Status status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Readonly list that decoding appends to, under tag 2.
        /// </summary>
        private readonly List<Dialogue> _dialogues = new List<Dialogue>();
        [global::ProtoBuf.ProtoMember(2, Name=@"dialogues", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Dialogue> dialogues
        {
            get { return _dialogues; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Numbered the same as GetAllAssetsResponse.Status, with no zero member.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Status")]
        public enum Status {
            [global::ProtoBuf.ProtoEnum(Name = @"UnableToCompleteOperation", Value = 1)]
            UnableToCompleteOperation = 1,

            [global::ProtoBuf.ProtoEnum(Name = @"Success", Value = 2)]
            Success = 2 }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAllFurnitureItemsReply")]
    public partial class GetAllFurnitureItemsReply : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Here Success is 0 and the initial value is 1. Success is therefore always written as tag
        /// 1, value 0, while the failure status is left off the wire.
        /// </summary>
        private GetAllFurnitureItemsReply.Status _status = GetAllFurnitureItemsReply.Status.UnableToCompleteOperation;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(GetAllFurnitureItemsReply.Status.UnableToCompleteOperation)]
        public GetAllFurnitureItemsReply.Status status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Repeated FurnitureItem records under tag 2, appended in wire order.
        /// </summary>
        private readonly List<FurnitureItem> _furnitureItems = new List<FurnitureItem>();
        [global::ProtoBuf.ProtoMember(2, Name=@"furnitureItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<FurnitureItem> furnitureItems
        {
            get { return _furnitureItems; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Success is the zero member here, matching FurnitureStateUpdateResponse rather than
        /// GetAllAssetsResponse.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Status")]
        public enum Status {
            [global::ProtoBuf.ProtoEnum(Name = @"Success", Value = 0)]
            Success = 0,

            [global::ProtoBuf.ProtoEnum(Name = @"UnableToCompleteOperation", Value = 1)]
            UnableToCompleteOperation = 1 }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAllInspirationTypesReply")]
    public partial class GetAllInspirationTypesReply : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same shape and numbering as GetAllFurnitureItemsReply: status starts at 1 and Success is
        /// 0.
        /// </summary>
        private GetAllInspirationTypesReply.Status _status = GetAllInspirationTypesReply.Status.UnableToCompleteOperation;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(GetAllInspirationTypesReply.Status.UnableToCompleteOperation)]
        public GetAllInspirationTypesReply.Status status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Readonly list of InspirationType entries under tag 2.
        /// </summary>
        private readonly List<InspirationType> _inspirationTypes = new List<InspirationType>();
        [global::ProtoBuf.ProtoMember(2, Name=@"inspirationTypes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<InspirationType> inspirationTypes
        {
            get { return _inspirationTypes; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Zero-based: Success 0, UnableToCompleteOperation 1.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Status")]
        public enum Status {
            [global::ProtoBuf.ProtoEnum(Name = @"Success", Value = 0)]
            Success = 0,

            [global::ProtoBuf.ProtoEnum(Name = @"UnableToCompleteOperation", Value = 1)]
            UnableToCompleteOperation = 1 }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAllItemCategoriesReply")]
    public partial class GetAllItemCategoriesReply : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same zero-based status scheme. A decoded reply with no tag 1 reports
        /// UnableToCompleteOperation.
        /// </summary>
        private GetAllItemCategoriesReply.Status _status = GetAllItemCategoriesReply.Status.UnableToCompleteOperation;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(GetAllItemCategoriesReply.Status.UnableToCompleteOperation)]
        public GetAllItemCategoriesReply.Status status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Readonly list of ItemCategory entries under tag 2.
        /// </summary>
        private readonly List<ItemCategory> _itemCategories = new List<ItemCategory>();
        [global::ProtoBuf.ProtoMember(2, Name=@"itemCategories", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ItemCategory> itemCategories
        {
            get { return _itemCategories; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Status")]
        public enum Status {
            [global::ProtoBuf.ProtoEnum(Name = @"Success", Value = 0)]
            Success = 0,

            [global::ProtoBuf.ProtoEnum(Name = @"UnableToCompleteOperation", Value = 1)]
            UnableToCompleteOperation = 1 }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAllLocationsReply")]
    public partial class GetAllLocationsReply : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same zero-based status scheme as the other Reply types.
        /// </summary>
        private GetAllLocationsReply.Status _status = GetAllLocationsReply.Status.UnableToCompleteOperation;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(GetAllLocationsReply.Status.UnableToCompleteOperation)]
        public GetAllLocationsReply.Status status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Readonly list of Location entries under tag 2, empty when none arrive.
        /// </summary>
        private readonly List<Location> _locations = new List<Location>();
        [global::ProtoBuf.ProtoMember(2, Name=@"locations", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Location> locations
        {
            get { return _locations; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Status")]
        public enum Status {
            [global::ProtoBuf.ProtoEnum(Name = @"Success", Value = 0)]
            Success = 0,

            [global::ProtoBuf.ProtoEnum(Name = @"UnableToCompleteOperation", Value = 1)]
            UnableToCompleteOperation = 1 }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAllNewsOutletsResponse")]
    public partial class GetAllNewsOutletsResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Numbered like GetAllAssetsResponse: UnableToCompleteOperation is 1 and Success is 2, and
        /// neither member is 0.
        /// </summary>
        private GetAllNewsOutletsResponse.Status _status = GetAllNewsOutletsResponse.Status.UnableToCompleteOperation;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(GetAllNewsOutletsResponse.Status.UnableToCompleteOperation)]
        public GetAllNewsOutletsResponse.Status status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Readonly list of NewsOutlet entries under tag 2. Decoding into a reused instance appends
        /// to what is already there.
        /// </summary>
        private readonly List<NewsOutlet> _newsOutlets = new List<NewsOutlet>();
        [global::ProtoBuf.ProtoMember(2, Name=@"newsOutlets", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<NewsOutlet> newsOutlets
        {
            get { return _newsOutlets; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// This reply's own Status. Its values match GetAllAssetsResponse.Status but not the
        /// zero-based Reply enums.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Status")]
        public enum Status {
            [global::ProtoBuf.ProtoEnum(Name = @"UnableToCompleteOperation", Value = 1)]
            UnableToCompleteOperation = 1,

            [global::ProtoBuf.ProtoEnum(Name = @"Success", Value = 2)]
            Success = 2 }
    }
}
