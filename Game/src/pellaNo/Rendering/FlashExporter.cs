using UnityEngine;
using pellaNo.Rendering;
using pellaNo.Manager;


namespace pellaNo
{
    namespace Rendering
    {
        public class FlashExporterHelper
        {
            /// <summary>
            /// Empty here; it does nothing when called.
            /// </summary>
            public static void CreateMeshAsset(FlashScene flashScene, string localPath)
            {
            }
        }
        /// <summary>
        /// 
        /// Sub mesh class that is created when constructing meshes, each mesh combines the sprites for the specific depth level
        /// they affect.
        /// 
        /// </summary>
        [System.Serializable]
        public class SubMesh
        {
            /// <summary>
            /// The highest mesh z-depth
            /// </summary>
            public float high;

            /// <summary>
            /// The lowest mesh z-depth
            /// </summary>
            public float low;

            /// <summary>
            /// The gameobject that contains the sorted sprites
            /// </summary>
            public GameObject sortedObject;

            /// <summary>
            /// The number of frames within this object
            /// </summary>
            public int numFrames;

            /// <summary>
            /// The verts of this object
            /// </summary>
            public Vector3[] verts;

            /// <summary>
            /// The uvs of this object
            /// </summary>
            public Vector2[] uvs;

            /// <summary>
            /// The triangle list for this submesh
            /// </summary>
            public int[] tris;

            /// <summary>
            /// The colors for this submesh
            /// </summary>
            public Color[] cols;
            /// <summary>
            /// The next free vertex slot while verts is being filled.
            /// </summary>
            public int vIndex;

            /// <summary>
            /// The number of sprites drawn in this submesh
            /// </summary>
            public int numSpritesDrawn;

            /// <summary>
            /// 
            /// Starts a new SubMesh class instance
            /// 
            /// </summary>
            /// <param name="_low"></param>
            /// <param name="_high"></param>
            public SubMesh(float _low, float _high)
            {
                // The constructor sets only the depth range; the arrays stay null until they are
                // filled elsewhere.
                high = _high;
                low = _low;
            }

            /// <summary>
            /// Adds a scene frame to the SubMesh instance
            /// </summary>
            /// <param name="transform"> frame transform information found when calculating the scene position for the sprite</param>
            /// <param name="submeshIndex"> submesh index that this transform belongs too </param>
            public void AddSceneFrame(SSceneFrame transform, int submeshIndex)
            {
                // SSceneFrame is assumed to be a reference type, so setting the index is seen by
                // the caller.
                transform.submeshIndex = submeshIndex;
                numFrames++;
            }

            /// <summary>
            /// Destroys the sorted object and its mesh.
            /// </summary>
            public void Destroy()
            {
                if (sortedObject)
                {
                    // Assumes a MeshFilter exists on sortedObject; without one, reading filter
                    // throws.
                    MeshFilter filter = sortedObject.GetComponent<MeshFilter>();

                    // The mesh is destroyed first because destroying the GameObject does not free
                    // a shared mesh asset.
                    if (filter.sharedMesh)
                        Object.DestroyImmediate(filter.sharedMesh);
                    Object.DestroyImmediate(sortedObject);
                }
            }
        };
    }
}
