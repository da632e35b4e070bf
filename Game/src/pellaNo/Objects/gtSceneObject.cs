using UnityEngine;
using pellaNo.Collections;
using pellaNo.Rendering;
using pellaNo.Manager;
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using ProtoBuf;

namespace pellaNo
{
    namespace Objects
    {
        /// <summary>
        /// A hierarchical scene object with touch support within the game unity scene
        /// 
        /// The gtSceneObject class is a base class that is inherited from by all scene objects. These are
        /// "parent" objects that may have children associated with them as needed.
        /// 
        /// It's recommended that touchable items are not constantly created/destroyed within the game scene.
        /// Instead of destroying an object that is no longer needed, set its Visible/IsTouchable flags to False.
        /// The Visible flag's setter invokes the gameObject's SetActive method allowing us to simply keep one
        /// hierarchy alive for the game, rather than swapping the entire hierarchy back and forth on the
        /// GameObject level.
        /// </summary>
        public class gtSceneObject : gtBehaviour
        {
            /// <summary>
            /// Serialized so the flip flags set in the Inspector survive scene save and load; the
            /// shown code stores them only and applies no flip itself.
            /// </summary>
            [SerializeField]
            private bool sceneFlipY;
            [SerializeField]
            private bool sceneFlipX;

            /// <summary>
            /// Kept alongside the renderer's own value so the name is known even when no Renderer
            /// is attached; SetSortingLayer writes it in every case.
            /// </summary>
            [SerializeField]
            private string sortingLayerName = "Default";

            /// <summary>
            /// Holds the renderer's sortingLayerID, which is refreshed only when SetSortingLayer
            /// finds a Renderer; the property setter below writes it without touching any renderer.
            /// </summary>
            [SerializeField]
            private int sortingLayer;

            [SerializeField]
            private int layerSortingOrder;


            /// <summary>
            /// Half-widths added to each side of the touch rect: an x of 5 widens the rect by 10 in
            /// total. Negative values shrink it.
            /// </summary>
            [SerializeField]
            private Vector2 boundsAdjustments = Vector2.zero;
            /// <summary>
            /// Shift applied to the touch rect before the adjustments, for objects whose origin is
            /// not where Bounds expects it.
            /// </summary>
            [SerializeField]
            private Vector2 boundsOffset = Vector2.zero;

            /// <summary>
            /// Whether this object is touchable
            /// </summary>
            [SerializeField]
            private bool isTouchable;
            
            /// <summary>
            /// Set when clipping assigns a camera; DisableClipping hands it back to the camera
            /// manager and clears it.
            /// </summary>
            private Camera sceneCamera;

            /// <summary>
            /// Unique id for the sceneObject
            /// </summary>
            private int uniqueId;
            /// <summary>
            /// The MeshRenderer for this gtSceneObject
            /// </summary>
            protected Renderer meshRenderer;

            /// <summary>
            /// The Marker this gtSceneObject is attached too if any
            /// </summary>
            protected Marker onMarker;

            private ERenderStyle_Type renderStyle;

            /// <summary>
            /// Is this object a HUD element or a normal scene one
            /// </summary>
            private bool isObjectHudElement;
            
            //=========================================================================================================
            /// <summary>
            /// The touch area for each sceneObject when the user interacts with it
            /// </summary>
            protected Rect touchArea = new Rect();
            /// <summary>
            /// The bounds of this sceneObject
            /// </summary>
            private Rect bounds = new Rect();
            /// <summary>
            /// The Tab Info for the scene
            /// </summary>
            private List<STabInfo> sceneTabList = new List<STabInfo>();
            /// <summary>
            /// -1 means no tab has been selected through SetActiveTab yet; it is never reset to -1
            /// once a tab has been chosen.
            /// </summary>
            private int lastActiveTabIndex = -1;

