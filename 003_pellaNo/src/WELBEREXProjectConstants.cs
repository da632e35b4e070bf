using pellaNo.GameSystems;

/// <summary>
/// Project values that task and scene set-up compare with ProjectInstance.basicData.
/// </summary>
public static class WELBEREXProjectConstants
{
	/// <summary>
	/// basicData.stage, named as set dressing sees it: before the project starts (pre-concert
	/// editing), while casting (audition), and so on; the values are EProjectStage's.
	/// </summary>
	public enum Stage
	{
		NONE = EProjectStage.None,
		PRECONCERT = EProjectStage.Pending,
		CASTING = EProjectStage.Audition,
		WORKING = EProjectStage.Working,
		WAIT_FOR_WORKING_FINISHED = EProjectStage.WaitForWorkingFinished,
		WAIT_FOR_OPENING = EProjectStage.WaitForOpening,
	}
}
