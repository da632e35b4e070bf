using UnityEngine;
using System;

namespace pellaNo
{
    namespace Objects
    {
        public class gtSingleton<T> : gtObject where T : gtSingleton<T>, new()
        {
            protected static T instance;

            /// <summary>
            /// Gets the instance.
            /// </summary>
            /// <value>The instance.</value>
            public static T Instance { get { if (instance == null)gtLogger.LogWarning("objects", "Singleton never created"); return instance; } }

            public static void Create()
            {
                if (Exists())

                    return;

                // Create does not call Init; PostLoad must be called afterwards for Init to run.
                instance = (T)Activator.CreateInstance(typeof(T));

            }
        
            /// <summary>
            /// Destroys the singleton instance
            /// </summary>
            public static void Destroy()
            {
                if (!Exists())
                    return;
        
                // Cleanup runs while instance is still set, so code inside it can still use
                // Instance.
                instance.Cleanup();
                instance = null;

            }
        
            /// <summary>
            /// Determines whether a singleton object exists
            /// </summary>
            /// <returns><c>true</c> if exists; otherwise, <c>false</c>.</returns>
            public static bool Exists()
            {
                return instance != null;
            }
        
            /// <summary>
            /// Calls post load stuff for singleton
            /// </summary>
            public static void PostLoad()
            {
                if (!Exists())
                {
                    gtLogger.LogWarning("objects", "Singleton never created");
                    return ;
                }
            
                // Calling PostLoad again runs Init again; nothing guards against repeats.
                instance.Init();
            }

            /// <summary>
        /// Our Update  function for our gtSingleton object
        /// </summary>
            public virtual void Update()
            {
            
            }
        
            /// <summary>
            /// Init(); called after singleton instance has been created
            /// </summary>
            protected virtual void Init()
            {
            }
        
        
            /// <summary>
            /// Cleanup(); called before singleton is destroyed.
            /// </summary>
            protected virtual void Cleanup()
            {
            }
        
        }
    }
}
