/*
 * Loads every JSON text asset in a resource folder into a hash table of strings keyed by the
 * hashed identifier, and serves lookups by name or by precomputed hash through the indexers and
 * GetString. OnCreate subscribes to language changes when a localization manager exists, then Init
 * builds the table. OnLanguageChange reloads the same folder into the same table. OnDestroy
 * empties the table and unsubscribes. Until Init runs, or after OnDestroy, the table is null: adds
 * and removes do nothing, ContainsKey returns false and GetString returns null.
 */
using UnityEngine;
using pellaNo;
using pellaNo.Objects;
using pellaNo.Collections;
using SimpleJSON;

namespace pellaNo.Manager
{
	[System.Serializable]
	public class StringManagerInfo
	{
		/// <summary>
		/// Resource folder that Init loads first and OnLanguageChange reloads.
		/// </summary>
		public string jsonFolder = "GameContent/Strings";
	}
	
	public class gtStringManager : gtScriptableObject<gtStringManager>
	{
		private const string stringManagerAssetName = "StringManager";
		/// <summary>
		/// Keys are gtHelpers.Hash of the identifier, so an int overload reaches a string's entry
		/// only when it is given that same hash.
		/// </summary>
		private gtHashTable<string> stringHash = null;
		public StringManagerInfo managerInfo = new StringManagerInfo();
		
		public string this[int index]
		{
			get { return this.GetString(index); }
		}
		public string this[string index]
		{
			get { return this.GetString(index); }
		}
		
		public override void OnDestroy()
		{
			if (this.stringHash != null)
				this.stringHash.Clear();
			this.stringHash = null;
			
			gtLocalizationManager.RemoveLanguageChangeListener( this.OnLanguageChange );
		}
		
		public virtual void AddString(string indentifier, string str)
		{
			this.AddString(gtHelpers.Hash(indentifier), str);
		}
		public virtual void AddString(int hashIdentifier, string str)
		{
			if (this.stringHash == null)
				return;
			
			// An existing key is overwritten, not rejected; the loaders check for duplicates
			// themselves before calling here.
			if (!this.stringHash.ContainsKey(hashIdentifier))
				this.stringHash.Add( hashIdentifier, str);
			else
				this.stringHash[ hashIdentifier ] = str;
		}
		
		public virtual string GetString(string strId)
		{
			return this.GetString(gtHelpers.Hash(strId));
		}
		public virtual string GetString(int strId)
		{
			// A missing key and a null table are handled alike: an error is logged and null is
			// returned, so indexer callers must handle null.
			if (!this.ContainsKey(strId))
			{
				gtLogger.LogError("managers", "gtStringManager.GetString({0}) found no string.", strId);
				return null;
			}
			
			return this.stringHash[strId];
		}
		
		public virtual bool ContainsKey(string strId)
		{
			return this.ContainsKey(gtHelpers.Hash(strId));
		}
		public virtual bool ContainsKey(int strId)
		{
			return (this.stringHash != null && this.stringHash.Contains(strId));
		}
		
		public virtual void RemoveString(string strId)
		{
			this.RemoveString(gtHelpers.Hash(strId));
		}
		public virtual void RemoveString(int strId)
		{
			if (this.stringHash != null)
				this.stringHash.Remove(strId);
		}
		
		[System.Obsolete("Use  NGUI's Localization.Get() instead", true)]
		public string GetLocalizedString( string englishString )
		{
			if (gtLocalizationManager.Exists())
				return gtLocalizationManager.instance.GetLocalizedString( englishString );
			
			return englishString;
		}
		
		#region Internal
		protected override string GetAssetName()
		{
			return stringManagerAssetName;
		}
		
		protected override void OnCreate()
		{
			// Without info, Init never runs and the table stays null, so every lookup misses.
			if (this.managerInfo == null)
				return;
			
			if (gtLocalizationManager.Exists())
				gtLocalizationManager.AddLanguageChangeListener( this.OnLanguageChange );

			this.Init(this.managerInfo.jsonFolder);
		}
		
		protected virtual void Init(string stringFile)
		{
			// The table is created before any early return, so a null folder or a failed load
			// still leaves an empty, usable table.
			this.stringHash = new gtHashTable<string>();
			
			if (stringFile == null)
			{
				gtLogger.LogWarning("managers", "String Manager has no string file to load.");
				return;
			}
			
			TextAsset[]	textFiles;
			BlErrorCode error = gtFileManager.LoadAllTextFilesFromResource( stringFile, out textFiles );
			
			if (error == BlErrorCode.kNone)
				LoadData( textFiles );
			else
				gtLogger.LogWarning("managers", "String Manager failed to load string file at {0}.", stringFile);
		}

		protected virtual void LoadData( TextAsset[]	files )
		{
			int fileIndex = 0;
			while (fileIndex < files.Length)
			{
				string jsonString = files[fileIndex].text;
				// When the parsed root is not a JSON object, that file is logged and skipped and
				// the remaining files still load.
				JSONClass jsonData = SJSON.Parse(jsonString).AsObject;
				if (jsonData == null)
				{
					gtLogger.LogError("managers", "Failed to parse JSON from string file");
				}
				else
				{
					// iterate over jsonData
					foreach (var pair in jsonData)
					{
						int		id = gtHelpers.Hash( pair.Key );
						string	val = (string)pair.Value;

						// The first file, in loader order, to define a key keeps it; later copies
						// are logged and dropped rather than overwriting.
						if( !stringHash.ContainsKey( id ) )
						{
							this.AddString(id, val);
						}
						else
						{
							gtLogger.LogError( "managers", BlErrorCode.kDuplicate, string.Format( "String file contains duplicate string {0}:{1}", pair.Key, val ) );
						}
					}
				}
				
				++fileIndex;
			}
		}
		
		protected virtual void OnLanguageChange(gtEvent locEvent)
		{
			TextAsset[]	textFiles;
			BlErrorCode error = gtFileManager.LoadAllTextFilesFromResource( managerInfo.jsonFolder, out textFiles );

			// A failed reload leaves the previous language's strings in place.
			if( error != BlErrorCode.kNone )
				return;		// errors have been alerted

			// The table is cleared only after the new files have loaded, so old keys missing from
			// the new language do not linger.
			this.stringHash.Clear();
			
			int fileIndex = 0;
			while (fileIndex < textFiles.Length)
			{
				string jsonString = textFiles[fileIndex].text;
				JSONClass jsonData = SJSON.Parse(jsonString).AsObject;
				if (jsonData == null)
				{
					gtLogger.LogError("managers", "Failed to parse JSON from string file");
				}
				else
				{
					// iterate over jsonData
					foreach (var pair in jsonData)
					{
						int		id = gtHelpers.Hash( pair.Key );
						string	val = (string)pair.Value;
						
						if( !stringHash.ContainsKey( id ) )
						{
							this.AddString(id, val);
						}
						else
						{
							gtLogger.LogError( "managers", BlErrorCode.kDuplicate, string.Format( "String file contains duplicate string {0}:{1}", pair.Key, val ) );
						}
					}
				}
				
				++fileIndex;
			}
		}
		#endregion
	}
}
