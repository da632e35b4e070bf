using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;
using pellaNo.Objects;
using pellaNo.Manager;
using pellaNo.Serialization;

namespace pellaNo.Serialization
{
	/// <summary>
	/// A simple Xml based managed serialization writer.
	/// This writer writes out each section to an Xml file.
	/// </summary>
	public class gtXmlSerializeWriter : gtSerializeWriter
  {
		/// <summary>
		/// The xml saving writter settings.
		/// </summary>
    private XmlWriterSettings writerSettings;
    public XmlWriterSettings WriterSettings
    {
      get { return writerSettings; }
    }

		/// <summary>
		/// The xml writer.
		/// </summary>
    private XmlWriter xmlWriter;
		/// <summary>
		/// The xml serializer.
		/// </summary>
		private XmlSerializer xmlSerializer;

		public gtXmlSerializeWriter()
		{
			this.writerSettings = new XmlWriterSettings();
			// Indentation only affects layout; ReadXml does not depend on whitespace.
			this.writerSettings.Indent = true;
		}

		/// <summary>
		/// Begins the serialization write to the GtSaveFile.
		/// </summary>
		/// <param name="maxSections">Max sections.</param>
		/// <param name="maxStringChars">Max string chars.</param>
		/// <param name="saveFile">Save file.</param>
		public override BlErrorCode BeginWrite( int maxSections, int maxStringChars, gtSaveFile saveFile)
    {
      if( saveFile == null)
      {
        return BlErrorCode.kEndOfFile;
      }

      this.SaveFile = saveFile;
      this.MaxSections = maxSections;
      // A negative cap means every registered section is counted.
      if( this.MaxSections <= -1)
      {
        MaxSections = SaveFile.SerializedList.Count;
      }
      this.NumSections = 0;

      // Creates or overwrites the file at SavePath.
      this.xmlWriter = XmlWriter.Create( SaveFile.SavePath, this.writerSettings);
      // One serializer is reused for every section. Because gtSerializeSection implements
      // IXmlSerializable, it calls the section's WriteXml under the root name from
      // XmlRootAttribute.
      this.xmlSerializer = new XmlSerializer( typeof( gtSerializeSection));

      // The section count is min(list count, MaxSections). For example, 14 sections with a cap of
      // 10 writes "10", and the reader then reads exactly 10.
      int numSaveSections = SaveFile.SerializedList.Count;
			if( numSaveSections > MaxSections) 
        numSaveSections = MaxSections;

      this.xmlWriter.WriteStartDocument();
      this.xmlWriter.WriteStartElement( "SaveData");

      // Attributes must be written before any child element of SaveData.
      this.xmlWriter.WriteAttributeString( "sections", numSaveSections.ToString());

      return BlErrorCode.kSuccess;
    }

    /// <summary>
    /// Performs a serialization write a section.
    /// </summary>
    /// <returns>The error code.</returns>
    /// <param name="section">Section.</param>
    public override BlErrorCode AddSection( gtSerializeSection section)
    {
      BlErrorCode retCode = BlErrorCode.kSuccess;
      try
			{
        this.xmlSerializer.Serialize( this.xmlWriter, section);
      }
      catch( Exception e)
      {
        gtLogger.LogException( e);
        retCode = gtLogger.LogError("serialization", BlErrorCode.kBadOperation, string.Empty);
      }

			//The error code perhaps should be passed
			//back instead of using a skipped section
			//as in error.
			if( retCode != BlErrorCode.kBadSerializeSection)
      {
        // The catch above yields kBadOperation, so a section that failed to serialize still
        // increments NumSections.
        NumSections++;
      }

      return retCode;
    }
    
    /// <summary>
		/// Finishs the current save iteration. It will close any file handles
		/// opened for writing.
		/// </summary>
		public override BlErrorCode FinishSave()
    {
      // Without an open writer, FinishSave only clears the fields and returns kSuccess.
      if( this.xmlWriter != null)
      {
        // Closes SaveData, then the document. Close flushes everything to the file.
        this.xmlWriter.WriteEndElement();
        this.xmlWriter.WriteEndDocument();
				this.xmlWriter.Close();
      }
      
      this.xmlWriter = null;
      this.xmlSerializer = null;

      return BlErrorCode.kSuccess;
    }
  }
}
