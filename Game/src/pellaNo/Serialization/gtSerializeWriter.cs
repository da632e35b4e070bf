using pellaNo.Objects;

namespace pellaNo.Serialization
{
	/// <summary>
	/// A gtSerializationWriter that writes files serially. File header
	/// then blocks of data serially. In the Write mode, this class will
	/// reset the state of the GtSerializationManager to 
	/// registering new objects.
	/// </summary>
	public abstract class gtSerializeWriter
	{
		/// <summary>
		/// The current number of sections written.
		/// </summary>
		private int numSections;
		/// <summary>
		/// Sections handed to AddSection since the last BeginWrite. Subclasses reset it in
		/// BeginWrite.
		/// </summary>
		public int NumSections
		{
			get{ return numSections;}
			set{ numSections = value;}
		}
		/// <summary>
		/// The max number of sections expected to be writtern.
		/// </summary>
		private int maxSections;
		/// <summary>
		/// Cap on sections for the current write. The XML writer treats a negative value as no cap.
		/// </summary>
		public int MaxSections
		{
			get{ return maxSections;}
			set{ maxSections = value;}
		}
		/// <summary>
		/// The current save file being serialized.
		/// </summary>
		private gtSaveFile saveFile;
		/// <summary>
		/// Set by BeginWrite and used until FinishSave.
		/// </summary>
		public gtSaveFile SaveFile
		{
			get{ return saveFile;}
			set{ saveFile = value;}
		}

		/// <summary>
		/// Begins the serialization write to the GtSaveFile.
		/// </summary>
		/// <param name="maxSections">Max sections.</param>
		/// <param name="maxStringChars">Max string chars.</param>
		/// <param name="saveFile">Save file.</param>
		public abstract BlErrorCode BeginWrite( int maxSections, int maxStringChars, gtSaveFile saveFile);

		/// <summary>
		/// Try to add the specified section to the current SaveFile.
		/// </summary>
		/// <param name="section">Section we're attempting to serialize.</param>
		public abstract BlErrorCode AddSection( gtSerializeSection section);

		/// <summary>
		/// Finishs the current save iteration. It will close any file handles
		/// opened for writing.
		/// </summary>
		public abstract BlErrorCode FinishSave();
	}
}
