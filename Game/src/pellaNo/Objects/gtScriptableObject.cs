/*
 * Keeps one shared instance per ScriptableObject type, loading it from storage or creating it in
 * memory. Create makes a fresh instance, asks it for its asset name (the type name by default) and
 * passes both to LoadScriptableObject. That method tries asset bundles, then
 * Resources/ScriptableObjects/name, and falls back to the fresh instance. Instance stays null
 * until Create runs, and Destroy runs OnDestroy before clearing the static reference.
 */
using UnityEngine;
using pellaNo.Manager;

namespace pellaNo
{
    namespace Objects
    {
        public class gtScriptableObjectHelper
        {
            static public T LoadScriptableObject<T>(string assetName, T asset, bool checkAssetBundles = false) where T : ScriptableObject
            {
                //Initially look for Resources/ScriptableObjects/assetName
                string path = gtHelpers.PathCombine("ScriptableObjects", assetName);

                T so = null;

                if(checkAssetBundles)
                {
                    so = AssetBundleManager.LoadFile<T>(assetName);
                }

                // Unity's bool test on objects treats null and destroyed objects alike as missing,
                // so a failed bundle lookup falls through to Resources.
                if(!so) 
                    so = (T)Resources.Load(path);
               

                if (!so)
                {
                    so = CreateScriptableObject<T>("ScriptableObjects", assetName, asset);
                }

                return so;
            }

            static public T CreateScriptableObject<T>(string folderName, string assetName, T asset) where T : ScriptableObject
            {
                // Returns the passed asset unchanged, or a new in-memory instance when it is null;
                // nothing is written to disk.
                if (asset == null)
                {
                    asset = ScriptableObject.CreateInstance<T>() as T;
                }

                T so = asset;

                return so;
            }
        }
        /// <summary>
        /// A generic scriptable object singleton class.
        /// </summary>
        public class gtScriptableObject<T> : ScriptableObject where T : gtScriptableObject<T>
        {
            /// <summary>
            /// Reference to the singleton instance.
            /// </summary>
            protected static T instance;
            public static T Instance
            {
                get { return instance; }
            }

            public static bool Exists()
            {
                return instance != null;
            }

            public static T Create()
            {
                if (instance == null)
                {
                    T newInstance = ScriptableObject.CreateInstance<T>();
                    string assetName = newInstance.GetAssetName();
                    // Asset bundles are searched first; newInstance becomes the singleton only
                    // when neither bundles nor Resources yield an asset.
                    instance = gtScriptableObjectHelper.LoadScriptableObject<T>(assetName, newInstance, true);
                    instance.OnCreate();
                }

                return instance;
            }

            public static void Destroy()
            {
                if (instance == null)
                {
                    return;
                }

                instance.OnDestroy();

                instance = null;
            }

            

            public virtual void OnEnable()
            {

            }

            public virtual void OnDestroy()
            {

            }

            protected virtual void OnCreate()
            {

            }

            protected virtual string GetAssetName()
            {
                return typeof(T).Name;
            }

            /// <summary>
            /// Unity disabling the asset also triggers OnDestroy, in addition to the explicit call
            /// from Destroy.
            /// </summary>
            private void OnDisable()
            {
                OnDestroy();
            }
        }
    }
}