            /// <summary>
            /// Gizmo colours used when drawing debug outlines; DrawDebug uses the touch colour, and
            /// the rest are available for other object kinds.
            /// </summary>
            public static readonly Color kTouchAreaColour = Color.red;
            public static readonly Color kScrollAreaColour = Color.green;
            public static readonly Color kNinePatchColour = Color.magenta;
            public static readonly Color kThreePatchColour = Color.blue;
            public static readonly Color kSpriteColour = Color.cyan;
            public static readonly Color kButtonColour = Color.yellow;
            public static readonly Color kTextColour = Color.grey;

            /// <summary>
            /// Stays 0 until GenerateUniqueID runs; the 0 value is what marks an object as not yet
            /// registered.
            /// </summary>
            public int UniqueId { get { return uniqueId; } }
            /// <summary>
            /// Get the TabList for this Scene
            /// </summary>
            /// <value>The tab list.</value>
            public List<STabInfo> TabList { get { return sceneTabList; } }

            /// <summary>
            /// Gets a value indicating whether the scene is in the game's sceneHierarchy
            /// </summary>
            /// <value><c>true</c> if active in hierarchy; otherwise, <c>false</c>.</value>
            public bool ActiveInHierarchy { get { return gameObject.activeInHierarchy; } }
            /// <summary>Gets the bounds adjustments. This property is used to adjust the bounds size in the touch calculation.
            /// </summary>
            /// <value>The bounds adjustments.</value>
            public Vector2 BoundsAdjustments { get { return boundsAdjustments; } }

            /// <summary>
            /// Offset added to the touch rect position in TouchArea.
            /// </summary>
            public Vector2 BoundsOffset { get { return boundsOffset; } }
            /// <summary>
            /// Gets the world position of this object.
            /// </summary>
            /// <value>The position.</value>
            public virtual Vector3 Position
            {
                get
                {
                    Vector3 resultPosition;
                    // Guards against reading the transform of a destroyed component; Unity's
                    // overloaded null check is true once the object is destroyed, and world origin
                    // is returned then.
                    if (gameObject != null)
                    {
                        resultPosition = gameObject.transform.position;
                    }
                    else
                    {
                        resultPosition = Vector3.zero;
                    }

                    return resultPosition;
                }

            }

            /// <summary>
            /// Only subclasses may change the style, so outside code cannot alter how an object is
            /// drawn.
            /// </summary>
            public ERenderStyle_Type RenderStyle
            {
                get
                {
                    return renderStyle;
                }
                protected set
                {
                    renderStyle = value;
                }
            }

            //================================== Setters/Getters =================================================
            /// <summary>
            /// Gets/sets the SortingLayerName for the object
            /// </summary>
            public virtual string SortingLayerName
            {
                get { return sortingLayerName; }
                // Stores the name only; call SetSortingLayer to push the value to the renderer as
                // well.
                set { sortingLayerName = value; }
            }

            /// <summary>
            /// Gets or sets the bounds forthis object
            /// </summary>
            /// <value>The bounds.</value>
            public virtual Rect Bounds
            {
                get { return bounds; }
                set { bounds = value; }
            }

            /// <summary>
            /// Whether or not to flip the Y position of this object
            /// </summary>
            /// <value><c>true</c> if flip Y; otherwise, <c>false</c>.</value>
            public virtual bool SceneFlipY
            {
                get { return sceneFlipY; }
                set { sceneFlipY = value; }
            }

            /// <summary>
            /// Whether or not to flip the X position of this object
            /// </summary>
            /// <value><c>true</c> if flip X; otherwise, <c>false</c>.</value>
            public virtual bool SceneFlipX
            {
                get { return sceneFlipX; }
                set { sceneFlipX = value; }
            }

            /// <summary>
            /// A flag that denotes whether this gtSceneObject will be a HUD element or not
            /// </summary>
            /// <value><c>true</c> if this instance is hud element; otherwise, <c>false</c>.</value>
            public virtual bool IsHudElement
            {
                get { return isObjectHudElement; }
                set { isObjectHudElement = value; }
            }

