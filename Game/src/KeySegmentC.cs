/// <summary>
/// One part of the key that signs the REST calls (see NetworkRestCenter). The part is not kept in
/// the code: it is the "KeySegmentC" system setting, empty when unset.
/// </summary>
public class KeySegmentC
{
	public string Value
	{
		get
		{
			return WELBEREXSystemSettings.Instance.Get( "KeySegmentC" );
		}
	}
}
