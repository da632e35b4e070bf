/// <summary>
/// One part of the key that signs the REST calls (see NetworkRestCenter). The part is not kept in
/// the code: it is the "KeySegmentF" system setting, empty when unset.
/// </summary>
public class KeySegmentF
{
	public string Value
	{
		get
		{
			return WELBEREXSystemSettings.Instance.Get( "KeySegmentF" );
		}
	}
}