            /// <summary>
            /// Gets/sets the sortingLayer when this object is rendered.
            /// </summary>
            /// <value>The sorting layer.</value>
            public virtual int SortingLayer
            {
                get { return sortingLayer; }
                // Stores the value only and does not update the renderer; SetSortingLayer is what
                // keeps the two in step.
                set { sortingLayer = value; }
            }

            /// <summary>
            /// Gets/sets the sorting order within the SortingLayer
            /// </summary>
            /// <value>The sorting order.</value>
            public virtual int LayerSortingOrder
            {
                get { return layerSortingOrder; }
                // Stores the value only; SetSortingOrder updates the renderer and then calls this
                // setter.
                set { layerSortingOrder = value; }
            }

            /// <summary>
            /// Gets the camera this object is currently associated with
            /// </summary>
            /// <value>The game scene camera.</value>
            public Camera GameSceneCamera
            {
                get { return sceneCamera; }
                // Protected so only clipping code in subclasses assigns the camera.
                protected set { sceneCamera = value; }
            }

            /// <summary>
            /// Whether this object is touch enabled
            /// </summary>
            public bool IsTouchable
            {
                get { return isTouchable; }
                set { isTouchable = value; }
            }

            /// <summary>
            /// determines whether an object is currently visible on the screen
            /// </summary>
            /// <value><c>true</c> if is visible; otherwise, <c>false</c>.</value>
            public bool IsVisible
            {
                // Reflects the last SetVisible call, not gameObject.activeSelf; the two can differ
                // if something else toggles the GameObject.
                get { return isVisible; }
                set
                {
                    // Routes through SetVisible so the flag and the GameObject's active state
                    // change together.
                    SetVisible(value);
                }
            }
            public virtual Rect TouchArea
            {
                get
                {
                    // Rebuilt from Bounds on every read, so the cached field never accumulates
                    // offsets from earlier reads.
                    touchArea = gtHelpers.RectCopy(touchArea, Bounds);
                    // Bounds are local, from (0,0) in SetDimensions, so adding the world Position
                    // gives a world-space rect. Example: with bounds 100x50, position (10,20) and
                    // offset (0,-50), the rect starts at (10,-30).
                    touchArea.x += Position.x + boundsOffset.x;
                    touchArea.y += Position.y + boundsOffset.y;
                    // Applied after the move, so the rect grows around its offset position. With
                    // adjustments (5,0), a width of 100 becomes 110 and xMin moves left by 5.
                    touchArea.xMin -= boundsAdjustments.x;
                    touchArea.xMax += boundsAdjustments.x;
                    touchArea.yMin -= boundsAdjustments.y;
                    touchArea.yMax += boundsAdjustments.y;

                    return touchArea;
                }
            }

            /// <summary>
            /// Whether this instance is visible.
            /// </summary>
            private bool isVisible = true;



            //==========================================================================

            /// <summary>
            /// Counter used when generating the unique ID of every gtSceneObject.
            /// </summary>
            private static uint sceneObjectCount = 0;


            /// <summary>
            /// Creates a core hierarchical scene object
            /// </summary>
            /// <param name="name">Name to be appended to the GameObject name</param>
            /// <returns></returns>
            public static T CreateSceneObject<T>(string name = "sceneObject", bool addToEventManager = true) where T : gtSceneObject
            {
                // The MeshRenderer is added here so the sorting calls can find a Renderer on new
                // objects.
                GameObject go = new GameObject(name, typeof(T), typeof(MeshRenderer));
                var result = go.GetComponent<T>();
                // Must run before Init and registration; Start later skips both when the id is
                // already non-zero, so the object is not initialised twice.
                GenerateUniqueID(result);
                result.Init();
                if (addToEventManager)
                {
                    // Objects made with addToEventManager false are never registered by Start
                    // either, because their id already exists.
                    gtEventManager.AddSceneObject(result);
                }
                
                return result;
            }

