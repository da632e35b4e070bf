/*
 * Keeps a static table of cameras indexed by ECamera_Type values or plain ints. Create fills seven
 * slots with new Camera instances, limits the main camera to the default layer and hands its
 * SceneCamera component to gtEventManager. AddCamera then replaces slots, and GetCamera returns a
 * slot or falls back to Camera.main. Create must run before AddCamera, which reads the list
 * without a null check.
 */
using System.Collections.Generic;
using pellaNo.Objects;
using UnityEngine;
using Camera = UnityEngine.Camera;

namespace pellaNo.Manager
{
    public static class gtCameraManager
    {
        /// <summary>
        /// DefaultLayer has no initializer, so it stays 0; the other values are Unity's built-in
        /// layer numbers.
        /// </summary>
        public static readonly int DefaultLayer, TransparentFXLayer = 1, IgnoreRaycastLayer = 2, WaterLayer = 4, UILayer = 5;
        private static List<Camera> cameraList;
        private static bool initialized;

	    public static Camera Main { get { return Camera.main; } }

        /// <summary>
        /// GetCamera( ECT_Hud ) do not use.
        /// </summary>
        public static Camera Hud { get { return GetValidCamera( 0 ); } }

        public static void Create()
        {
            // Repeated calls do nothing until Destroy clears the flag.
            if (initialized)
                return;
            initialized = true;
            cameraList = new List<Camera>(7);

            for (int i = 0; i < 7; ++i)
                cameraList.Add(new Camera());
            // With DefaultLayer at 0, the mask is 1 << 0 = 1, so the main camera renders only
            // layer-0 objects.
            Main.cullingMask = 1 << DefaultLayer;
            gtEventManager.sceneCamera = Main.GetComponent<SceneCamera>();
        }

        public static void Destroy()
        {
            initialized = false;
            cameraList.Clear();
            cameraList = null;
        }

        public static void AddCamera(ECamera_Type type, Camera camera)
        {
            // Capacity is 7 after Create, so a type value of 7 or more is ignored without any log.
            if ((int)type >= cameraList.Capacity)
                return;

            // The Hud camera gets a zero near plane so content at depth 0 is not clipped.
            if (type == ECamera_Type.Hud)
                camera.nearClipPlane = 0.0f;

            cameraList[(int)type] = camera;
        }

        public static void ResetCamera(Camera camera)
        {
            if (camera == null)
                return;

            // Puts a camera into an orthographic, full-viewport setup with no clearing, and leaves
            // it disabled until the caller turns it on.
            camera.clearFlags = CameraClearFlags.Nothing;
            camera.orthographic = true;
            camera.nearClipPlane = 0.0f;
            camera.farClipPlane = 1000.0f;
            camera.enabled = false;
            camera.rect = new Rect(0f, 0f, 1f, 1f);
        }

        /// <summary>
	    /// Returns the camera of the asked type.
	    /// </summary>
        /// <param name="type"> One of the available types ECamera_Type.</param>
        public static Camera GetCamera( ECamera_Type type )
        {
            return GetValidCamera( (int)type );
        }

        /// <summary>
	    /// Returns the camera of the asked type.
	    /// </summary>
        /// <param name="type"> One of the available types ECamera_Type.</param>
        public static Camera GetCamera(int type)
        {
            return GetValidCamera(type);
        }

        static Camera GetValidCamera(int type)
        {
            // Only null is checked here, so a missing list or an empty slot logs an error and
            // falls back to the main camera.
            if (cameraList == null || cameraList[type] == null)
            {
                gtLogger.LogError(DEBUG_CHANNEL.MANAGERS, BlErrorCode.kBadOperation);
                return Camera.main;
            }
            
            return cameraList[type];
        }
    }
}
