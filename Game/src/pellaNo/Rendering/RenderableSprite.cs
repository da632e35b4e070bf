/*
 * Builds and draws a sprite as a mesh of one, three or nine quads, taking each quad's sprite data
 * from a named texture atlas or from external sprite data files. It draws through a MeshRenderer,
 * or through a UIRenderer when a Canvas sits on this object or an ancestor. Awake calls Create,
 * which picks the renderer through SetUIMode, looks up the sprite data and takes a reference on
 * the atlas's stored sprite in play mode, and registers with gtSpriteRenderer. Create then calls
 * Initialize to allocate the mesh and Flip, which calls RenderSprite to write vertices, colours
 * and UVs from the sprites array. Each UpdateScene rebuilds when the canvas changes, reapplies a
 * changed flip and consumes updateUVsFlag with one UpdateSprite call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

using pellaNo;
using pellaNo.Manager;
using pellaNo.Objects;
using pellaNo.Rendering;
using pellaNo.Utilities;

namespace pellaNo.Rendering
{
	/// <summary>
	/// RequireComponent guarantees the MeshFilter that Initialize and RenderSprite read.
	/// ExecuteInEditMode makes Awake and the update callbacks run in the editor, which is why much
	/// of the class branches on Application.isPlaying: sharedMesh versus mesh, and DestroyImmediate
	/// versus Destroy.
	/// </summary>
	[RequireComponent(typeof(MeshFilter))]
    [ExecuteInEditMode()]
	public class RenderableSprite : gtSceneObject
	{
		/// <summary>
		/// Set by AttachToMarker and AttachToParent from their useLocalTransform argument, and
		/// cleared by DetachFromMarker.
		/// </summary>
		[SerializeField] bool updateLocalPosition = false;
		/// <summary>
		/// Create sets this to true. The next UpdateScene makes one UpdateSprite call with
		/// RealDimensions and then clears it, so the refresh happens once per request.
		/// </summary>
		[SerializeField] bool updateUVsFlag = false;
		/// <summary>
		/// RenderSprite walks these entries in order and writes each non-marker entry's vertices
		/// into consecutive mesh slots. The total vertex count must fit the array that Initialize
		/// allocated: 4, 12 or 36.
		/// </summary>
		[SerializeField] LocalSprite[] sprites = null;
		/// <summary>
		/// In play mode this holds one reference taken with AddReference. The next Create or
		/// SceneObjectDestroyed gives it back.
		/// </summary>
		[SerializeField] StoredSprite storedSpriteRef = null;
		/// <summary>
		/// Resolved from the atlas name by Create, or on demand by Has2xVersion. Its AtlasMaterial
		/// becomes the renderer's material.
		/// </summary>
		[SerializeField] TextureAtlas currentAtlas = null;
		[SerializeField] SpriteTypes spriteType = SpriteTypes.SINGLE;
		[SerializeField] SceneCamera.Alignments anchor = SceneCamera.Alignments.MIDDLE_CENTER;
		/// <summary>
		/// Exposed as Dimensions. UpdateDimension writes it, and Create copies it into the
		/// RectTransform's sizeDelta.
		/// </summary>
		[SerializeField] Vector2 spriteDimensions = Vector2.zero;
		/// <summary>
		/// Exposed as RealDimensions. Colour updates, position updates and the UpdateScene refresh
		/// pass this value, not Dimensions, to gtSpriteRenderer.UpdateSprite.
		/// </summary>
		[SerializeField] Vector2 spriteRealDimensions = Vector2.zero;
		[SerializeField] Color color = Color.white;
        [SerializeField] MeshFilter spriteMeshFilter;
        [SerializeField] bool isHudElement = false;
        /// <summary>
        /// Recomputed by Flip from the scene flip flags, and applied to every vertex position in
        /// RenderSprite.
        /// </summary>
        [SerializeField] Matrix2x3 flipTransform = Matrix2x3.identity;

        /// <summary>
        /// The flip state last applied by Flip. UpdateScene compares it with SceneFlipX and
        /// SceneFlipY to detect a change.
        /// </summary>
        bool prevFlipX = false;
        bool prevFlipY = false;

        /// <summary>
        /// CheckIsUISprite sets this to the nearest Canvas, or null. SetUIMode compares it with
        /// prevUICanvas so renderer components are swapped only when the canvas actually changes.
        /// </summary>
        Canvas uiCanvas = null;
        Canvas prevUICanvas = null;
        UIRenderer uiRenderer = null;
        /// <summary>
        /// The local scale saved before SetUIMode halves it for a 2x device. It is restored when
        /// the halving is undone.
        /// </summary>
        [SerializeField] Vector3 originalScale = Vector3.one;
        /// <summary>
        /// Not serialized, so it is false again after a reload. UpdateScene then rebuilds the
        /// sprite in edit mode.
        /// </summary>
        [NonSerialized] bool initialized = false;
        /// <summary>
        /// The mesh made by the last Initialize, kept so the next Initialize can destroy it before
        /// allocating a new one.
        /// </summary>
        [NonSerialized] Mesh builtMesh = null;
        /// <summary>
        /// True once Create has taken a reference in play mode. It tells the next Create that
        /// storedSpriteRef holds a reference of its own to give back. Being unserialized, it starts
        /// false even when storedSpriteRef was restored from serialized data.
        /// </summary>
        [NonSerialized] bool spriteReferenceHeld = false;
        /// <summary>
        /// Guards the 2x halving in SetUIMode so the scale is not halved twice.
        /// </summary>
        [SerializeField] bool scaledFor2x = false;

        /// <summary>
        /// Create reads index 0 for SINGLE, indices 0 to 2 for THREE_PATCH and indices 0 to 8 for
        /// NINE_PATCH. A shorter array throws when those indices are read.
        /// </summary>
        public string[] spriteNameList;
        
        // The atlas to pull a sprite from using the spritename.
        public string atlas = String.Empty;

        public override Vector2 Dimensions {
            get { return spriteDimensions; }
            set { spriteDimensions = value; }
        }

        public override bool IsHudElement {
            get { return isHudElement; }
            set { isHudElement = value; }
        }

        public override Color Colour {
            get { return color; }
            set { color = value; }
        }

        public bool UpdateLocalPosition {
            get { return updateLocalPosition; }
            set { updateLocalPosition = value; }
        }
        
        public bool UpdateUVsFlag {
            get { return updateUVsFlag; }
            set { updateUVsFlag = value; }
        }

        public Vector2 RealDimensions
        {
            get { return spriteRealDimensions; }
            set { spriteRealDimensions = value; }
        }

        public LocalSprite[] Sprites {
            get { return sprites; }
            set { sprites = value; }
        }

        public TextureAtlas CurrentAtlas {
            get { return currentAtlas; }
            set { currentAtlas = value; }
        }

        public SpriteTypes SpriteType {
            get { return spriteType; }
            set { spriteType = value; }
        }

		public StoredSprite StoredSpriteRef {
			get { return storedSpriteRef; }
			set { storedSpriteRef = value; }
		}
		
		public SceneCamera.Alignments SpriteAnchor {
            get { return anchor; }
	        set { anchor = value; }
        }

        public Canvas UICanvas {
            get { return uiCanvas; }
        }

        public UIRenderer UIRenderer {
            get { return uiRenderer; }
        }

		/// <summary>
		/// The setter goes through UpdateColour, so the renderer is told about the change, not just
		/// the stored field.
		/// </summary>
		public override float Alpha
		{
            get { return color.a; }
			set
			{
				Color colour = color;
				colour.a = value;
				this.UpdateColour(colour);
			}
		}

        /// <summary>
        /// THREE_PATCH with a middle anchor builds its rect from the transform position and Bounds.
        /// THREE_PATCH with any other anchor, and SINGLE, fall through to base.TouchArea. For
        /// example, with position (10, 20), Bounds (40, 30) and dimensions (40, 10), MIDDLE_LEFT
        /// gives yMin 0 and yMax 10. MIDDLE_CENTER gives x from 30 to 70 and y from 40 to 50.
        /// </summary>
        public override Rect TouchArea {
            get {
                if (spriteType == SpriteTypes.THREE_PATCH) {
                    if (anchor == SceneCamera.Alignments.MIDDLE_LEFT || anchor == SceneCamera.Alignments.MIDDLE_RIGHT || anchor == SceneCamera.Alignments.MIDDLE_CENTER) {
                        Rect newTouchArea = new Rect(transform.position.x + Bounds.x, transform.position.y + Bounds.y - spriteDimensions.y, spriteDimensions.x, spriteDimensions.y);
                        if (anchor == SceneCamera.Alignments.MIDDLE_LEFT || anchor == SceneCamera.Alignments.MIDDLE_RIGHT) {
                            newTouchArea.yMin = transform.position.y - (Bounds.y - spriteDimensions.y);
                            newTouchArea.yMax = newTouchArea.yMin + spriteDimensions.y;
                        } else if (anchor == SceneCamera.Alignments.MIDDLE_CENTER) {
                            newTouchArea.xMin = transform.position.x + Bounds.x / 2;
                            newTouchArea.xMax = newTouchArea.xMin + spriteDimensions.x;
                            newTouchArea.yMin = transform.position.y + (Bounds.y - spriteDimensions.y);
                            newTouchArea.yMax = newTouchArea.yMin + spriteDimensions.y;
                        }
                        return newTouchArea;
                    }
                }
                if (spriteType == SpriteTypes.NINE_PATCH) {
                    Rect newTouchArea = base.TouchArea;
                    Vector3 scale = transform.lossyScale;
                    // The growth uses scale.y for height and scale.x for width. For example, with
                    // height 100 and scale.y 1.5, the offset is 150 - 100 = 50.
                    float offsetHeight = (newTouchArea.height * scale.y - newTouchArea.height);
                    float offsetWidth = (newTouchArea.width * scale.x - newTouchArea.width);
                    newTouchArea.height += offsetHeight;
                    newTouchArea.width += offsetWidth;
                    
                    // The shift keeps the anchored edge fixed while the rect grows. For example,
                    // width 80 at scale.x 1.5 gives offsetWidth 40, so LOWER_RIGHT moves x left by
                    // 40 and xMax stays put. Anchors not matched here keep x and y unchanged, so
                    // the rect grows right and up.
                    if (anchor == SceneCamera.Alignments.LOWER_RIGHT) {
                        newTouchArea.x -= offsetWidth;
                    } else if (anchor == SceneCamera.Alignments.UPPER_RIGHT) {
                        newTouchArea.x -= offsetWidth;
                        newTouchArea.y -= offsetHeight;
                    } else if (anchor == SceneCamera.Alignments.MIDDLE_LEFT) {
                        newTouchArea.y -= offsetHeight / 2;
                    } else if (anchor == SceneCamera.Alignments.MIDDLE_RIGHT) {
                        newTouchArea.x -= offsetWidth;
                        newTouchArea.y -= offsetHeight / 2;
                    } else if (anchor == SceneCamera.Alignments.UPPER_LEFT) {
                        newTouchArea.y -= offsetHeight;
                    } else if (anchor == SceneCamera.Alignments.MIDDLE_CENTER) {
                        newTouchArea.x -= offsetWidth / 2;
                        newTouchArea.y -= offsetHeight / 2;
                    }
                    return newTouchArea;
                }
                return base.TouchArea;
            }
        }

        /// <summary>
        /// Calls Start by hand before building from the serialized names. createFromStart is true
        /// here, so any empty name aborts the build.
        /// </summary>
        public void Awake() {
            this.Start();
            this.Create(this.spriteNameList, true);
        }

        /// <summary>
        /// Returns false on a null or empty name array without touching any state. The
        /// spriteScaleFactor, marker and useLocalTransform parameters are not read in this body.
        /// </summary>
        public bool Create(string[] spriteNames, bool createFromStart = false, float spriteScaleFactor = 1.0f, Marker marker = null, bool useLocalTransform = false)
        {
            if (spriteNames == null || spriteNames.Length == 0) {
                return false;
            }

            // Set before the name check further down, so even a false return there stops
            // UpdateScene from retrying in edit mode.
            this.initialized = true;

            // The RectTransform is ensured here so that its sizeDelta can be set to Dimensions at
            // the end of Create.
            RectTransform rect = gameObject.GetComponent<RectTransform>();
            if (!rect) {
                rect = gameObject.AddComponent<RectTransform>();
            }

            // This must run before the renderer choice below because it finds the Canvas. It is
            // called without allowInit, so it does not call Create again.
            SetUIMode();

            if (!this.UICanvas) {
                meshRenderer = gameObject.GetComponent<MeshRenderer>();
                if (!meshRenderer) {
                    meshRenderer = gameObject.AddComponent<MeshRenderer>();
                }

                // Sorting layer and order apply only to the mesh renderer path.
                SetSortingLayer(SortingLayerName);
                SetSortingOrder(LayerSortingOrder);
            }
            else {
                uiRenderer = gameObject.GetComponent<UIRenderer>();
                if (!uiRenderer) {
                    uiRenderer = gameObject.AddComponent<UIRenderer>();
                }
            }

            // The renderer setup above has already run when an empty entry makes this return
            // false, but spriteNameList has not been replaced yet.
            if (createFromStart)
            {
                for (int i = 0; i < spriteNames.Length; i++) {
                    if (String.IsNullOrEmpty(spriteNames[i])) {
                        return false;
                    }
                }
            }

            this.spriteNameList = spriteNames;

            // Atlas lookup, stored-sprite references and material assignment happen only in play
            // mode. Edit mode goes straight to building the mesh.
            if (Application.isPlaying) {
                // The old reference is captured now and given back only after the new one is
                // taken. If StoreNewSprite returns the same object, its count then never drops to
                // zero in between.
                StoredSprite previousSprite = this.spriteReferenceHeld ? this.storedSpriteRef : null;
                if (String.IsNullOrEmpty(this.atlas)) {
                    // An empty atlas name falls back to the first atlas in the game manager's
                    // list. The name is written back, so later calls use the same atlas.
                    this.atlas = gtGameManager.instance.textureAtlases[0].atlasName;
                }
                this.currentAtlas = AtlasManager.GetAtlasByName(this.atlas);
            	if (this.spriteType == SpriteTypes.SINGLE) {
            		SSpriteInfo info = null;
            		// The atlas is searched unless this is a 2x device and the atlas is not in 2x
            		// mode. External data is tried next: the "_2x" file first on 2x devices, then
            		// the plain file. For example, the name "icon" on a 2x device with a non-2x
            		// atlas tries "icon_2x.blsp" and then "icon.blsp".
            		if (!gtHelpers.GetIs2xDevice() || (gtHelpers.GetIs2xDevice() && this.currentAtlas.Is2xMode)) {
            			info = this.currentAtlas.GetSpriteByName(spriteNames[0]);
            		}
            		if (info == null) {
            		    // Couldn't find sprite in atlases, so try to grab it from an external source.
            		    if (gtHelpers.GetIs2xDevice()) {
            		        info = SSpriteInfo.CreateFromExternalSpriteData(spriteNames[0] + "_2x.blsp");
            		    }
            		    if (info == null) {
            		        info = SSpriteInfo.CreateFromExternalSpriteData(spriteNames[0] + ".blsp");
            		    }
            		}
					// A missing sprite is only logged. A StoredSprite is still built from the null
					// info.
					if (info == null) {
						gtLogger.LogError("rendering", "Sprite " + spriteNames[0] + " couldn't be found!");
					}
            		StoredSprite storedSprite = this.currentAtlas.StoreNewSprite(new StoredSprite(info), null);

					this.storedSpriteRef = storedSprite;
					// Each Create adds one reference to the stored sprite and drops the one taken by
					// the previous Create; SceneObjectDestroyed removes one.
					this.storedSpriteRef.AddReference();
					// The first entry of the stored sprite's sprites array is registered with
					// gtSpriteRenderer for this component.
					gtSpriteRenderer.AddSpriteToRenderer(storedSprite.sprites[0], this);
            	} else if (this.spriteType == SpriteTypes.THREE_PATCH) {
            		ThreePatch patch = new ThreePatch();
            		// Each looked-up info goes into its patch slot; a missing one is logged.
            		for (int i = 0; i < 3; i++) {
            			SSpriteInfo info = null;
	            		if (!gtHelpers.GetIs2xDevice() || (gtHelpers.GetIs2xDevice() && this.currentAtlas.Is2xMode)) {
	            			info = this.currentAtlas.GetSpriteByName(spriteNames[i]);
	            		}
	            		if (info == null) {
	            		    // Couldn't find sprite in atlases, so try to grab it from an external source.
	            		    if (gtHelpers.GetIs2xDevice()) {
	            		        info = SSpriteInfo.CreateFromExternalSpriteData(spriteNames[i] + "_2x.blsp");
	            		    }
	            		    if (info == null) {
	            		        info = SSpriteInfo.CreateFromExternalSpriteData(spriteNames[i] + ".blsp");
	            		    }
	            		}
						if (info == null) {
							gtLogger.LogError("rendering", "Sprite " + spriteNames[i] + " couldn't be found!");
						}
						patch.sprites[i] = info;
				    }
				    StoredSprite storedSprite = this.currentAtlas.StoreNewSprite(new StoredSprite(patch), null);
				    this.storedSpriteRef = storedSprite;
				    this.storedSpriteRef.AddReference();
	            	// The count tells gtSpriteRenderer how many entries of storedSprite.sprites to
	            	// register: 3 here, 9 for NINE_PATCH.
	            	gtSpriteRenderer.AddSpriteToRenderer(3, storedSprite.sprites, this);
				} else if (this.spriteType == SpriteTypes.NINE_PATCH) {
            		NinePatch patch = new NinePatch();
            		for (int i = 0; i < 9; i++) {
            			SSpriteInfo info = null;
	            		if (!gtHelpers.GetIs2xDevice() || (gtHelpers.GetIs2xDevice() && this.currentAtlas.Is2xMode)) {
	            			info = this.currentAtlas.GetSpriteByName(spriteNames[i]);
	            		}
	            		if (info == null) {
	            		    // Couldn't find sprite in atlases, so try to grab it from an external source.
	            		    if (gtHelpers.GetIs2xDevice()) {
	            		        info = SSpriteInfo.CreateFromExternalSpriteData(spriteNames[i] + "_2x.blsp");
	            		    }
	            		    if (info == null) {
	            		        info = SSpriteInfo.CreateFromExternalSpriteData(spriteNames[i] + ".blsp");
	            		    }
	            		}
						if (info == null) {
							gtLogger.LogError("rendering", "Sprite " + spriteNames[i] + " couldn't be found!");
						}
						patch.sprites[i] = info;
				    }
				    StoredSprite storedSprite = this.currentAtlas.StoreNewSprite(new StoredSprite(patch), null);
				    this.storedSpriteRef = storedSprite;
				    this.storedSpriteRef.AddReference();
	            	gtSpriteRenderer.AddSpriteToRenderer(9, storedSprite.sprites, this);
				}
            	
            	if (previousSprite != null) {
            		previousSprite.RemoveReference();
            	}
            	this.spriteReferenceHeld = true;
            	// The atlas material goes to whichever renderer SetMaterial finds. On the UI path
            	// only its texture is used.
            	this.SetMaterial(this.currentAtlas.AtlasMaterial);
			}
			// Requests the RealDimensions refresh in the next UpdateScene.
			this.updateUVsFlag = true;

			// The mesh must exist before the UpdateSprite call and before Flip, because
			// RenderSprite reads and writes the mesh arrays.
			this.Initialize(this.spriteType);
			// This pass sends Vector2.one as the dimensions, not the stored ones.
			gtSpriteRenderer.UpdateSprite(this, this.transform.position, Vector2.one, this.color, this.anchor);
            if (rect) {
                rect.sizeDelta = Dimensions;
            }
            // With no arguments, Flip reapplies the current scene flip flags and renders the
            // vertices.
            this.Flip();
			return true;
		}
		
		/// <summary>
		/// Replaces any previous mesh, then allocates zeroed vertex, colour and UV arrays for 1, 3
		/// or 9 quads. In edit mode it uses sharedMesh; in play mode it uses mesh, which gives this
		/// object its own mesh instance.
		/// </summary>
		public void Initialize(SpriteTypes spriteType)
		{
			this.spriteType = spriteType;
			this.spriteMeshFilter = this.GetComponent<MeshFilter>();
            if (this.builtMesh) {
                if (Application.isPlaying) {
                    Destroy(this.builtMesh);
                }
                else {
                    DestroyImmediate(this.builtMesh);
                }
            }
            Mesh mesh = null;
            if (!Application.isPlaying) {
                this.spriteMeshFilter.sharedMesh = new Mesh();
                mesh = this.spriteMeshFilter.sharedMesh;
            }
            else {
                this.spriteMeshFilter.mesh = new Mesh();
                mesh = this.spriteMeshFilter.mesh;
            }
            this.builtMesh = mesh;

            List<int> triangles = new List<int>();

            // The mesh is marked dynamic only when a game manager exists and the renderer is not
            // D3D11.
            if (gtGameManager.instance && gtGameManager.instance.CurrentRenderer != gtGameManager.GfxDeviceRenderer.kGfxRendererD3D11)
                mesh.MarkDynamic();
			// Each quad owns four consecutive vertices and two triangles, 0-2-1 and 2-3-1, offset
			// by 4 times the quad index. For example, the third quad of a three-patch gets 8, 10,
			// 9, 10, 11, 9. Any unmatched type falls to the four-vertex case.
			switch (spriteType) {
				case SpriteTypes.SINGLE:
				default:
					mesh.vertices = new Vector3[4];
					mesh.colors = new Color[4];
					mesh.uv = new Vector2[4];
					mesh.triangles = new int[] { 0, 2, 1, 2, 3, 1 };
					break;
				case SpriteTypes.THREE_PATCH:
					mesh.vertices = new Vector3[12];
					mesh.colors = new Color[12];
					mesh.uv = new Vector2[12];
					for (int i = 0; i < 3; i++) {
						triangles.Add(0 + i * 4);
						triangles.Add(2 + i * 4);
						triangles.Add(1 + i * 4);

						triangles.Add(2 + i * 4);
						triangles.Add(3 + i * 4);
						triangles.Add(1 + i * 4);
					}
					mesh.triangles = triangles.ToArray();
					break;
				case SpriteTypes.NINE_PATCH:
					mesh.vertices = new Vector3[36];
					mesh.colors = new Color[36];
					mesh.uv = new Vector2[36];
					for (int i = 0; i < 9; i++) {
						triangles.Add(0 + i * 4);
						triangles.Add(2 + i * 4);
						triangles.Add(1 + i * 4);
						
						triangles.Add(2 + i * 4);
						triangles.Add(3 + i * 4);
						triangles.Add(1 + i * 4);
					}
					mesh.triangles = triangles.ToArray();
					break;
			}
            mesh.Optimize();
			mesh.RecalculateBounds();
			mesh.RecalculateNormals();

            if (this.UICanvas && this.uiRenderer) {
                // Need to flip the verts order from the mesh because the UI doesn't render them apparently.
                UIVertex[] uiVerts = new UIVertex[mesh.vertices.Length];
                // Each group of four UI vertices takes mesh vertices i+2, i, i+1 and i+3, in that
                // order. RenderSprite reuses this array with the same mapping, so its length must
                // stay equal to the mesh vertex count.
                for (int i = 0; i < uiVerts.Length; i += 4) {
                    uiVerts[i] = UIVertex.simpleVert;
                    uiVerts[i].position = mesh.vertices[i + 2];
                    uiVerts[i].uv0 = mesh.uv[i + 2];
                    uiVerts[i].color = mesh.colors[i + 2];

                    uiVerts[i + 1] = UIVertex.simpleVert;
                    uiVerts[i + 1].position = mesh.vertices[i];
                    uiVerts[i + 1].uv0 = mesh.uv[i];
                    uiVerts[i + 1].color = mesh.colors[i];

                    uiVerts[i + 2] = UIVertex.simpleVert;
                    uiVerts[i + 2].position = mesh.vertices[i + 1];
                    uiVerts[i + 2].uv0 = mesh.uv[i + 1];
                    uiVerts[i + 2].color = mesh.colors[i + 1];

                    uiVerts[i + 3] = UIVertex.simpleVert;
                    uiVerts[i + 3].position = mesh.vertices[i + 3];
                    uiVerts[i + 3].uv0 = mesh.uv[i + 3];
                    uiVerts[i + 3].color = mesh.colors[i + 3];
                }
                this.uiRenderer.Vertices = uiVerts;
                this.uiRenderer.SetVerticesDirty();
            }
		}

        /// <summary>
        /// Sets the material for the sprite to use.
        /// </summary>
        /// <param name="newMaterial">The new material to use.</param>
        public void SetMaterial(Material newMaterial) {
            // Set material to appropriate renderer.
            if (this.meshRenderer) {
                // When both renderers are present, the MeshRenderer takes precedence.
                this.meshRenderer.sharedMaterial = newMaterial;
            }
            else if (this.uiRenderer) {
                this.uiRenderer.Texture = newMaterial.mainTexture;
                // In edit mode the material passed in is destroyed once its texture has been
                // taken, so the caller must not use it afterwards.
                if (!Application.isPlaying) {
                    DestroyImmediate(newMaterial);
                }
                this.uiRenderer.SetMaterialDirty();
            }
        }

        public void FlipX() {
            this.Flip(true);
        }

        public void FlipY() {
            this.Flip(false, true);
        }
        
		/// <summary>
		/// A forced axis toggles its scene flag. The pair of flags then selects one of four
		/// matrices: both flags, X only, Y only or neither. Recording the flags in prevFlipX and
		/// prevFlipY stops UpdateScene from flipping again, and RenderSprite pushes the new
		/// vertices. Each FlipX or FlipY call toggles its axis.
		/// </summary>
		public void Flip(bool forceFlipX = false, bool forceFlipY = false) {
            if (forceFlipX) {
                SceneFlipX = !SceneFlipX;
            }
            if (forceFlipY) {
                SceneFlipY = !SceneFlipY;
            }

            if (SceneFlipX) {
                if (SceneFlipY) {
                    flipTransform = Matrix2x3.inverse;
                }
                else {
                    flipTransform = Matrix2x3.inverseX;
                }
            }
            else if (SceneFlipY) {
                flipTransform = Matrix2x3.inverseY;
            }
            else {
                flipTransform = Matrix2x3.identity;
            }
            
            this.prevFlipX = SceneFlipX;
            this.prevFlipY = SceneFlipY;

            RenderSprite();
		}

        public void ShowSprite() {
            if (!gameObject.activeSelf) {
                gameObject.SetActive(true);
            }
        }

		public void HideSprite() {
            if (gameObject.activeSelf) {
                gameObject.SetActive(false);
            }
		}

		public void UpdateDimension(Vector2 newDimension)
		{
		    this.spriteDimensions = newDimension;
            // Unlike the colour and position updates, this sends the new dimension to
            // gtSpriteRenderer and stores it as Dimensions.
            gtSpriteRenderer.UpdateSprite(this, transform.position, newDimension, this.color, this.anchor);
		}

		public void UpdateColour(Color newColour)
		{
            // Colour and position updates pass RealDimensions, while UpdateDimension passes the
            // new value. The colour given here is stored in the color field.
            this.color = newColour;
            gtSpriteRenderer.UpdateSprite(this, transform.position, this.RealDimensions, newColour, this.anchor);
		}

        public void UpdatePosition(Vector2 newPosition) {
            gtSpriteRenderer.UpdateSprite(this, newPosition, this.RealDimensions, this.color, this.anchor);
        }

		/// <summary>
		/// Gives back the one reference this component holds on its stored sprite. In edit mode it
		/// also destroys the mesh, the renderer's material and texture, and the UI texture.
		/// </summary>
		public override void SceneObjectDestroyed() {
			base.SceneObjectDestroyed();
            if (this.storedSpriteRef != null) {
			    this.storedSpriteRef.RemoveReference();
            }
            if (!Application.isPlaying) {
                if (spriteMeshFilter && spriteMeshFilter.sharedMesh) {
                    DestroyImmediate(spriteMeshFilter.sharedMesh);
                }
                if (meshRenderer && meshRenderer.sharedMaterial) {
                    if (meshRenderer.sharedMaterial.mainTexture) {
                        DestroyImmediate(meshRenderer.sharedMaterial.mainTexture);
                    }
                    DestroyImmediate(meshRenderer.sharedMaterial);
                }
                if (uiRenderer && uiRenderer.Texture) {
                    DestroyImmediate(uiRenderer.Texture);
                }
            }
        }

        /// <summary>
        /// The base overload takes no useLocalTransform argument, so this override records it
        /// separately.
        /// </summary>
        public void AttachToMarker(Marker marker, bool useMarkerSortLayer = false, int sortOrderOffset = 0, bool useMarkerObjectLayer = false, bool useLocalTransform = false) {
            base.AttachToMarker(marker, useMarkerSortLayer, sortOrderOffset, useMarkerObjectLayer);
            this.updateLocalPosition = useLocalTransform;
        }

        public void AttachToParent(Transform parent, bool useParentSortLayer = false, int sortOrderOffset = 0, bool useParentObjectLayer = false, bool useLocalTransform = false) {
            base.AttachToParent(parent, useParentSortLayer, sortOrderOffset, useParentObjectLayer);
            this.updateLocalPosition = useLocalTransform;
        }

        public override void DetachFromMarker() {
            base.DetachFromMarker();
            this.updateLocalPosition = false;
        }

		/// <summary>
		/// Sets the sprites to render in the scene according to the dimensions, coloursAndIndicies.
		/// </summary>
		public void RenderSprite()
		{
            // Copies the current vertex, colour and UV arrays, overwrites them sprite by sprite
            // through a running index, and writes them back to the mesh or the UI vertices. A
            // hidden sprite's positions are zeroed, which collapses its quads but keeps its slots,
            // so later sprites stay aligned; its colours and UVs keep their old values. A marker
            // entry advances no slots. Each position is sprite.verts[j] passed through
            // flipTransform. Each colour is the component colour times the sprite colour, so alpha
            // 0.5 times 0.8 gives 0.4.
            Vector3[] verts;
            Color[] colors;
            Vector2[] uvs;
            if (Application.isPlaying) {
                verts = this.spriteMeshFilter.mesh.vertices;
                colors = this.spriteMeshFilter.mesh.colors;
                uvs = this.spriteMeshFilter.mesh.uv;
            }
            else {
                verts = this.spriteMeshFilter.sharedMesh.vertices;
                colors = this.spriteMeshFilter.sharedMesh.colors;
                uvs = this.spriteMeshFilter.sharedMesh.uv;
            }
            
            int lastIndex = 0;
            for (int i = 0; i < this.sprites.Length; i++)
            {
                LocalSprite sprite = this.sprites[i];
                
                if (!sprite.sprite.isMarker)
                {
                    if (sprite.isVisible)
                    {
                        // Iterate through all the sprite's quad vertices and set them appropriately.
                        for (int j = 0; j < sprite.sprite.verts.Length; j++)
                        {
                            Matrix2x3 transform = flipTransform;

                            Vector2 position = transform * sprite.verts[j];
                            verts[lastIndex] = new Vector3(position.x, position.y, 0);

                            colors[lastIndex] = this.color * sprite.spriteColor;
                            uvs[lastIndex] = sprite.sprite.uvs[j];
                            lastIndex++;
                        }
                    }
                    else
                    {
                        // Don't render the sprite at all.
                        for (int j = 0; j < sprite.sprite.verts.Length; j++)
                        {
                            verts[lastIndex] = Vector3.zero;
                            lastIndex++;
                        }
                    }
                }
                else if (sprite.sprite.isMarker)
                {
                    // Markers are not expected among the rendered sprites.
                    gtLogger.Log("rendering", "Sprites shouldn't be markers here...");
                }
            }

            // The UI path writes into the array that Initialize allocated, using the same quad
            // reordering.
            if (this.UICanvas && this.uiRenderer) {
                // Need to flip the verts order from the mesh because the UI doesn't render them apparently.
                UIVertex[] uiVerts = this.uiRenderer.Vertices;
                for (int i = 0; i < uiVerts.Length; i += 4) {
                    uiVerts[i].position = verts[i + 2];
                    uiVerts[i].uv0 = uvs[i + 2];
                    uiVerts[i].color = colors[i + 2];

                    uiVerts[i + 1].position = verts[i];
                    uiVerts[i + 1].uv0 = uvs[i];
                    uiVerts[i + 1].color = colors[i];

                    uiVerts[i + 2].position = verts[i + 1];
                    uiVerts[i + 2].uv0 = uvs[i + 1];
                    uiVerts[i + 2].color = colors[i + 1];

                    uiVerts[i + 3].position = verts[i + 3];
                    uiVerts[i + 3].uv0 = uvs[i + 3];
                    uiVerts[i + 3].color = colors[i + 3];
                }
                this.uiRenderer.Vertices = uiVerts;
                this.uiRenderer.SetVerticesDirty();
            } else {
                // Bounds are recalculated because the vertex positions have changed.
                if (Application.isPlaying) {
                    this.spriteMeshFilter.mesh.vertices = verts;
                    this.spriteMeshFilter.mesh.colors = colors;
                    this.spriteMeshFilter.mesh.uv = uvs;
                    this.spriteMeshFilter.mesh.RecalculateBounds();
                }
                else {
                    this.spriteMeshFilter.sharedMesh.vertices = verts;
                    this.spriteMeshFilter.sharedMesh.colors = colors;
                    this.spriteMeshFilter.sharedMesh.uv = uvs;
                    this.spriteMeshFilter.sharedMesh.RecalculateBounds();
                }
            }
		}

        public virtual void OnUpdateSprite() { }
        
        /// <summary>
        /// Draws debug geometry if debugging is set to true.
        /// </summary>
        protected override void DrawDebug() {
            // Nothing is drawn for an invisible object or for an all-zero touch rect. Otherwise
            // the gizmo colour marks the sprite type.
            if (!IsVisible) return;

            Rect touchArea = this.TouchArea;
            if (touchArea.xMin == 0 && touchArea.yMin == 0 && touchArea.xMax == 0 && touchArea.yMax == 0) return; 
            if (spriteType == SpriteTypes.NINE_PATCH) {
                Gizmos.color = kNinePatchColour;
            }
            else if (spriteType == SpriteTypes.THREE_PATCH) {
                Gizmos.color = kThreePatchColour;
            }
            else {
                Gizmos.color = kSpriteColour;
            }
            gtHelpers.DrawDebugRectangle(touchArea);
        }

		/// <summary>
		/// The rendering method.
		/// This method is called whenever the sprite needs to update.
		/// </summary>
		protected override void UpdateScene()
		{
            // In edit mode, an object that has not been built calls Create without
            // createFromStart, so empty names are not rejected. Otherwise SetUIMode(true) may call
            // Create again when the canvas changes.
            if (!Application.isPlaying && !this.initialized) {
                this.Create(this.spriteNameList);
            }
            else {
                this.SetUIMode(true);
                if (SceneFlipX != prevFlipX || SceneFlipY != prevFlipY) {
                    Flip();
                }
            }

            // Only update dimensions when it is requested.
			if (this.currentAtlas != null && this.updateUVsFlag) {
				// Refreshes with RealDimensions once per request, and only after an atlas has been
				// resolved.
				gtSpriteRenderer.UpdateSprite(this, this.transform.position, this.spriteRealDimensions, this.color, this.anchor);
		        this.updateUVsFlag = false;
			}
		}

        /// <summary>
        /// Returns true only if every name has a 2x source: the atlas when it is in 2x mode during
        /// play, or external "_2x" data. An empty list returns true. spriteNameList must not be
        /// null.
        /// </summary>
        bool Has2xVersion() {
            for (int i = 0; i < spriteNameList.Length; i++) {
                SSpriteInfo info = null;
                if (Application.isPlaying) {
                    if (this.currentAtlas == null) {
                        this.currentAtlas = AtlasManager.GetAtlasByName(this.atlas);
                    }
            		if (this.currentAtlas != null && this.currentAtlas.Is2xMode) {
            			info = this.currentAtlas.GetSpriteByName(spriteNameList[i]);
            		}
            	}
	            if (info == null) {
	                info = SSpriteInfo.CreateFromExternalSpriteData(spriteNameList[i] + "_2x.blsp");
	            }
	            if (info == null) {
	                return false;
	            }
	        }
	        return true;
        }

        /// <summary>
        /// Finds the nearest Canvas, checking this object first and then each ancestor in turn. It
        /// leaves null when none is found.
        /// </summary>
        void CheckIsUISprite() {
            if (gameObject.GetComponent<Canvas>()) {
                this.uiCanvas = gameObject.GetComponent<Canvas>();
                return;
            }

            Transform current = transform.parent;
            while (current) {
                if (current.gameObject.GetComponent<Canvas>()) {
                    this.uiCanvas = current.gameObject.GetComponent<Canvas>();
                    return;
                }
                current = current.parent;
            }
            this.uiCanvas = null;
        }

        /// <summary>
        /// Acts only when the canvas differs from the one last seen. Moving from no canvas to a
        /// canvas replaces the MeshRenderer with a UIRenderer and may halve the scale for 2x
        /// sprites. Leaving a canvas does the reverse. Moving between two canvases only records the
        /// new canvas and, with allowInit, rebuilds.
        /// </summary>
        void SetUIMode(bool allowInit = false) {
            this.CheckIsUISprite();
            // Move the renderer component over.
            if (UICanvas != prevUICanvas) {
                if (UICanvas) {
                    if (prevUICanvas == null) {
                        if (!gameObject.GetComponent<UIRenderer>()) {
                            uiRenderer = gameObject.AddComponent<UIRenderer>();
                        }
                        if (gameObject.GetComponent<MeshRenderer>()) {
                            MeshRenderer canvasRenderer = gameObject.GetComponent<MeshRenderer>();
                            // The material and its texture are destroyed only in edit mode. In
                            // play mode only the MeshRenderer component is removed.
                            if (!Application.isPlaying && canvasRenderer.sharedMaterial) {
                                if (canvasRenderer.sharedMaterial.mainTexture) {
                                    if (Application.isPlaying) {
                                        Destroy(canvasRenderer.sharedMaterial.mainTexture);
                                    }
                                    else {
                                        DestroyImmediate(canvasRenderer.sharedMaterial.mainTexture);
                                    }
                                }
                                if (Application.isPlaying) {
                                    Destroy(canvasRenderer.sharedMaterial);
                                }
                                else {
                                    DestroyImmediate(canvasRenderer.sharedMaterial);
                                }
                            }
                            if (Application.isPlaying) {
                                Destroy(canvasRenderer);
                            }
                            else {
                                DestroyImmediate(canvasRenderer);
                            }
                        }

                        // Rescale sprite so it maintains its original size under UI.
                        if (!this.scaledFor2x && gtHelpers.GetIs2xDevice() && this.Has2xVersion()) {
                            this.originalScale = transform.localScale;
                            transform.localScale /= 2;
                            this.scaledFor2x = true;
                        }
                        else if (this.scaledFor2x) {
                            if (!gtHelpers.GetIs2xDevice() || !this.Has2xVersion()) {
                                transform.localScale = this.originalScale;
                                this.scaledFor2x = false;
                            }
                        }
                    }
                }
                else {
                    // Leaving a canvas resets the scale to one, not to originalScale.
                    this.scaledFor2x = false;
                    transform.localScale = Vector3.one;

                    if (gameObject.GetComponent<UIRenderer>()) {
                        UIRenderer uiRenderer = gameObject.GetComponent<UIRenderer>();
                        if (!Application.isPlaying) {
                            DestroyImmediate(uiRenderer.Texture);
                        }
                        DestroyImmediate(uiRenderer);
                    }
                    if (gameObject.GetComponent<CanvasRenderer>()) {
                        DestroyImmediate(gameObject.GetComponent<CanvasRenderer>());
                    }

                    if (!gameObject.GetComponent<MeshRenderer>()) {
                        meshRenderer = gameObject.AddComponent<MeshRenderer>();
                    }
                }
                // Recorded before Create runs, so the SetUIMode call inside Create sees no change
                // and does not recurse.
                this.prevUICanvas = UICanvas;
                if (allowInit) {
                    this.Create(this.spriteNameList);
                }
            }
        }

		/// <summary>
		/// The three types use 4, 12 and 36 mesh vertices.
		/// </summary>
		public enum SpriteTypes
		{
			SINGLE,
			THREE_PATCH,
			NINE_PATCH
		}
	}
}
