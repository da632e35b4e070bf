/*
 * Static store of integer scene variables and named strings: integers live in an SSaveData hash
 * table keyed by hashed names, and strings live in the cached string manager. Create must run
 * before the value methods, which use saveData without a null check; in play mode it also caches
 * the string manager and registers the setvar debug command. SSaveData writes a count followed by
 * key and value pairs and reads them back in that order. FillInString expands %name% markers from
 * the string manager. SetValue, and SetString when a string manager is cached, report changes to
 * the analytics manager.
 */
using System;
using System.Text;
using pellaNo.Serialization;
using pellaNo.Manager;
using pellaNo.Objects;
using pellaNo.Collections;

namespace pellaNo
{
    [System.Serializable]
    public class VariableTableInfo
    {
        public string jsonFolder = "GameContent/Lists";
        public string jsonFile = "lists";
        public int maxListCategories = 1024;
    }

	public static class gtVariableTable
	{
        #region Member Variables (Private)
        public static readonly string kVariableTableTypeId = "SVSD";
        public static readonly string kVariableTableName = "scene_variables";
        public static readonly int kVariableTableVersion = 1;
		
		[Serializable]
		public class SSaveData : IGtSerializable
		{
			public gtHashTable<int> Values;
			
			public SSaveData()
			{
                Values = new gtHashTable<int>();
			}
			
			public BlErrorCode SerializeIn(gtBuffer buffer)
			{
				// Read keys overwrite existing entries and other entries stay: a count of 2
				// followed by 7,1 and 9,3 sets Values[7] to 1 and Values[9] to 3.
				int numSaveFileEntries = buffer.ReadInt32();
				for(int i = 0; i < numSaveFileEntries; ++i) {
					int key = buffer.ReadInt32();
					int val = buffer.ReadInt32();
					Values[key] = val;
				}
				
				return BlErrorCode.kSuccess;
			}

			public BlErrorCode SerializeOut(gtBuffer buffer)
			{
				// Mirrors SerializeIn: the count, then each key followed by its value.
				buffer.AppendValue(Values.Count);
				foreach (var pair in Values)
				{
					buffer.AppendValue(pair.Key);
					buffer.AppendValue(pair.Value);
				}

				return BlErrorCode.kSuccess;
			}
		}
		
		#region Member Variables (Private)
		private static SSaveData saveData;
		private static gtStringManager stringManager;
		#endregion
		#endregion

        #region Methods (Public)
		public static void Create(VariableTableInfo info)
		{
            {
                // A second Create keeps the values already stored.
                if (saveData == null)
                {
                    saveData = new SSaveData();
                }
            }
			
			// Outside play mode the string manager is not cached, so the string methods return
			// null or do nothing unless an earlier call set it.
			if(UnityEngine.Application.isPlaying)
			{
				stringManager = gtScriptableObject<gtStringManager>.Instance;
				gtDebug.gtDebugConsole.AddCommand("setvar", "Set scene variables", DebugSetVar);
			}
		}

        public static int GetValue(int key)
        {
            return saveData.Values[key];
        }

        public static int GetValue(string key)
        {
            // Value names are hashed as given, without the lowercasing applied to string names.
            return GetValue(gtHelpers.Hash(key));
        }
		
		public static void SetValue(int key, int value)
		{
            saveData.Values[key] = value;
            // Analytics receives the hashed key as decimal text.
            WELBEREXAnalyticsManager.Instance.VarChange(key.ToString(), value);
        }

        public static void SetValue(string key, int value)
        {
            saveData.Values[gtHelpers.Hash(key)] = value;
            // The analytics change is reported once, with the raw name.
            WELBEREXAnalyticsManager.Instance.VarChange(key, value);
        }

        public static string GetString(int key)
        {
            if (stringManager != null)
            {
                return stringManager[key];
            }
            return null;
        }

        public static string GetString(string key)
        {
            // Lowercased to match names stored by SetString(string, string).
            return GetString(gtHelpers.Hash(key.ToLower()));
        }

        public static void SetString(int key, string value)
        {
			if(stringManager != null) {
				stringManager.AddString(key, value);
                // Analytics receives the name recovered from the hash.
                WELBEREXAnalyticsManager.Instance.StringChange(key.UnHash(), value);
            }
        }

        public static void SetString(string key, string value)
        {
			if(stringManager != null)
            {
                string lowerKey = key.ToLower();
                stringManager.AddString(lowerKey, value);
                // The store gets the lowercased name, and analytics gets the name as passed.
                WELBEREXAnalyticsManager.Instance.StringChange(key, value);
			}
        }

        public static void RemoveString(int key)
        {
            if (stringManager != null)
            {
                stringManager.RemoveString(key);
            }
        }

        public static void RemoveString(string key)
        {
            RemoveString(gtHelpers.Hash(key.ToLower()));
        }

        public static void RemoveValue(int key)
        {
            saveData.Values.Remove(key);
        }

