// Stand-in for the AWS Mobile SDK's region type, handed to the native analytics library as a number.
/// <summary>An AWS region.</summary>
public enum AWSRegion
{
	Unknown,
	USEast1,
}
