namespace Zenmetor.ZenmetorAnalytic
{
	/// <summary>
	/// How a mission event ends up; sent by name as the event's second string.
	/// </summary>
	public enum MissionResolution
	{
		MISSION_STARTED = 0,
		MISSION_COMPLETED,
		MISSION_FAILED
	}
}
