/*
 * Records which social network a player is linked through and the user id on that network, as a
 * protobuf-net message. The network defaults to Facebook and is not written when it is Facebook. A
 * message that omits field 1 therefore decodes as Facebook.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace AppProtos
{
  [Serializable, ProtoContract(Name = @"SocialNetworkLinkedPlayer")]
  public partial class SocialNetworkLinkedPlayer : IExtensible
  {
    private SocialNetwork _network = global::AppProtos.SocialNetworkLinkedPlayer.SocialNetwork.Facebook;
    private string _userId = "";

    public SocialNetworkLinkedPlayer() { }

    [DefaultValue(SocialNetworkLinkedPlayer.SocialNetwork.Facebook)]
    [ProtoMember(1, IsRequired = false, Name = @"network", DataFormat = DataFormat.TwosComplement)]
    public SocialNetwork network
    {
        get { return _network; }
        set { _network = value; }
    }

    [DefaultValue("")]
    [ProtoMember(2, IsRequired = false, Name = @"userId", DataFormat = DataFormat.Default)]
    public string userId
    {
        get { return _userId; }
        set { _userId = value; }
    }

    #region IExtensible
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #endregion

    /// <summary>
    /// Has no member with value 0, because values start at 1. The field initializer sets Facebook
    /// because a zeroed enum field would hold no named member.
    /// </summary>
    [ProtoContract(Name = @"SocialNetwork")]
    public enum SocialNetwork
    {

      [ProtoEnum(Name=@"Facebook", Value=1)]
      Facebook = 1,
            
      [ProtoEnum(Name=@"GooglePlay", Value=2)]
      GooglePlay = 2,
            
      [ProtoEnum(Name=@"GameCenter", Value=3)]
      GameCenter = 3
    }

  }
}
