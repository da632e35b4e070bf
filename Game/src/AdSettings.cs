/// <summary>
/// Value type that bundles a user ID, ad app IDs, a security token, currency names and two float
/// wait times.
/// </summary>
public struct AdSettings
{
	public string userID;
	public string mopubInterstitialAppID_Tablet;
	public string mopubInterstitialAppID_Phone;
	public string fyberSecurityToken;
	public string fyberAppID;
	public string fyberVideoCurrencyName;
	public string fyberOwCurrencyName;
	public float videoResponseWaitTimeSecs;
	public float interstitialResponseWaitTimeSecs;
}