            public static gtSceneObject CreateEmptySceneObject()
            {
                return CreateSceneObject<gtSceneObject>();
            }

            /// <summary>
            /// Create a scene object from a game object
            /// </summary>
            /// <param name="gameObject">GameObject.</param>
            /// <param name="position">Position.</param>
            /// <param name="rotation">Rotation.</param>
            public static gtSceneObject Instantiate(GameObject gameObject, Vector3 position, Quaternion rotation)
            {
                // Instantiate returns null for the component if the prefab has no gtSceneObject,
                // and the following calls would then throw.
                GameObject newObject = GameObject.Instantiate(gameObject, position, rotation) as GameObject;
                gtSceneObject sceneObject = newObject.GetComponent<gtSceneObject>();
                GenerateUniqueID(sceneObject);
                sceneObject.Init();
                gtEventManager.AddSceneObject(sceneObject);
                return sceneObject;
            }

            /// <summary>
            /// Create a scene object from a game object
            /// </summary>
            /// <param name="gameObject">GameObject.</param>
            public static gtSceneObject Instantiate(GameObject gameObject)
            {
                gtSceneObject sceneObject = GameObject.Instantiate<GameObject>(gameObject).GetComponent<gtSceneObject>();
                GenerateUniqueID(sceneObject);
                sceneObject.Init();
                gtEventManager.AddSceneObject(sceneObject);
                return sceneObject;
            }

            /// <summary>
            /// Creates a new scene object from an asset
            /// </summary>
            /// <param name="path">Path.</param>
            /// <param name="type">Type.</param>
            public static gtSceneObject Instantiate(string path, System.Type type, bool addToEventManager)
            {
                // A null result covers both a missing path and an asset that does not match the
                // given type.
                UnityEngine.Object asset = Resources.Load(path, type);

                if (asset == null)
                {
                    return null;
                }
                // The cast gives null if the loaded asset is not a gtSceneObject component, for
                // example a GameObject prefab.
                gtSceneObject sceneObject = GameObject.Instantiate(asset) as gtSceneObject;
                GenerateUniqueID(sceneObject);
                sceneObject.Init();

                if (addToEventManager)
                {
                    gtEventManager.AddSceneObject(sceneObject);
                }
                
                return sceneObject;
            }

            public static gtSceneObject Instantiate(string path, Type type)
            {
                return Instantiate(path,type, true);
            }

            #region static_methods
            /// <summary>
            /// Walks the whole transform subtree depth-first and relayers every gtSceneObject found
            /// in it; children without one are still descended into.
            /// </summary>
            public static void SetSortingLayerRecursive(GameObject go, string layer)
            {

                gtSceneObject sceneObject = go.transform.GetComponent<gtSceneObject>();
                if (sceneObject != null)
                {
                    sceneObject.SetSortingLayer(layer);
                }
                for (int j = 0; j < go.transform.childCount; ++j)
                {
                    // Children that have no gtSceneObject are skipped for relayering but still
                    // searched.
                    if (go.transform.GetChild(j) != null)
                    {
                        SetSortingLayerRecursive(go.transform.GetChild(j).gameObject, layer);
                    }
                }
            }
            #endregion

            #region setters

            /// <summary>
            /// Sets the Y coordinate of the scene object
            /// </summary>
            /// <param name="yPos">The Y coordinate of the sceneGraph object.</param>
            public virtual void SetY(float yPos)
            {
                // Works in local space, so the result depends on the current parent, such as a
                // marker.
                transform.localPosition = new Vector3(transform.localPosition.x, yPos, transform.localPosition.z);
            }

            /// <summary>
            /// Sets the X coordinate of the scene object
            /// </summary>
            /// <param name="xPos">The X coordinate of the sceneGraph object.</param>
            public virtual void SetX(float xPos)
            {
                transform.localPosition = new Vector3(xPos, transform.localPosition.y, transform.localPosition.z);
            }

