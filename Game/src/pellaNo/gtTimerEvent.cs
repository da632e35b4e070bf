namespace pellaNo
{
	/// <summary>
	/// A timer that has run out: its progress (1 when on time, more when late) and its persistent
	/// id (0 for none).
	/// </summary>
	public class gtTimerEvent : gtEvent
	{
		public float Progress;
		public int PersistentId;

		public gtTimerEvent(ETimerEvent_Type type, float progress, int persistentId) : base(type, null, null)
		{
			this.Progress = progress;
			this.PersistentId = persistentId;
		}
	}
}
