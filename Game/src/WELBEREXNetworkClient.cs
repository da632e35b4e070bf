using AppProtos;

/// <summary>
/// The REST root and payload security under the names some calls use; all of it is
/// NetworkRestCenter's.
/// </summary>
public sealed class WELBEREXNetworkClient
{
	private static readonly WELBEREXNetworkClient instance = new WELBEREXNetworkClient();

	public static WELBEREXNetworkClient Instance
	{
		get
		{
			return instance;
		}
	}

	public string ServerApiURL
	{
		get
		{
			return NetworkRestCenter.Instance.SERVER_URL;
		}
	}

	public PayloadSecurity CreatePayloadSecurity()
	{
		return NetworkRestCenter.Instance.CreateNewPayloadSecurity();
	}

	public void SetPayloadSecurityLast( PayloadSecurity payloadSecurity )
	{
		NetworkRestCenter.Instance.UpdatePayloadSecurity( payloadSecurity );
	}
}