            /// <summary>
            /// Sets the local scale of the scene object
            /// </summary>
            /// <param name="scale">The scale of the sceneGraph object.</param>
            public virtual void SetScale(Vector2 scale)
            {
                transform.localScale = scale;
            }

            /// <summary>
            /// Sets the clipping for an object.
            /// </summary>
            /// <param name="cameraId"></param>
            /// <param name="normalizedPosition"></param>
            /// <param name="dimensions"></param>
            /// <param name="layer"></param>
            /// <param name="cameraDepth"></param>
            public virtual void SetClipping(pellaNo.Manager.ECamera_Type cameraId, Vector2 normalizedPosition, Vector2 dimensions, int layer, int cameraDepth = 0)
            {
                // The overload without a camera offset uses a zero offset; the base clipping does
                // nothing, so subclasses implement it.
                SetClipping(cameraId, Vector2.zero, normalizedPosition, dimensions, layer, cameraDepth);
            }

            public virtual void SetClipping(pellaNo.Manager.ECamera_Type cameraId, Vector2 cameraOffset, Vector2 normalizedPosition, Vector2 dimensions, int layer, int cameraDepth = 0)
            {
            }

            /// <summary>
            /// Disables the camera wrapping this object
            /// </summary>
            public virtual void DisableClipping()
            {
                // Clears the camera reference so a second call, or SceneObjectDestroyed, passes
                // null to ResetCamera rather than reusing an old camera.
                gtCameraManager.ResetCamera(sceneCamera);
                sceneCamera = null;
            }

            public virtual void AttachToMarker(Marker marker, bool useMarkerSortLayer = false, int sortOrderOffset = 0, bool useMarkerObjectLayer = false)
            {
                // Uses marker before its null check below, so a null marker throws here whenever
                // useMarkerSortLayer is true.
                if (useMarkerSortLayer)
                {
                    SetSortingLayer(marker.sortingLayer);
                    SetSortingOrder(marker.sortOrder + sortOrderOffset);
                    // The object layer is copied only when the sort layer is also copied.
                    if (useMarkerObjectLayer)
                    {
                        WELBEREXUtilities.SetLayerRecursively(gameObject, marker.gameObject.layer);
                    }
                }
                // Parenting and onMarker are set only when the whole chain marker, gameObject and
                // transform exists.
                if (marker != null && marker.gameObject != null && marker.gameObject.transform != null)
                {
                    onMarker = marker;
                    transform.SetParent(marker.gameObject.transform);
                }
                else
                {
                    gtLogger.LogError("SceneObject", "Error attaching to a marker one or more of the followin is null maker: {0}, marker.gameobject: {1}, marker.gameObject.transform {2}\n", marker, marker != null ? marker.gameObject : null, (marker != null && marker.gameObject != null) ? marker.gameObject.transform : null);
                }
            }

            public virtual void AttachToParent(Transform parent, bool useParentSortLayer = false, int sortOrderOffset = 0, bool useParentObjectLayer = false)
            {
                // The parent's sort layer is copied only if the parent itself has a Renderer;
                // otherwise the object is just reparented.
                if (useParentSortLayer && parent.GetComponent<Renderer>())
                {
                    SetSortingLayer(parent.GetComponent<Renderer>().sortingLayerName);
                    SetSortingOrder(parent.GetComponent<Renderer>().sortingOrder + sortOrderOffset);
                    if (useParentObjectLayer)
                    {
                        WELBEREXUtilities.SetLayerRecursively(gameObject, parent.gameObject.layer);
                    }
                }

                // SetParent keeps the world position by default, so local coordinates change after
                // the call.
                transform.SetParent(parent);
            }

            /// <summary>
            /// Detachs this object from a marker, putting it back at the root of the hierarchy.
            /// </summary>
            public virtual void DetachFromMarker()
            {
                // Setting the parent to null also keeps the world position; sorting and layers are
                // left as they are.
                transform.parent = null;
                onMarker = null;   
            }

