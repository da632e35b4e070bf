namespace pellaNo.GameSystems
{
	/// <summary>
	/// Count is a sentinel equal to the number of real members; keep it last.
	/// </summary>
	public enum EProjectGroupDisplayType {
		All = 0,
		Sequential,
		Random,
		Count
	}

	public enum EProjectHelperNodeState {
		Vacant = 0,
		Pending,
		Pending_InviteSent,
		Attending,
		Count
	}

	/// <summary>
	/// Count is a sentinel for sizing and looping; new stages go before it.
	/// </summary>
	public enum EProjectStage {
		None = 0,
		Pending,
		Audition,
		Working,
		WaitForWorkingFinished,
		WaitForOpening,
		Count
	}

	public enum EProjectState {
		None = 0,
		SongTypeSelect,
		SongSelect,
		ThemeSelect,
		FurniturePlace,
		Task
	}

	public enum EProjectTimeType {
		None = 0,
		Minutes,
		HalfHours,
		Hours,
		Days,
		Count
	}

	/// <summary>
	/// None is zero so an unset type is distinct from real ones; Count stays last.
	/// </summary>
	public enum EProjectType {
		None = 0,
		Professional,
		Date,
		Starbeans,
		VegasReview,
		SongRecord,
		Party,
		MusicVideo,
		Concert,
		Count
	}
}