        public static void RemoveValue(string key)
        {
            RemoveValue(gtHelpers.Hash(key));
        }
		#endregion

        #region Methods (Public static)
        public static string FillInString(string src)
        {
            return DoStringFillIn(src);
        }
		#endregion
		
        #region Methods (Private static)
        private static string GetString_WithNullReturn(int key)
        {
            // Unlike GetString, a missing key gives null here, which DoStringFillIn turns into a
            // visible marker.
            if (stringManager == null || stringManager.ContainsKey(key) == false)
            {
                return null;
            }
            return stringManager[key];
        }

        /// <summary>
        /// Expands %name% markers one at a time. For example, "Hi %name%!" with name stored as
        /// "Bob" finds markers at 3 and 8, looks up "name", removes the six characters and inserts
        /// "Bob", then rescans "Hi Bob!". A doubled %% becomes one literal %. An unknown name
        /// becomes &gt;&gt;name:NULL&lt;&lt;, and a missing closing marker turns the whole result
        /// into an error text.
        /// </summary>
        private static string DoStringFillIn(string src)
        {
            if (string.IsNullOrEmpty(src))
            {
                // nothing to do
                return string.Empty;
            }

            var strBuilder = src;
            int startIndex = strBuilder.IndexOf('%');
            if (startIndex != -1)
            {
                StringBuilder stringBuilder = new StringBuilder(strBuilder);

                // take care of any escaped % signs
                if (startIndex + 1 < stringBuilder.Length && stringBuilder[startIndex + 1] == '%')
                {
                    // remove one instance of the %
                    stringBuilder.Remove(startIndex, 1);
                    // For "100%% done" this keeps "100%" and expands only " done", so the literal
                    // % is never read as a marker.
                    return stringBuilder.ToString(0, startIndex + 1) + DoStringFillIn(stringBuilder.ToString(startIndex + 1, stringBuilder.Length - startIndex - 1));
                }

                // The search runs on the builder, so indices refer to the edited text.
                int endIndex = stringBuilder.ToString().IndexOf('%', startIndex + 1);
                // A %% right after the name collapses to one closing marker: "%a%%b" with a stored
                // as X becomes "Xb".
                if (endIndex != -1)
                {
                    // take care of any escaped % signs
                    if (endIndex + 1 < stringBuilder.Length && stringBuilder[endIndex + 1] == '%')
                    {
                        // remove one instance of the %
                        stringBuilder.Remove(endIndex, 1);
                    }

                    string varName = null;
                    string replacementText = null;

                    // Names are lowercased before hashing, matching how SetString(string, string)
                    // stores them.
                    varName = stringBuilder.ToString(startIndex + 1, endIndex - startIndex - 1).ToLower();
                    replacementText = GetString_WithNullReturn(varName.Hash());
                    if (varName == null && replacementText == null)
                    {
                        // invalid index
                        return strBuilder;
                    }
                    else if (replacementText == null)
                    {
                        replacementText = string.Format(">>{0}:NULL<<", varName);
                    }

                    // The removed length spans both markers and the name.
                    stringBuilder.Remove(startIndex, endIndex - startIndex + 1);
                    stringBuilder.Insert(startIndex, replacementText);
                    
                    strBuilder = stringBuilder.ToString();

                    // The rescan covers the inserted text too, so a replacement containing markers
                    // is expanded as well.
                    strBuilder = DoStringFillIn(strBuilder);
                }
                else
                {
                    // The log keeps the original input, while the returned text replaces all of
                    // it.
                    gtLogger.LogError("VarTable", string.Format("Unable to find closing % marker in string\n\"{0}\"", src));
                    strBuilder = "ERROR: Variable replacement error";
                }
            }
            return strBuilder;
        }

        private static string DebugShowVars(int cmdName, string[] args)
        {
            return string.Empty;
        }

        /// <summary>
        /// Handler for the setvar console command: "setvar gold 50" stores 50 under the hashed name
        /// gold, refreshes dialogue windows and rechecks the phone call state. A wrong argument
        /// count returns usage text, and a non-integer value changes nothing.
        /// </summary>
        private static string DebugSetVar(int cmdName, string[] args)
        {
            if (args.Length != 2)
            {
                string cmd = cmdName.UnHash();
                return string.Format("Incorrect usage. {0} <variable> <value>", cmd);
            }

            string varName = args[0];
            string value = args[1];

            int result = 0;
            if (Int32.TryParse(value, out result))
            {
                SetValue(varName, result);
                gtSingleton<WELBEREXDialogueUIManager>.Instance.RefreshDialogueWindows();
                WELBEREXGameManager.Instance.CheckPhoneCallStillRelative();
                return string.Format("variable \"{0}\" set to {1}", varName, result);
            }
            else
            {
                return string.Format("ERROR: Unrecognized value type \"{0}\"", value);
            }
        }
		#endregion
	}
}
