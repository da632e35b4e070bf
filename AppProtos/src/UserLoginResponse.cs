/*
 * Defines the login response message that protobuf-net reads and writes as protocol buffer bytes.
 * Scalar and single-message properties have setters and DefaultValue attributes that match their
 * field initializers, so defaults are skipped on write and restored by the constructor on read.
 * The repeated fields are getter-only over readonly lists created with the object. protobuf-net
 * fills them by adding an item for each entry it reads, and callers likewise add to them rather
 * than assign new lists. The nested Status enum is sent as its integer Value.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace AppProtos {
  #region Messages

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserLoginResponse")]
  public class UserLoginResponse : global::ProtoBuf.IExtensible {
    #region Nested types
    /// <summary>
    /// Value 1 is also the field initializer of _status, so a response that carries no tag 2 reads
    /// back as ProtoResponseMappingError rather than as any other status.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Status")]
    public enum Status {

      [global::ProtoBuf.ProtoEnum(Name=@"ProtoResponseMappingError", Value=1)]
      ProtoResponseMappingError = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"NewUserCreated", Value=2)]
      NewUserCreated = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"ExistingUserFound", Value=3)]
      ExistingUserFound = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"MultipleUsersFound", Value=4)]
      MultipleUsersFound = 4,
      [global::ProtoBuf.ProtoEnum(Name=@"ThirdPartyValidationRequired", Value=5)]
      ThirdPartyValidationRequired = 5
    }

    #endregion

    #region Member Variables
    private PayloadSecurity _payloadSecurity = null;
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Because this equals the DefaultValue on status, setting status to ProtoResponseMappingError
    /// writes nothing for tag 2; the reader still gets it from this initializer.
    /// </summary>
    private UserLoginResponse.Status _status = UserLoginResponse.Status.ProtoResponseMappingError;
    /// <summary>
    /// Readonly and created here, so users is never null; a response with zero users encodes no tag
    /// 3 at all and decodes to this empty list.
    /// </summary>
    private readonly scg::List<User> _users = new scg::List<User>();
    private readonly scg::List<OrderPackage> _orderPackages = new scg::List<OrderPackage>();
    private string _localeFile = "";
    private int _localeVersion = 0;
    /// <summary>
    /// A long in TwosComplement format travels as a plain varint, so a negative value takes the
    /// full ten bytes.
    /// </summary>
    private long _localeValidThrough = 0L;
    private long _fameRank = 0L;
    private readonly scg::List<SocialNetworkLinkedPlayer> _socialNetworkLinks = new scg::List<SocialNetworkLinkedPlayer>();
    private readonly scg::List<ItemAwarded> _offerWallPayments = new scg::List<ItemAwarded>();
    private readonly scg::List<SinglePlaceableItemSet> _instruments = new scg::List<SinglePlaceableItemSet>();
    /// <summary>
    /// Null means the field is absent: tag 14 is only written when a FameLeaderboardPosition object
    /// is assigned.
    /// </summary>
    private FameLeaderboardPosition _fameLeaderboardPosition = null;
    private readonly scg::List<UserNewsfeedData> _newsfeedsToShow = new scg::List<UserNewsfeedData>();
    private int _videosWatchedToday = 0;
    private int _unverifiedVideoCount = 0;
    private bool _allowInterstitials = false;
    private LeagueAward _leagueAward = null;
    private bool _progressReset = false;
    private readonly scg::List<string> _popupMessagesToShow = new scg::List<string>();
    #endregion
    public UserLoginResponse() {}
    #region Public Properties

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PayloadSecurity payloadSecurity {
      get { return _payloadSecurity ?? null; }
      set { _payloadSecurity = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(UserLoginResponse.Status.ProtoResponseMappingError)]
    public UserLoginResponse.Status status {
      get { return _status; }
      set { _status = value; }
    }

    /// <summary>
    /// No IsRequired or DefaultValue here. Each list element is written as its own tag 3 entry, in
    /// list order, and nothing is written for an empty list. Reading into an instance that already
    /// holds items appends after them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name="users", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<User> users {
      get { return _users; }
    }

    [global::ProtoBuf.ProtoMember(4, Name="orderPackages", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<OrderPackage> orderPackages {
      get { return _orderPackages; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="localeFile", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string localeFile {
      get { return _localeFile; }
      set { _localeFile = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="localeVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int localeVersion {
      get { return _localeVersion; }
      set { _localeVersion = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="localeValidThrough", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long localeValidThrough {
      get { return _localeValidThrough; }
      set { _localeValidThrough = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="fameRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long fameRank {
      get { return _fameRank; }
      set { _fameRank = value; }
    }

    /// <summary>
    /// Tags 12 and 13 are not declared between instruments (11) and fameLeaderboardPosition (14);
    /// data carrying those numbers goes to the extension object.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, Name="socialNetworkLinks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<SocialNetworkLinkedPlayer> socialNetworkLinks {
      get { return _socialNetworkLinks; }
    }

    [global::ProtoBuf.ProtoMember(10, Name="offerWallPayments", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<ItemAwarded> offerWallPayments {
      get { return _offerWallPayments; }
    }

    [global::ProtoBuf.ProtoMember(11, Name="instruments", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<SinglePlaceableItemSet> instruments {
      get { return _instruments; }
    }

    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name="fameLeaderboardPosition", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FameLeaderboardPosition fameLeaderboardPosition {
      get { return _fameLeaderboardPosition ?? null; }
      set { _fameLeaderboardPosition = value; }
    }

    [global::ProtoBuf.ProtoMember(15, Name="newsfeedsToShow", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<UserNewsfeedData> newsfeedsToShow {
      get { return _newsfeedsToShow; }
    }

    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name="videosWatchedToday", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int videosWatchedToday {
      get { return _videosWatchedToday; }
      set { _videosWatchedToday = value; }
    }

    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name="unverifiedVideoCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int unverifiedVideoCount {
      get { return _unverifiedVideoCount; }
      set { _unverifiedVideoCount = value; }
    }

    /// <summary>
    /// Bool false equals the DefaultValue, so only true is written; a reader that finds no tag 18
    /// sees false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name="allowInterstitials", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool allowInterstitials {
      get { return _allowInterstitials; }
      set { _allowInterstitials = value; }
    }

    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name="leagueAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public LeagueAward leagueAward {
      get { return _leagueAward ?? null; }
      set { _leagueAward = value; }
    }

    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name="progressReset", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool progressReset {
      get { return _progressReset; }
      set { _progressReset = value; }
    }

    /// <summary>
    /// Each string is written as its own tag 21 entry; the entries are not packed, since packing
    /// applies only to numeric types.
    /// </summary>
    [global::ProtoBuf.ProtoMember(21, Name="popupMessagesToShow", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<string> popupMessagesToShow {
      get { return _popupMessagesToShow; }
    }
    #endregion
    #region Methods
    /// <summary>
    /// The ref argument lets the library create the extension object and store it in
    /// extensionObject on first use when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return  global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    #endregion

  }

  #endregion


}

#endregion Designer generated code
