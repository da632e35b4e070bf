/// <summary>
/// The REST signer under the name most calls use. It is NetworkRestCenter, which holds the key, the
/// payload security and the call queue.
/// </summary>
public static class HashManager
{
	public static NetworkRestCenter Instance
	{
		get
		{
			return NetworkRestCenter.Instance;
		}
	}
}
