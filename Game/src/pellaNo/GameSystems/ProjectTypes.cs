namespace pellaNo.GameSystems
{
	/// <summary>
	/// Count is a sentinel equal to the number of real members; keep it last.
	/// </summary>
	public enum EProjectGroupDisplayType {
		All = 0,
		Sequential,
		Random,
		/// <summary>
		/// A group whose tasks are not shown.
		/// </summary>
		Hidden,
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
		/// <summary>
		/// Just created: no stage has started yet.
		/// </summary>
		Creation = None,
		Pending,
		Audition,
		Working,
		WaitForWorkingFinished,
		WaitForOpening,
		Count
	}

	/// <summary>
	/// The project controllers name a fresh project's state NotStarted or Init, and the song
	/// recording's song choice SongGenSelect.
	/// </summary>
	public enum EProjectState {
		None = 0,
		NotStarted = None,
		Init = None,
		SongTypeSelect,
		SongSelect,
		SongGenSelect = SongSelect,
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