            public virtual void SetSortingLayer(string layerName)
            {
                // The first successful lookup caches the Renderer in meshRenderer, so later calls
                // skip GetComponent.
                if (meshRenderer)
                {
                    meshRenderer.sortingLayerName = layerName;
                    // Reads the id back from the renderer, which resolves the name; an unknown
                    // name gives the renderer's default id.
                    sortingLayer = meshRenderer.sortingLayerID;
                }
                else if (GetComponent<Renderer>())
                {
                    meshRenderer = GetComponent<Renderer>();
                    meshRenderer.sortingLayerName = layerName;
                    sortingLayer = meshRenderer.sortingLayerID;
                }

                // Set even when no Renderer exists, so a Renderer added later can be given this
                // name.
                sortingLayerName = layerName;
            }

            public virtual void SetSortingOrder(int sort)
            {
                if (meshRenderer)
                {
                    meshRenderer.sortingOrder = sort;
                }
                else if (GetComponent<Renderer>())
                {
                    meshRenderer = GetComponent<Renderer>();
                    meshRenderer.sortingOrder = sort;
                }

                // Goes through the virtual property so a subclass override sees the new order.
                LayerSortingOrder = sort;
            }
            #endregion


            /// <summary>
            /// These sprite hooks are empty or return null here; only subclasses that hold
            /// LocalSprites supply them.
            /// </summary>
            public virtual void ShowSprite(int spriteName)
            {

            }

            public virtual void HideSprite(int spriteName)
            {

            }

            public virtual LocalSprite GetSprite(int spriteName)
            {
                return null;
            }

            public virtual LocalSprite[] GetSprites(int spriteName, int count)
            {
                return null;
            }

            public virtual LocalSprite[] GetAllSprites()
            {
                return null;
            }

            public virtual string GetSpriteName(int index)
            {
                return null;
            }

            public virtual int GetNumSpriteNames()
            {
                return 0;
            }


            /// <summary>
            /// Base objects report no child hit; subclasses return whichever local object contains
            /// touchPos.
            /// </summary>
            public virtual gtSceneObject CheckLocalObjects(Vector3 touchPos)
            {
                return null;
            }

            public override void SceneObjectDestroyed()
            {
                // Returns any clipping camera before the base teardown runs.
                DisableClipping();              

                base.SceneObjectDestroyed();
            }

            /// <summary>
            /// Adds a gtSceneobject as a child to this sceneObject
            /// </summary>
            /// <param name="sceneObject">the object to add as a child.</param>
            public void AddChild(gtSceneObject sceneObject)
            {
                // Assigning parent keeps the world position, as SetParent(parent, true) would.
                sceneObject.transform.parent = transform;
            }

            /// <summary>
            /// Adds a Unity GameObject as a child of this sceneObject.
            /// </summary>
            /// <param name="gameObject">GameObject to parent to this.</param>
            public void AddChild(GameObject gameObject)
            {
                gameObject.transform.parent = transform;
            }

            /// <summary>
            /// Adds a tab button to this object, this can be used to create Tabbed menus for example
            /// </summary>
            /// <param name="tabInfo">Tab info.</param>
            public void AddTabButton(STabInfo tabInfo)
            {
                // No duplicate check is made; adding the same tab twice makes SetActiveTab match
                // only the first copy.
                sceneTabList.Add(tabInfo);
            }



            public void RemoveTabButton(SButtonInfo btnInfo)
            {
            }
                
            public bool HasActiveTab()
            {
                return lastActiveTabIndex >= 0;
            }
            /// <summary>
            /// Gets the active tab or null if none are active
            /// </summary>
            /// <returns>The active tab.</returns>
            public STabInfo GetActiveTab()
            {
                // Checks the range and isActive, so a tab that was deactivated, or a list that
                // shrank, yields null even when HasActiveTab is true.
                if (lastActiveTabIndex >= 0 && lastActiveTabIndex < sceneTabList.Count && sceneTabList[lastActiveTabIndex].isActive)
                    return sceneTabList[lastActiveTabIndex];

                return null;
            }


