using System.Linq;

using UnityEngine;

using pellaNo.Objects;
using pellaNo.Utilities;
using pellaNo.Serialization;
using pellaNo.IO;

namespace pellaNo.Manager
{
    /// <summary>
    /// gtSerializationManager is a all encompasing save system that will handle serialization of 
    /// objects that implment IGtSerializable.
    /// </summary>
    public abstract class gtSerializationManager : gtStaticComponent<gtSerializationManager>
    {
        public delegate void VersionConflict<T>(gtSerializationEvent sEvent, out T pData);

        protected gtSaveFile            saveData;
        protected gtSerializeWriter     writer;
        protected gtSerializeReader     reader;
        protected int                   maxSerializationSection;

        [HideInInspector]
        public bool                     useSaveThread;

        public bool                     enableSaveLogging;

        /// <summary>
        /// Access the current save file data.
        /// </summary>
        public gtSaveFile SaveFile
        {
            get { return saveData; }
        }

        /// <summary>
        /// Access the current serializer.
        /// </summary>
        public gtSerializeWriter Writer
        {
            get { return writer; }
        }

        /// <summary>
        /// Access the current reader.
        /// </summary>
        public gtSerializeReader Reader
        {
            get { return reader; }
        }

        /// <summary>
        /// Intialize the serialization system.
        /// </summary>
        /// <param name="saveFile">The name of the file you want to load/save.</param>
        /// <param name="maxSerializationSection">The max sections in the file.</param>
        /// <param name="saveSlotIndex">The save slot in which the client will load/save from.</param>
        /// <param name="saveMethod">The Method for serialization, whether that be loading from a local file or a PlayerPref.</param>
        public abstract void Init(string saveFile, int maxSerializationSection, int saveSlotIndex = 0, ESaveMethod saveMethod = ESaveMethod.kPlayerPref);

        /// <summary>
        /// This shall wipe all saved data that resided within the serialization managers control on whatever save method it was on.
        /// The data shall be unrecoverable.
        /// </summary>
        public static void WipeSave()
        {
            if(!Exists())
            {
                return;
            }

            gtLogger.Log("serialization", "Wiping save");
            gtSerializationManager.Instance.WipeSaveLocal();
        }

        /// <summary>
        /// Hand over an object to load serialization data into. If nothing is loaded for the pass type id and name,
        /// then the &lt;T&gt; type is created and handed out.
        /// </summary>
        /// <typeparam name="T">The class type that shall be serialized from the save.</typeparam>
        /// <param name="typeID">This TypeId shall identify what data is applicable to this class. This is an info string.</param>
        /// <param name="name">The name of the Typed data. Good for identifying multiple records of like typed data. This is an info string.</param>
        /// <param name="pObject">The object that will be filled out with serialized data.</param>
        public virtual void RegisterSerializedData<T>(string typeID, string name, int version, out T pObject) where T : class, new()
        {
            RegisterSerializedData<T>(typeID, name, version, out pObject, null);
        }

        /// <summary>
        /// Hand over an object to load serialization data into. If nothing is loaded for the pass type id and name,
        /// then the &lt;T&gt; type is created and handed out.
        /// </summary>
        /// <typeparam name="T">The class type that shall be serialized from the save.</typeparam>
        /// <param name="typeID">This TypeId shall identify what data is applicable to this class. This is an info string.</param>
        /// <param name="name">The name of the Typed data. Good for identifying multiple records of like typed data. This is an info string.</param>
        /// <param name="pObject">The object that will be filled out with serialized data.</param>
        public abstract void RegisterSerializedData<T>(string typeID, string name, int version, out T pObject, VersionConflict<T> versionCb) where T : class, new();
        /// <summary>
        /// Unregister a section so it is no longer saved out.
        /// </summary>
        /// <param name="typeID"></param>
        /// <param name="name"></param>
        public abstract void UnregisterSerializedData(string typeID, string name);

        /// <summary>
        /// Unregister all sections of a type so they are no longer saved out.
        /// </summary>
        /// <param name="typeID"></param>
        public abstract void UnregisterSerializedData(string typeID);

        /// <summary>
        /// Load fills out the list
        /// </summary>
        /// <returns><see cref="BlErrorCode" /> Stating status of load</returns>
        public abstract BlErrorCode Load();

        /// <summary>
        /// Save
        /// </summary>
        /// <returns><see cref="BlErrorCode" /> Stating status of save</returns>
        public abstract BlErrorCode Save(bool forceMainThread = false);

        /// <summary>
        /// WipeSaveLocal performs the work of wiping the saved data.
        /// </summary>
        protected virtual void WipeSaveLocal()
        {
        }

        /// <summary>
        /// DoSave performs the work on saving data back out.
        /// </summary>
        /// <returns><see cref="BlErrorCode" /> Stating status of save</returns>
        protected abstract BlErrorCode DoSave();

        /// <summary>
        /// Find a certain section in our list.
        /// </summary>
        /// <param name="typeID">The type of data in this section. This will map to a system's ID</param>
        /// <param name="name">The name of this section.</param>
        /// <returns>The serialized section for the data requested.</returns>
        protected abstract gtSerializeSection FindSection(string typeID, string name);
    }
}
