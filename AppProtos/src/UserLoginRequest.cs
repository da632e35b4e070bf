/*
 * Defines the login request message that protobuf-net reads and writes as protocol buffer bytes.
 * Each property maps to one numbered field through its ProtoMember attribute. Its DefaultValue
 * attribute matches the field initializer, so a value left at its default is omitted on write and
 * comes back as the same default on read. The nested enum travels as its integer Value.
 * GetExtensionObject gives protobuf-net a place to keep incoming fields whose numbers this class
 * does not declare.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
namespace AppProtos {
  #region Messages

  /// <summary>
  /// The contract Name is the message name protobuf-net uses when it emits a schema; the encoded
  /// bytes carry only field numbers, so renaming the C# class does not change them.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserLoginRequest")]
  public class UserLoginRequest : global::ProtoBuf.IExtensible {
    #region Nested types
    /// <summary>
    /// Members are written as varints of their Value, so 1 and 2 are what cross the wire;
    /// renumbering a member changes how already encoded requests are read.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"UserSyncType")]
    public enum UserSyncType {

      [global::ProtoBuf.ProtoEnum(Name=@"LinkIfNoOtherUserIsLinked", Value=1)]
      LinkIfNoOtherUserIsLinked = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"ForceLinkThisUser", Value=2)]
      ForceLinkThisUser = 2
    }

    #endregion

    #region Member Variables
    /// <summary>
    /// Null until set; with IsRequired false and a null value, tag 1 is left out of the encoded
    /// request entirely.
    /// </summary>
    private PayloadSecurity _payloadSecurity = null;
    /// <summary>
    /// Created lazily through GetExtensionObject below, and stays null while no unknown fields have
    /// been read or added.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    private string _unityId = "";
    private string _appLocale = "";
    private string _gameVersion = "";
    private string _deviceName = "";
    private string _deviceModel = "";
    /// <summary>
    /// Starts at OsEnum.iOS, the same value named in the DefaultValue on os, so a request built for
    /// iOS writes no tag 7, and a reader that finds no tag 7 also reports iOS.
    /// </summary>
    private OsEnum _os = OsEnum.iOS;
    private string _osVersion = "";
    private string _deviceLocale = "";
    private string _connectionSpeed = "";
    private string _gameCenterId = "";
    private string _gameCenterNickName = "";
    private string _apnToken = "";
    private string _googlePlayAuthToken = "";
    private string _facebookAuthToken = "";
    private string _installReferrerId = "";
    private string _platformAdvertiserId = "";
    private string _googlePlayId = "";
    private string _googlePlayName = "";
    /// <summary>
    /// Matches the DefaultValue on userSyncType: with LinkIfNoOtherUserIsLinked (1), tag 22 is
    /// skipped on write, and only ForceLinkThisUser (2) actually puts the field on the wire.
    /// </summary>
    private UserLoginRequest.UserSyncType _userSyncType = UserLoginRequest.UserSyncType.LinkIfNoOtherUserIsLinked;
    #endregion
    /// <summary>
    /// protobuf-net builds instances through this parameterless constructor when reading. The field
    /// initializers run here, which is what makes omitted fields read back as their defaults.
    /// </summary>
    public UserLoginRequest() {}
    #region Public Properties

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PayloadSecurity payloadSecurity {
      get { return _payloadSecurity ?? null; }
      set { _payloadSecurity = value; }
    }

    /// <summary>
    /// The Default data format writes strings as length-prefixed UTF-8; an empty string equals the
    /// DefaultValue and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="unityId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string unityId {
      get { return _unityId; }
      set { _unityId = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="appLocale", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string appLocale {
      get { return _appLocale; }
      set { _appLocale = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="gameVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string gameVersion {
      get { return _gameVersion; }
      set { _gameVersion = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="deviceName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string deviceName {
      get { return _deviceName; }
      set { _deviceName = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="deviceModel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string deviceModel {
      get { return _deviceModel; }
      set { _deviceModel = value; }
    }

    /// <summary>
    /// TwosComplement writes the enum's integer as a plain varint, not zigzag-encoded.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="os", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(OsEnum.iOS)]
    public OsEnum os {
      get { return _os; }
      set { _os = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="osVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string osVersion {
      get { return _osVersion; }
      set { _osVersion = value; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="deviceLocale", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string deviceLocale {
      get { return _deviceLocale; }
      set { _deviceLocale = value; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="connectionSpeed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string connectionSpeed {
      get { return _connectionSpeed; }
      set { _connectionSpeed = value; }
    }

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="gameCenterId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string gameCenterId {
      get { return _gameCenterId; }
      set { _gameCenterId = value; }
    }

    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="gameCenterNickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string gameCenterNickName {
      get { return _gameCenterNickName; }
      set { _gameCenterNickName = value; }
    }

    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name="apnToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string apnToken {
      get { return _apnToken; }
      set { _apnToken = value; }
    }

    /// <summary>
    /// Field numbers jump from 13 to 15 and from 15 to 17. If incoming data carries tag 14 or 16,
    /// protobuf-net keeps those fields in the extension object rather than mapping them to a
    /// property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name="googlePlayAuthToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string googlePlayAuthToken {
      get { return _googlePlayAuthToken; }
      set { _googlePlayAuthToken = value; }
    }

    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name="facebookAuthToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string facebookAuthToken {
      get { return _facebookAuthToken; }
      set { _facebookAuthToken = value; }
    }

    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name="installReferrerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string installReferrerId {
      get { return _installReferrerId; }
      set { _installReferrerId = value; }
    }

    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name="platformAdvertiserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string platformAdvertiserId {
      get { return _platformAdvertiserId; }
      set { _platformAdvertiserId = value; }
    }

    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name="googlePlayId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string googlePlayId {
      get { return _googlePlayId; }
      set { _googlePlayId = value; }
    }

    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name="googlePlayName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string googlePlayName {
      get { return _googlePlayName; }
      set { _googlePlayName = value; }
    }

    /// <summary>
    /// A new property needs a ProtoMember number not taken by any property in this class; reusing
    /// one would make two properties claim the same bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name="userSyncType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(UserLoginRequest.UserSyncType.LinkIfNoOtherUserIsLinked)]
    public UserLoginRequest.UserSyncType userSyncType {
      get { return _userSyncType; }
      set { _userSyncType = value; }
    }
    #endregion
    #region Methods
    /// <summary>
    /// Explicit IExtensible implementation that passes the field by ref, so the library can store a
    /// new extension in it when createIfMissing is true. It returns the existing extension, or null
    /// when none exists and createIfMissing is false.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return  global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    #endregion

  }

  #endregion


}

#endregion Designer generated code
