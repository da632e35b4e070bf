using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UnityEngine;
using pellaNo.Manager;

namespace pellaNo.Serialization
{
  /// <summary>
  /// gt serialization manager.
  /// Use this singleton to manage all serialization. It can
  /// be switch between Xml and Binary serialization.
  /// </summary>
	public class gtXmlSerializationManager: gtSerializationManager
	{
		private const string LOG_CATEGORY = "serialization";

		/// <summary>
		/// Serialization xml or binary info to set for specific
		/// serialization files.
		/// </summary>
		[Serializable]
    public class SerializationInfo
    {
			/// <summary>
			/// The save file.
			/// </summary>
      public string saveFile = "default.sav.xml";
			/// <summary>
			/// The save file slot.
			/// </summary>
			public int saveSlot;
			/// <summary>
			/// The max sections we can serialize.
			/// </summary>
			public int maxSections = 10;
			/// <summary>
			/// The type of encoder to encode the save file.
			/// </summary>
      public EEcodeMethod encodeMethod;
			/// <summary>
			/// The save method.
			/// </summary>
      public ESaveMethod saveMethod = ESaveMethod.kLocalFile;
			/// <summary>
			/// Encodes the save file?
			/// </summary>
      public bool encode;
			/// <summary>
			/// Save as binary or xml format?
			/// </summary>
      public bool saveAsBinary;
    }

		/// <summary>
		/// E ecode method is an enum to denote how to encode a file,
		/// if specified.
		/// </summary>
    public enum EEcodeMethod
    {
      kBase64, //Single 64 character based encoder.
    }

		/// <summary>
		/// The serialization managerInfo.
		/// This singleton to initialize the baseline settings for the serialization manager.
		/// </summary>
		public SerializationInfo managerInfo;

		/// <summary>
		/// Creates the GtSerializationManager.
		/// </summary>
		public gtXmlSerializationManager()
		{}

    /// <summary>
    /// Serialization manager initialization.
		/// This method must be called before using the manager.
    /// </summary>
    /// <param name="saveFile">Save file to write to/read from.</param>
    /// <param name="maxSerializationSection">Max serialization sections.</param>
		/// <param name="saveSlotIndex">Save slot we wish to save/ load from.</param>
		/// <param name="saveMethod">Save method. Same as GtSaveFile.SaveMethod enum.</param>
    public override void Init(string saveFile, int maxSerializationSection, int saveSlotIndex, ESaveMethod saveMethod)
    {
			// Init discards any previously registered sections. ChangeSaveFile needs saveData to
			// exist, so the save file must be created first.
			this.saveData = new gtSaveFile();
			this.saveData.SaveSlotIndex = saveSlotIndex;
			this.saveData.SaveMethod = saveMethod;
			this.ChangeSaveFile( saveFile);
			this.saveData.SerializedList = new List<gtSerializeSection>();

			//Instantiate the readers and writers.
			this.writer = new gtXmlSerializeWriter();
			this.reader = new gtXmlSerializeReader();

			this.maxSerializationSection = maxSerializationSection;
    }

		/// <summary>
		/// Changes the save filename.
		/// </summary>
		/// <param name="newSaveFile">New save file.</param>
    public void ChangeSaveFile( string newSaveFile)
    {
			// The full path is recomputed whenever the file name changes. Changing the slot or
			// method leaves the path as it is.
			this.saveData.SaveFile = newSaveFile;
			
			//Go ahead and calculate the path to our new save file.
			SetSavePath();
    }

		/// <summary>
		/// Changes the save slot.
		/// </summary>
		/// <param name="newSaveIndex">New save index.</param>
		public void ChangeSaveSlot( int newSaveIndex)
		{
			this.saveData.SaveSlotIndex = newSaveIndex;
		}

		/// <summary>
		/// Changes the save method.
		/// </summary>
		/// <param name="newSaveMethod">New save method.</param>
		public void ChangeSaveMethod( ESaveMethod newSaveMethod)
		{
			this.saveData.SaveMethod = newSaveMethod;
		}

		/// <summary>
		/// Loads the serialization data from a GtSaveFile.
		/// You can register for the load complete event to register for serialized data.
		/// </summary>
    public override BlErrorCode Load()
    {
			//Read the entire save file
			BlErrorCode errorCode = reader.Load( this.saveData);

			// On failure, for example a missing file, the registered sections are left untouched.
			// On success they are replaced by the file contents, so objects handed out by earlier
			// RegisterSerializedData calls are no longer saved.
			if( errorCode == BlErrorCode.kSuccess)
			{
				//Make sure we have a serialzied list.
				if( this.saveData.SerializedList == null)
				{
					this.saveData.SerializedList = new List<gtSerializeSection>();
				}

				//clear the list.
				this.saveData.SerializedList.Clear();

				//Go through all the reader sections serializing them.
				while( this.reader.CurrSection < this.reader.NumSections)
				{
					gtSerializeSection tempSection = null;
					errorCode = reader.NextSection( out tempSection);
					if( errorCode != BlErrorCode.kSuccess)
					{
						if( tempSection == null)
						{
							gtLogger.LogError(LOG_CATEGORY, string.Format("Failed to read serialization section {0}", (reader.CurrSection - 1)));
						}
						else
						{
							gtLogger.LogError( LOG_CATEGORY, string.Format("Failed to process Section {0} | type: {1} | Error: {2}.", (reader.CurrSection - 1), tempSection.TypeId, errorCode));
						}
						// Reading stops at the first bad section. Sections read before it are
						// kept, this error is returned, and the reader is still destroyed below.
						break;
					}

					gtLogger.Log( LOG_CATEGORY, "Adding section {0}", tempSection.TypeId);
					//Add the section to the list. Currently this section knows its typeId and the object
					//it contains. It doesn't have a handle on the pointer that is currently serialized
					//but should be a ref type. Either wise, the serializations conflicts will need to be
					//handled by the caller.
					this.saveData.SerializedList.Add( tempSection);
				}

				//Reader has finished reading file,
				//destroy now.
				this.reader.Destroy();
			}

			return errorCode;
    }

