using pellaNo.GameSystems;

/// <summary>
/// Project values that task and scene set-up compare with ProjectInstance.basicData.
/// </summary>
public static class WELBEREXProjectConstants
{
	/// <summary>
	/// basicData.stage, named as set dressing sees it: the audition stage is a concert's pre-concert
	/// editing (its props placed before the show, the concert controller's FurniturePlace) and a
	/// project's casting, and so on; the values are EProjectStage's.
	/// </summary>
	public enum Stage
	{
		NONE = EProjectStage.None,
		PRECONCERT = EProjectStage.Audition,
		CASTING = EProjectStage.Audition,
		WORKING = EProjectStage.Working,
		WAIT_FOR_WORKING_FINISHED = EProjectStage.WaitForWorkingFinished,
		WAIT_FOR_OPENING = EProjectStage.WaitForOpening,
	}
}
