namespace pellaNo.Serialization
{
	/// <summary>
	/// An event about a saved section, such as a version that differs from the code's.
	/// </summary>
	public class gtSerializationEvent : gtEvent
	{
		public gtSerializeSection Section;

		public gtSerializationEvent(ESerializationEvent_Type type, gtSerializeSection section, object userData = null) : base(type, null, userData)
		{
			this.Section = section;
		}
	}
}