            /// <summary>
            /// Releases every active tab with TouchUp(false), so at most one tab is pressed after
            /// SetActiveTab.
            /// </summary>
            private void ClearActiveTab()
            {
                for (int i = 0; i < sceneTabList.Count; i++)
                {
                    if (sceneTabList[i].isActive)
                    {
                        sceneTabList[i].isActive = false;
                        sceneTabList[i].buttonInfo.TouchUp(false);
                    }
                }
            }

            /// <summary>
            /// Returns true when a different tab became the target, and false when the same index
            /// was chosen again. Also returns true if no tab has this UID, and in that case
            /// lastActiveTabIndex is left unchanged.
            /// </summary>
            public bool SetActiveTab(int name, bool state = true)
            {
                // Clearing first means that calling this with state false leaves no tab active at
                // all.
                ClearActiveTab();
                bool result = true;
                for (int i = 0; i < sceneTabList.Count; i++)
                {
                    if (sceneTabList[i].buttonInfo.UID == name)
                    {
                        sceneTabList[i].isActive = state;

                        if (state)
                        {
                            sceneTabList[i].buttonInfo.TouchDown();
                        }
                        else
                        {
                            sceneTabList[i].buttonInfo.TouchUp(false);
                        }

                        // Compared before lastActiveTabIndex is updated; this comparison is what
                        // detects a repeat selection.
                        result = !(i == lastActiveTabIndex);

                        lastActiveTabIndex = i;

                        break;
                    }
                }

                return result;
            }

            /// <summary>
            /// Adjustment to the area used for the bounds. This is required
            /// for objects that are overlapping each other.
            /// 
            /// The x value widens the left and right sides of the rect, the y value
            /// widens the top and bottom.
            /// </summary>
            /// <param name="bounds">The bounds.</param>
            public void AdjustBounds(Vector2 bounds)
            {
                // The same values are used in TouchArea: each x is applied to both the left and
                // right sides.
                boundsAdjustments = bounds;
            }

            public void AdjustBounds(float x, float y)
            {
                boundsAdjustments.x = x;
                boundsAdjustments.y = y;
            }

            /// <summary>Changes the applied offset to object bounds, this is useful for when an object's 
            /// origin isn't at the center, .5,.5.
            /// </summary>
            /// <param name="offset">offset created to the values of the bounds calculations</param>
            public void OffsetBounds(Vector2 offset)
            {
                boundsOffset = offset;
            }

            public void OffsetBounds(float x, float y)
            {
                boundsOffset.x = x;
                boundsOffset.y = y;
            }

            /// <summary>Sets the visibility of the sceneGraph object based off the 
            /// parameter passed.
            /// </summary>
            /// <param name="enable">true to make this object visible, false if you wish to hide it</param>
            public void SetVisible(bool enable)
            {
                isVisible = enable;

                // Skips SetActive on a destroyed object but still records the flag.
                if(gameObject != null)
                    gameObject.SetActive(enable);
            }

            /// <summary>
            /// Adjusts the bounds/touch area of this sceneObject
            /// </summary>
            /// <param name="dims">The dimensions of the sceneObject.</param>
            public void SetDimensions(Vector2 dims)
            {
                // The origin is always (0,0), so TouchArea's placement comes only from Position
                // and boundsOffset.
                bounds = new Rect(0, 0, dims.x, dims.y);
            }

            public void SetDimensions(float x, float y)
            {
                bounds = new Rect(0, 0, x, y);
            }

            //================================== Child Heirarchy ========================================

