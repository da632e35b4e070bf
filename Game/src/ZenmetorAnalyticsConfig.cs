/// <summary>
/// Settings for ZenmetorAnalyticsManager.Init. The game sets appName, buildTag (sent as the
/// environment name), development (verbose native logging) and userID. The AWS values are the
/// iOS client's stream; they stay placeholders until the game is given its own.
/// </summary>
public class ZenmetorAnalyticsConfig
{
	public string appName;
	public string userID;
	public string buildTag;
	public bool development;

	public AWSRegion region;
	public string accountId = "YOUR_AWS_ACCOUNT_ID";
	public string identityPoolId = "YOUR_AWS_IDENTITY_POOL_ID";
	public string unauthRoleArn = "YOUR_AWS_UNAUTH_ROLE_ARN";
	public string authRoleArn = "YOUR_AWS_AUTH_ROLE_ARN";
	public string streamName = "YOUR_AWS_STREAM_NAME";
}
