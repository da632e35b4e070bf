namespace Network
{
	/// <summary>
	/// Holds the game server's host, written without a scheme (for example "name:8080/service").
	/// StatePlugin sets it from the system settings and an init redirect replaces it; the REST root
	/// is built from it (NetworkRestCenter.SERVER_URL). Calls are sent through NetworkRestCenter.
	/// </summary>
	public sealed class WELBEREXNetworkManager
	{
		private static readonly WELBEREXNetworkManager instance = new WELBEREXNetworkManager();

		public static WELBEREXNetworkManager Instance
		{
			get
			{
				return instance;
			}
		}

		public string host = string.Empty;
	}
}