            /// <summary>
            /// Get the first child object
            /// </summary>
            /// <returns>The first child.</returns>
            public gtSceneObject GetFirstChild()
            {
                if (transform.childCount < 1)
                    return null;

                // Returns null if the first child has no gtSceneObject, even when later children
                // do.
                return transform.transform.GetChild(0).GetComponent<gtSceneObject>();
            }

            /// <summary>
            /// Gets a child at an index in the child index
            /// </summary>
            /// <returns>The child.</returns>
            /// <param name="index">Index.</param>
            public gtSceneObject GetChild(int index)
            {
                // An out-of-range index returns null rather than throwing as Transform.GetChild
                // would.
                if (index >= transform.childCount || index < 0)
                    return null;

                return transform.transform.GetChild(index).GetComponent<gtSceneObject>();
            }

            /// <summary>
            /// Returns the index of a child scene object
            /// </summary>
            /// <returns>The index of child.</returns>
            /// <param name="obj">Object.</param>
            public int GetIndexOfChild(gtSceneObject obj)
            {
                for (int i = 0; i < transform.childCount; i++)
                {
                    // obj must be non-null, or this throws; a null is not reported as -1.
                    if (obj.gameObject == transform.transform.GetChild(i).gameObject)
                        return i;
                }

                return -1;
            }

            /// <summary>
            /// Gets the next sibling in transform hierarchy or null
            /// </summary>
            /// <returns>The next sibling.</returns>
            public gtSceneObject GetNextSibling()
            {
                if (transform.parent == null)
                    return null;

                // A linear scan of the siblings; transform.GetSiblingIndex would give the same
                // index directly.
                for (int i=0; i < transform.parent.childCount; i++)
                {
                    if (transform.parent.GetChild(i).gameObject == gameObject)
                    {
                        if (i + 1 < transform.parent.childCount)
                            return transform.parent.GetChild(i + 1).gameObject.GetComponent<gtSceneObject>();
                        return null;
                    }
                }

                return null;
            }


            //==========================================================================================
            public void Start()
            {
                // Objects that were placed in the scene arrive here with id 0 and are initialised
                // and registered now. Objects made through the factories already have an id and
                // skip this.
                if (GenerateUniqueID(this))
                {
                    Init();
                    gtEventManager.AddSceneObject(this);
                }
            
                // Runs for every object, whether or not it was initialised in this Start.
                OnStart();
            }

            public void Update()
            {
                UpdateScene();
            }

            protected virtual void OnStart()
            {

            }

            /// <summary>
            /// A method to be called by the engine that ensures this sceneObject's visual is correct
            /// </summary>
            protected virtual void Init()
            {

            }

            protected virtual void UpdateScene()
            {

            }       

            protected virtual void DrawDebug()
            {
                if (!IsVisible)
                { 
                    return;
                }

                Rect touchArea = TouchArea;

                // Skips drawing when the rect is all zero, which happens when there are no bounds,
                // no offset and the object sits at the origin.
                if(touchArea.xMin == 0 && touchArea.yMin == 0 && touchArea.xMax == 0 && touchArea.yMax == 0)
                {

                }
                else
                {
                    Gizmos.color = kTouchAreaColour;
                    gtHelpers.DrawDebugRectangle(touchArea);
                }

            }


            /// <summary>
            /// Generates a unique id for this object
            /// </summary>
            /// <param name="obj"></param>
            private static bool GenerateUniqueID(gtSceneObject obj)
            {
                // Zero means unassigned. A hash that happens to come out as 0 would let the object
                // be initialised again later.
                if (obj.uniqueId == 0)
                {
                    // Combining the name, the time and a running count makes two objects with the
                    // same name, created in the same millisecond, still hash differently.
                    obj.uniqueId = gtHelpers.Hash(string.Format("{0}_{1}_{2}", obj.gameObject.name, gtHelpers.MillisecondsSince1970(false), sceneObjectCount));
                    sceneObjectCount++;
                    return true;
                }

                return false;
            }
        }
    }
}