		/// <summary>
		/// Save the serialization manager data.
		/// </summary>
		/// <param name="forceMainThread">Force the save to run on the main thread.</param>
		public override BlErrorCode Save( bool forceMainThread )
		{
			// Only the start message is gated by enableSaveLogging; the completion message is
			// always logged.
			if( enableSaveLogging)
				gtLogger.Log( LOG_CATEGORY, "Starting Save");

			BlErrorCode rtnCode = DoSave();

			gtLogger.Log( LOG_CATEGORY, "Save Complete with {0}", rtnCode);

			return rtnCode;
		}

		/// <summary>
		/// T needs a parameterless constructor. On a version mismatch, the callback supplies the
		/// object; without one, a fresh T replaces the stored data. On a match, the stored object
		/// is cast to T and throws if it is another type.
		/// </summary>
		public override void RegisterSerializedData<T>(string typeID, string name, int version, out T pObject, VersionConflict<T> versionCb)
		{
      gtSerializeSection section = FindSection( typeID, name);

			//Check to see if the section already exists in our profile data.
			//It should if its been deserialized. If not, then this is
			//the first time we've interacted with it.
      if( section != null)
      {
				//check our versioning. if it changed, then we have to try to find a resolution.
        if( section.Version != version)
        {
					pObject = default(T);
					
					//See if the user has bound a version conflict listener
					//for us to send back to the developer.
					if( versionCb != null)
					{
						// The event carries the section while it still holds the old data, so the
						// callback can read that data before it is replaced.
						gtSerializationEvent versionConflictEvent = new gtSerializationEvent( ESerializationEvent_Type.VersionConflict, section);

						//Invoke the event callbacks and try to pass back the new instance
						//using the bound versionConflict delegate.
						versionCb.Invoke( versionConflictEvent, out pObject);

						//set the section's object to this resolved object.
						//this will be serialized if gtSerialization.Save() is called.
						section.ObjectData = pObject;
					}
					else
					{
						//create a new instance of the object and set it to the section.
						section.ObjectData = (pObject = new T());
					}
					section.Version = version;
        }
        else
        {
					//just version matches, return the data.
					//this data was serialized on Save/Load
					//stages.
					pObject = (T)section.ObjectData;
        }
      }
      else
      {
				//create a new object of this type for the developer
				pObject = new T();

				//create a new section
				gtSerializeSection newSection = new gtSerializeSection();
				newSection.TypeId = typeID;
				// These hashes must be computed the same way as in ReadXml and FindSection, or a
				// loaded section would never match a registration.
				newSection.TypeIdHash = gtHelpers.FourCC( newSection.TypeId);
				newSection.Name = name;
				newSection.NameHash = gtHelpers.Hash( newSection.Name);
				newSection.Version = version;
				newSection.DataSz = 0; //unknown right now
				newSection.ObjectData = pObject; //Save this instance for future serialization calls.

				//Save the new section
				this.saveData.SerializedList.Add( newSection);
      }
		}

		public override void UnregisterSerializedData(string typeID, string name)
		{
			this.saveData.SerializedList.RemoveAll( section => section.TypeId == typeID && section.Name == name);
		}

		public override void UnregisterSerializedData(string typeID)
		{
			this.saveData.SerializedList.RemoveAll( section => section.TypeId == typeID);
		}
		
		protected override void OnAwake()
		{
			// managerInfo must already be assigned when OnAwake runs.
			Init( managerInfo.saveFile, managerInfo.maxSections, managerInfo.saveSlot, managerInfo.saveMethod);
		}

		protected override void WipeSaveLocal()
		{
			//Not gonna do it.
		}

	  protected override BlErrorCode DoSave()
		{
			ReadOnlyCollection<gtSerializeSection> sectionList = this.saveData.SerializedList.AsReadOnly();
			BlErrorCode error = BlErrorCode.kSuccess;
			//lock the writer
			lock( this.writer)
			{
				//Begin the write
				error = this.writer.BeginWrite( managerInfo.maxSections, 0, this.saveData);
				if( error == BlErrorCode.kSuccess)
				{
					//Spin through the list and save all the serizliable objects.
					for( int i = 0; i < sectionList.Count && i < this.maxSerializationSection; ++i)
					{
						// The first failing section's result is kept and returned.
						BlErrorCode sectionError = this.writer.AddSection( sectionList[i]);
						if( error == BlErrorCode.kSuccess)
							error = sectionError;
					}
				}
				//Finish the write.
				this.writer.FinishSave();
			}

			return error;
		}

		protected override gtSerializeSection FindSection( string typeID, string name)
		{
			// Matches on hashes only; the TypeId and Name strings are not compared.
			int typeIdHash = gtHelpers.FourCC(typeID);
			int nameHash = gtHelpers.Hash(name);

			for( int i = 0; i < this.saveData.SerializedList.Count; ++i)
			{
				if( this.saveData.SerializedList[i].TypeIdHash != typeIdHash)
					continue;

				if( this.saveData.SerializedList[i].NameHash != nameHash)
					continue;

				return this.saveData.SerializedList[i];
			}

			return null;
		}

		private void SetSavePath()
		{
			// With the default file this is "<persistentDataPath>/default.sav.xml".
			this.saveData.SavePath = string.Format( "{0}/{1}", Application.persistentDataPath, saveData.SaveFile);
		}

	}
}
