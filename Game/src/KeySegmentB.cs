/// <summary>
/// One part of the key that signs the REST calls (see NetworkRestCenter). The part is not kept in
/// the code: it is the "KeySegmentB" system setting, empty when unset.
/// </summary>
public class KeySegmentB
{
	public string Value
	{
		get
		{
			return WELBEREXSystemSettings.Instance.Get( "KeySegmentB" );
		}
	}
}
