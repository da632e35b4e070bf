/*
 * Reads an XML save file in three steps that share one open XmlReader. Load opens the file at the
 * save path, stops on the "SaveData" element and takes its "sections" attribute as NumSections.
 * NextSection then moves forward to each following "SerializeSection" element and lets
 * gtSerializeSection.ReadXml parse it, and Destroy closes the reader. The calls must come in that
 * order, because the reader's position carries over from one call to the next.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Linq;
using pellaNo.Manager;
using pellaNo.Objects;

namespace pellaNo.Serialization
{
	/// <summary>
	/// A simple Serial Xml reader for the GtSerializationManager.
	/// It attempts to only read from the gtSaveFile, ignoring all
	/// other methods passed through.
	/// </summary>
  public class gtXmlSerializeReader : gtSerializeReader
  {
		private const string LOG_CATEGORY = "serialization";

		/// <summary>
		/// The xml reader settings.
		/// </summary>
    private XmlReaderSettings readerSettings;
    public XmlReaderSettings ReaderSettings
    {
      get { return readerSettings; }
    }
		/// <summary>
		/// The xml reader.
		/// </summary>
    private XmlReader xmlReader;

    public override BlErrorCode Load( gtSaveFile saveFile)
    {
      // A missing file returns before any reader is created, so Destroy, which uses the reader,
      // only applies after a successful Load.
      if( File.Exists( saveFile.SavePath) == false)
      {
        return BlErrorCode.kFileNotFound;
      }

      this.readerSettings = new XmlReaderSettings();

      this.xmlReader = XmlReader.Create( saveFile.SavePath, this.readerSettings);
      
      while( this.xmlReader.Read())
			{
        if( this.xmlReader.IsStartElement())
        {
          if( this.xmlReader.Name == "SaveData")
          {
            // int.Parse throws if the attribute is absent; if no "SaveData" element exists at all,
            // NumSections keeps its earlier value and kSuccess is still returned.
            this.NumSections = int.Parse( this.xmlReader.GetAttribute( "sections"));
						break;
          }
        }
      }

      return BlErrorCode.kSuccess;
    }
		
		public override BlErrorCode NextSection( out gtSerializeSection section)
		{
			section = null;

			if( CurrSection >= NumSections)
			{
				return BlErrorCode.kIndexOutOfBounds;
			}
			
      BlErrorCode rtnCode = BlErrorCode.kSuccess;

      try
      {
        while(this.xmlReader.Read())
        {
          if( this.xmlReader.IsStartElement())
          {
            if( this.xmlReader.Name == "SerializeSection")
            {
							section = new gtSerializeSection();
              section.ReadXml( this.xmlReader);
              break;
            }
          }
        }
      }
      catch( Exception e)
			{
				section = null;

        gtLogger.LogException( e);
        rtnCode = gtLogger.LogError( LOG_CATEGORY, BlErrorCode.kBadOperation, string.Empty);
      }

			// The counter advances even after a failure or when no further section was found, so a
			// caller looping on CurrSection < NumSections still ends, and the section just tried
			// is CurrSection - 1.
			CurrSection++;

      return rtnCode;
		}

		public override void Destroy()
		{
			try
			{
				this.xmlReader.ReadEndElement();
			}
			finally
			{
				this.xmlReader.Close();
				this.xmlReader = null;
				this.NumSections = 0;
			}
		}
	}
}
