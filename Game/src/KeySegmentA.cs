/// <summary>
/// One part of the key that signs the REST calls (see NetworkRestCenter). The part is not kept in
/// the code: it is the "KeySegmentA" system setting, empty when unset.
/// </summary>
public class KeySegmentA
{
	public string Value
	{
		get
		{
			return WELBEREXSystemSettings.Instance.Get( "KeySegmentA" );
		}
	}
}
