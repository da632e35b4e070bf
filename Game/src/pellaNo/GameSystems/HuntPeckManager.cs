/*
 * Keeps a per-hunt record of when each hunt is next available, keyed by an integer hash, and saves
 * it through the serialization manager. The manager's constructor registers SSaveData so the
 * serializer fills saveData from a save block; if no serialization manager exists, it uses an
 * unsaved in-memory table. GetHuntSaveData returns the stored record, creating and storing a
 * default one on first lookup, so callers change saved state by editing the returned object.
 */
using System;

using pellaNo;
using pellaNo.Objects;
using pellaNo.Manager;
using pellaNo.Serialization;
using pellaNo.Collections;

using AppProtos;

namespace pellaNo.GameSystems
{
    [Serializable]
    public class SHuntSaveData
    {
        private uint nextAvailable;

        public SHuntSaveData()
        {
            // A new record's NextAvailable is the time it was created, in seconds since 1970.
            nextAvailable = gtHelpers.SecondsSince1970(false);
        }

        public uint NextAvailable
        {
            get { return this.nextAvailable;}
            set { nextAvailable = value; }
        }
    }

	/// <summary>
	/// Describes one possible reward, with a type, an extra string, a min/max range and a chance;
	/// nothing here reads it.
	/// </summary>
	[Serializable]
	public class HuntRewardValues
	{
		public AwardableEnum Type;
        public String Extra;
		public Int32 Min;
		public Int32 Max;
		public Int32 Chance;
	}

    public class HuntPeckManager : gtSingleton<HuntPeckManager>
    {
        [Serializable]
        public class SSaveData : IGtSerializable
        {
            private gtHashTable<SHuntSaveData> huntList;
            
            public SSaveData()
            {
                huntList = new gtHashTable<SHuntSaveData>();
            }

            public gtHashTable<SHuntSaveData> HuntList
            {
                get { return huntList; }
            }

            /// <summary>
            /// The format is an Int32 count followed by that many pairs of an Int32 key and an
            /// SHuntSaveData. Entries are written into the existing table, so a repeated key keeps
            /// the last value and entries already in the table are not removed.
            /// </summary>
            public BlErrorCode SerializeIn(gtBuffer buffer)
            {
                Int32 count = buffer.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    int uniqueNameHash = buffer.ReadInt32();
                    SHuntSaveData data = buffer.ReadObject<SHuntSaveData>();
                    huntList[uniqueNameHash] = data;
                }
                return BlErrorCode.kSuccess;
            }

            public BlErrorCode SerializeOut(gtBuffer buffer)
            {
                // The count is written first so SerializeIn knows how many key/value pairs to
                // read.
                buffer.AppendValue(huntList.Count);
                foreach (var pair in huntList)
                {
                    buffer.AppendValue(pair.Key);
                    buffer.AppendObject(pair.Value);
                }
                return BlErrorCode.kSuccess;
            }
        }

        
        private SSaveData saveData;

        // default block data
			static readonly string HuntManagerTypeId = "HMSD";	// Do NOT change once saves have been created
			static readonly string HuntManagerName = "hunt_manager";
			static readonly int HuntManagerVersion = 1;

        public HuntPeckManager()
        {
            if (gtStaticComponent<gtSerializationManager>.Exists())
            {
                gtSerializationManager gm = gtStaticComponent<gtSerializationManager>.Instance;
                // The serializer supplies saveData through the out parameter and saves it under
                // this type id, name and version.
                gm.RegisterSerializedData<SSaveData>(HuntManagerTypeId, HuntManagerName, HuntManagerVersion, out saveData);
            }
            else
            {
                // This fallback table is not registered with any serializer.
                saveData = new SSaveData();
            }
        }

        /// <summary>
        /// A miss creates the entry and stores it, so asking for a new hash adds a record that will
        /// be saved from then on.
        /// </summary>
        public SHuntSaveData GetHuntSaveData(int name)
        {
            if (saveData.HuntList.ContainsKey(name))
            {
                return saveData.HuntList[name];
            }

            SHuntSaveData newData = new SHuntSaveData();
            saveData.HuntList[name] = newData;

            return saveData.HuntList[name];
        }

    }
    
}
