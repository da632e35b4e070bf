/*
 * Draws a scene loaded from a bl2d TextAsset as quads built from each sprite's vertices, either
 * through a MeshRenderer or, when the object or an ancestor has a Canvas, through a UIRenderer fed
 * the same quads as UIVertex arrays. InitFlashScene, called from Awake, loads FlashSceneData,
 * picks mesh or UI mode, loads atlas data, restores the saved mesh asset and collects Marker
 * children; in edit mode GenerateMeshesFromFlashImport builds and saves that mesh instead. Each
 * UpdateScene call maps currentFrameFloat to one pooled frame per sprite and rewrites vertices,
 * colours and UVs. Sprites lying between marker depths can be moved into child SubMesh objects
 * with their own sorting order. Flip state, gameObjectOffset and cached marker positions are
 * shared by all the per-frame vertex paths, so those paths must apply the same chain: default
 * transform, parallax in play mode, flip, then offset.
 */
namespace pellaNo.Rendering {
	using pellaNo.Objects;
	using pellaNo.Manager;
	using UnityEngine;
	using UnityEngine.EventSystems;
	using System.Collections.Generic;
	using Utilities;

	/// <summary>
	/// Because of ExecuteInEditMode, Awake and the update path also run in the editor, which is why
	/// most methods branch on Application.isPlaying and use sharedMesh in edit mode but the
	/// per-instance mesh in play mode.
	/// </summary>
	[ExecuteInEditMode]
	public class FlashScene : gtSceneObject {
		/// <summary>
		/// Nine anchor points that SetAlignment uses to place a HUD scene against the edges or
		/// centre of the Hud camera's view.
		/// </summary>
		public enum HudAlignments { UPPER_LEFT, MIDDLE_LEFT, LOWER_LEFT, UPPER_CENTER, MIDDLE_CENTER, LOWER_CENTER, UPPER_RIGHT, MIDDLE_RIGHT, LOWER_RIGHT }

		public string name;
		public TextAsset bl2dFile;
		[System.NonSerialized] public string loadDataFilePath;

		/// <summary>
		/// Parsed bl2d data; null until InitFlashScene or GenerateMeshesFromFlashImport builds it,
		/// and most methods below dereference it without a check.
		/// </summary>
		FlashSceneData sceneData;
 		MeshFilter m_meshFilter;
		public bool flipY;
		/// <summary>
		/// Flip state last applied by Flip; UpdateScene compares flipX against this to spot changes
		/// made through the inspector or SceneFlipX, and Flip negates offsets only when the two
		/// differ.
		/// </summary>
		bool prevFlipY = false;
		public bool flipX;
		/// <summary>
		/// Same role as prevFlipX, for the Y axis.
		/// </summary>
		bool prevFlipX = false;
		/// <summary>
		/// First matrix in every vertex transform chain, applied before each frame's own transform.
		/// </summary>
		Matrix2x3 defaultTransform = Matrix2x3.inverseY;
		/// <summary>
		/// Set by Flip from flipX and flipY; when it equals identity every path skips the extra
		/// multiply.
		/// </summary>
		Matrix2x3 flipTransform = Matrix2x3.identity;
		/// <summary>
		/// Half the scene's width and height, set by CalculateGameObjectOffset; x is subtracted
		/// from and y added to each transformed vertex, and Flip negates a component when that axis
		/// flips.
		/// </summary>
		Vector3 gameObjectOffset;
		/// <summary>
		/// Set by DisableRenderUntilNextFrame; while true, ForceUpdateVerts and ForceUpdateUVs
		/// return without work, and UpdateScene clears it and re-enables the renderer after the
		/// next draw.
		/// </summary>
		bool delayRender = false;
		/// <summary>
		/// While true in edit mode, InitFlashScene runs full mesh generation and UpdateScene keeps
		/// reinitialising; GenerateMeshesFromFlashImport clears it.
		/// </summary>
		[System.NonSerialized][HideInInspector] public bool generateMeshesFlag = true;
		/// <summary>
		/// Selected entry per customization slot, kept parallel to sceneData.slots: index i belongs
		/// to slot i; GenerateMeshesFromFlashImport resizes it to the slot count.
		/// </summary>
		public int[] selectedCustomizations;
		/// <summary>
		/// Colour per slot, parallel to selectedCustomizations; filled with white whenever it is
		/// resized.
		/// </summary>
		public Color[] selectedCustomizationColours;
		/// <summary>
		/// Per-slot flag copied into each slot's isMandatory by InitCustomizations.
		/// </summary>
		public bool[] selectedCustomizationIsRequired;

		/// <summary>
		/// Nearest Canvas on this object or an ancestor, found by CheckIsUIFlashScene; non-null
		/// means UI mode.
		/// </summary>
		Canvas uiCanvas;
		/// <summary>
		/// Canvas seen by the previous SetUIMode call, so that method only swaps renderers when the
		/// canvas changes.
		/// </summary>
		Canvas prevUICanvas = null;
		UIRenderer uiRenderer;

		[SerializeField]
		bool scaledFor2x = false;
		
		/// <summary>
		/// Runtime state for each sprite (visibility, colour, button rectangle, text position),
		/// parallel to sceneData.spriteList and _spriteNames and indexed by a frame's spriteId.
		/// </summary>
		LocalSprite[] localSprites;
		/// <summary>
		/// Atlas entries this scene holds a reference on, one slot per default sprite;
		/// SceneObjectDestroyed releases each one.
		/// </summary>
		StoredSprite[] storedSpriteRefs;
		public TextAsset blb2File;
		/// <summary>
		/// Batch data loaded from blb2File in play mode and pushed into the atlas.
		/// </summary>
		Batch2DLoader batchedTextureData;

		public Mesh meshAsset;

		[SerializeField]
		private bool m_isHudElement = false;
		public bool generateSubMeshes;
		public Color tintColor = Color.white;
		/// <summary>
		/// Built by GenerateSubMeshes; a frame's submeshIndex indexes this list, and -1 means the
		/// sprite is drawn in the main mesh.
		/// </summary>
		List<SubMesh> subMeshes = new List<SubMesh>();

		/// <summary>
		/// Marker this scene attaches to; InitFlashScene and GenerateMeshesFromFlashImport reattach
		/// to it, and AttachToMarker records it.
		/// </summary>
		public Marker parentMarker;
		public Marker placementOffsetMarker; // Like above, but if you only use this, it won't make its parent the parentMarker.  Your new parent must be a child of the parentMarker
		public bool useMarkerLayer;

		/// <summary>
		/// Stored so reattachment on init uses the same sort offset as the last AttachToMarker
		/// call.
		/// </summary>
		public int sortOrderOffset;
		public bool useMarkerObjectLayer;

		/// <summary>
		/// Offset added to the anchor computed by SetAlignment; z is added to 1.
		/// </summary>
		public Vector3 hudOffsetPosition = Vector2.zero;
		public HudAlignments hudAlignment = HudAlignments.MIDDLE_CENTER;

		Animator animator;
		/// <summary>
		/// Overwritten from currentFrameFloat by UpdateCurrentFrames, so currentFrameFloat is the
		/// value that drives drawing.
		/// </summary>
		int m_currentFrame;
		public float currentFrameFloat;
		[SerializeField]
		public Marker[] markers = null;

		[SerializeField]
		Vector3 originalScale = Vector3.one;

		/// <summary>
		/// Animator state hash whose speed was last set; UpdateAnimatorSpeed recalculates only when
		/// the current state's hash differs.
		/// </summary>
		int currentAnimationNameHash;

		/// <summary>
		/// Atlas name used for material and sprite storage; in play mode InitFlashScene replaces it
		/// with the first atlas in gtGameManager when empty or not found.
		/// </summary>
		public string textureAtlas = string.Empty;
		/// <summary>
		/// Sprite names captured at mesh generation and serialized, so runtime lookups by name hash
		/// work without the generation step; indices match localSprites and sceneData.spriteList.
		/// </summary>
		public string[] _spriteNames;

		/// <summary>
		/// In edit mode UpdateScene draws only while this is true and then clears it; in play mode
		/// it draws on every call regardless.
		/// </summary>
		public bool isDirty = false;
		public bool isTemplate = false; //If this is a child of the editor template. Only used for special cases. Do not mark as true in editor.

		/// <summary>
		/// Guards the body of InitFlashScene; SetUIMode and UpdateScene clear it to force a full
		/// reinitialise.
		/// </summary>
		bool initialized = false;

		/// <summary>
		/// Setting this only changes the field; Flip runs on the next UpdateScene because flipY
		/// then differs from prevFlipY.
		/// </summary>
		public override bool SceneFlipY {
			get {
				return flipY;
			}
			set {
				flipY = value;
			}
		}

		/// <summary>
		/// Same deferred behaviour as SceneFlipY, for the X axis.
		/// </summary>
		public override bool SceneFlipX {
			get {
				return flipX;
			}
			set {
				flipX = value;
			}
		}
		
		public Canvas UICanvas {
			get { return uiCanvas; }
		}
		
		public UIRenderer UIRenderer {
			get { return uiRenderer; }
		}

		/// <summary>
		/// Setting the same value returns at once, so repeated sets do not re-align or re-layer the
		/// object.
		/// </summary>
		public override bool IsHudElement {
			get { return m_isHudElement; }
			set {
				// Skipping unchanged values avoids reparenting and walking the whole hierarchy
				// again.
				if(m_isHudElement == value) {
					return;
				}
				m_isHudElement = value;
				if(m_isHudElement) {
					// Parented under the Hud camera first, because SetAlignment computes local
					// positions from that camera's size.
					gameObject.transform.parent = gtCameraManager.Hud.gameObject.transform;

					SetAlignment(hudAlignment);

					//NOTE: I know that when we set the camera's cull mask we set the object and all children, but because some graphic/shadow
					//objects might be added, reparented or spawned afterwards, we need to call this again for children we may have missed.

					WELBEREXUtilities.SetLayerRecursively(gameObject, 5);
				} else {
					// Using layer 0 for now as a bad value, it's the far end of the spectrum
					WELBEREXUtilities.SetLayerRecursively(gameObject, 0);
					// Leaving HUD mode moves the object to the scene root after resetting its
					// layer to 0.
					gameObject.transform.parent = null;
				}
			}
		}

		/// <summary>
		/// The setter only changes m_currentFrame; UpdateCurrentFrames overwrites it from
		/// currentFrameFloat, so drawing uses currentFrameFloat.
		/// </summary>
		public int CurrentFrame {
			get {
				return m_currentFrame;
			}
			set {
				m_currentFrame = value;
			}
		}

		/// <summary>
		/// Runs setup before the first update so sceneData, renderers and markers exist when
		/// UpdateScene starts.
		/// </summary>
		void Awake() {
			InitFlashScene();
		}

		/// <summary>
		/// Generates missing information, which can be done manually in the editor
		/// (this is to guarantee we have the information we need in build)
		/// </summary>
		public void InitFlashScene() {
			// Without a bl2d asset nothing can be built; the error is logged only in play mode, so
			// an unassigned prefab in the editor stays quiet.
			if(! bl2dFile) {
                if(Application.isPlaying) {
                    gtLogger.LogError("rendering", "FlashScene " + name + " has no bl2d attached!");
                }
                return;
			}

			// The body runs once until something clears initialized; UpdateScene and
			// SetUIMode(true) do so to force a rebuild.
			if (!initialized) {
				initialized = true;
				//Added this check to prevent Flash Exporter from generating names with ".bl2d" in name
				if(!string.IsNullOrEmpty(name)) {
					// Strips the extension from a stored name; an empty name falls back to
					// meshAsset's name, which requires meshAsset to be assigned.
					name = name.Replace(".bl2d", string.Empty);
				} else {
					name = meshAsset.name;
				}

				// Edit-mode generation builds data, markers and the mesh in one pass, so none of
				// the else branch's loading is needed there.
				if (!Application.isPlaying && generateMeshesFlag) {
					GenerateMeshesFromFlashImport();
				} else {
	                sceneData = new FlashSceneData(bl2dFile);
	                
	                // SetUIMode runs before the component lookups because it may add a UIRenderer
	                // or destroy the MeshRenderer.
	                SetUIMode();
	                
					m_meshFilter = gameObject.GetComponent<MeshFilter>();
					meshRenderer = gameObject.GetComponent<MeshRenderer>();
	                uiRenderer = gameObject.GetComponent<UIRenderer>();

                	if(Application.isPlaying) {
		                // Falls back to the first configured atlas, which assumes gtGameManager
		                // lists at least one.
		                if(string.IsNullOrEmpty(textureAtlas) || AtlasManager.GetAtlasByName(textureAtlas) == null) {
		                    textureAtlas = gtGameManager.instance.textureAtlases[0].atlasName;
		                }
		                
		                if(blb2File && sceneData != null) {
		                    // Loads the blb2 batch against the chosen atlas and, if that succeeds,
		                    // adds its textures into the atlas.
		                    batchedTextureData = Batch2DLoader.BlResourceMgr_LoadBatch2DLoaderInt(blb2File, AtlasManager.GetAtlasByName(textureAtlas));

		                    if(batchedTextureData != null && Application.isPlaying) {
		                        gtLogger.Log("rendering", "Loaded bl2b for " + name);
		                        AtlasManager.LoadBLB2IntoAtlas(batchedTextureData);
		                    }

		                }

		            }
	            
	                // One reference slot per default sprite, allocated before sceneData.Init
	                // receives this scene.
	                storedSpriteRefs = new StoredSprite[sceneData.defaultSprites.Length];
	                
	                sceneData.Init(this);
	                // Computed after the data is initialised because it reads the scene's width
	                // and height.
	                CalculateGameObjectOffset();
	            }
	            
				if (generateSubMeshes) {
					GenerateSubMeshes();
				}
				
	            // In play mode the saved mesh asset becomes the filter's mesh, and its vertices,
	            // UVs and colours seed the UI vertex buffer when in UI mode.
	            if (Application.isPlaying && m_meshFilter && meshAsset != null) {
	                m_meshFilter.mesh = meshAsset;

                    Vector3[] materialVerts = m_meshFilter.mesh.vertices;
                    Vector2[] materialMeshUVs = m_meshFilter.mesh.uv;
                    Color[] materialMeshColors = m_meshFilter.mesh.colors;

	                if(UICanvas && uiRenderer) {
	                    UIVertex[] vertices = new UIVertex[materialVerts.Length];
	                    
						// Each quad is stored as corners 0..3 with triangles (0,2,1) and (2,3,1);
						// the UI renderer takes them in order 2,0,1,3. For i = 4, UI vertices 4,
						// 5, 6, 7 receive mesh vertices 6, 4, 5, 7. The vertex count must be a
						// multiple of four.
						for (int i = 0; i < vertices.Length; i += 4) {
							vertices[i].position = materialVerts[i + 2];
							vertices[i].uv0 = materialMeshUVs[i + 2];
	                        vertices[i].color = materialMeshColors[i + 2];

							vertices[i+1].position = materialVerts[i];
							vertices[i+1].uv0 = materialMeshUVs[i];
	                        vertices[i+1].color = materialMeshColors[i];

							vertices[i+2].position = materialVerts[i + 1];
							vertices[i+2].uv0 = materialMeshUVs[i + 1];
	                        vertices[i+2].color = materialMeshColors[i + 1];

							vertices[i+3].position = materialVerts[i + 3];
							vertices[i+3].uv0 = materialMeshUVs[i + 3];
	                        vertices[i+3].color = materialMeshColors[i + 3];
		                }
	                    uiRenderer.Vertices = vertices;
	                    uiRenderer.SetVerticesDirty();
	                }
	            }
	            
	            // The RectTransform is sized to the scene so layout and UI hit areas match the
	            // drawn width and height.
	            RectTransform rt = gameObject.GetComponent<RectTransform>();
	            if(!rt) {
	                rt = gameObject.AddComponent<RectTransform>();
	            }
	            if(rt) {
	                rt.sizeDelta = new Vector2(GetSceneData().width, GetSceneData().height);
	            }

				// Frame transforms must be resolved before the material, local sprites and vertex
				// passes below, which all read the current transforms.
				UpdateCurrentFrames();

				// With no customization slots the material and local sprites are applied directly;
				// otherwise InitCustomizations applies each slot's choice and then does both.
				if(sceneData.numCustomizations == 0) {
	                UpdateMaterial();
	                UpdateLocalSprites();
	            } else {
	                InitCustomizations();
	            }
	            
	            SetSortingLayer(SortingLayerName);
	            SetSortingOrder(LayerSortingOrder);
	            
				// Only direct children are scanned, and the order of the children fixes each
				// marker's index in markers.
				List<Marker> tempMarkers = new List<Marker>();

				for(int i=0; i<gameObject.transform.childCount; i++) {
					if(gameObject.transform.GetChild(i).gameObject.GetComponent<Marker>() != null) {
						tempMarkers.Add(gameObject.transform.GetChild(i).gameObject.GetComponent<Marker>());
					}
				}
				markers = tempMarkers.ToArray();

				animator = gameObject.GetComponent<Animator>();

				// Writes positions and UVs for the resolved frames straight away, unless a delayed
				// render is pending.
				ForceUpdateVerts();
				ForceUpdateUVs();
				
				// Both previous flags are reset to false because gameObjectOffset was just
				// recomputed unflipped; a saved flipX of true then counts as a change, and Flip
				// negates the offset once, for example x from 100 to -100 for a 200-wide scene.
				prevFlipX = false;
				prevFlipY = false;
				
				Flip();
	            
				// UI scenes are not reattached to their marker on init; the UI path relies on
				// canvas layout instead.
				if(parentMarker && !UICanvas) {
					AttachToMarker(parentMarker, placementOffsetMarker, useMarkerLayer, sortOrderOffset, useMarkerObjectLayer);
				}
				
				// Marks the scene for one draw, since edit mode only redraws dirty scenes.
				isDirty = true;

				isTemplate = false;
			}

		}

		/// <summary>
		/// Uses this object's own Canvas if present, otherwise the nearest ancestor's; with none
		/// found uiCanvas is null and the scene runs in mesh mode.
		/// </summary>
		void CheckIsUIFlashScene() {
			if(gameObject.GetComponent<Canvas>()) {
				uiCanvas = gameObject.GetComponent<Canvas>();
				return;
			}
			
			Transform tempParent = base.transform.parent;
			
			while(tempParent) {
				if(tempParent.gameObject.GetComponent<Canvas>()) {
					uiCanvas = tempParent.gameObject.GetComponent<Canvas>();
					return;
				}
				
				tempParent = tempParent.parent;
			}
			
			uiCanvas = null;
		}
		
		/// <summary>
		/// Renderers are swapped only when the found canvas differs from the last call's canvas, so
		/// calling this every update costs one hierarchy walk.
		/// </summary>
		void SetUIMode(bool allowInit = false) {
			CheckIsUIFlashScene();
			
			if(UICanvas != prevUICanvas) {
				if(UICanvas) {
					// Only a switch from no canvas to a canvas swaps renderers; moving between two
					// canvases keeps the existing UI setup.
					if(prevUICanvas == null) {
						if(!gameObject.GetComponent<UIRenderer>()) {
							uiRenderer = gameObject.AddComponent<UIRenderer>();
						}

						if(gameObject.GetComponent<MeshRenderer>()) {
							MeshRenderer mr = gameObject.GetComponent<MeshRenderer>();
							// In edit mode the old material and its texture are generated per
							// scene, so they are destroyed together with the renderer.
							if(!Application.isPlaying)
							{
								DestroyImmediate(mr.sharedMaterial.mainTexture);
								DestroyImmediate(mr.sharedMaterial);
							}
							DestroyImmediate(mr);
						}

						// On a 2x device with unscaled sprites the scale is halved once, for
						// example (1,1,1) becomes (0.5,0.5,0.5) and (1,1,1) is kept in
						// originalScale; if those conditions later stop holding, the saved scale
						// is restored.
						if(! scaledFor2x && gtHelpers.GetIs2xDevice() && GetSceneData().HasUnscaledSprites()) {
							originalScale = base.transform.localScale;
							
							base.transform.localScale /= 2f;
							
							scaledFor2x = true;
						} else if(scaledFor2x) {
							if (! gtHelpers.GetIs2xDevice() || ! GetSceneData().HasUnscaledSprites()) {
								base.transform.localScale = originalScale;
								scaledFor2x = false;
							}
						}
					}
				} else {
					// Leaving UI mode resets the scale to one, rather than originalScale, and
					// replaces the UI components with a MeshRenderer.
					base.transform.localScale = Vector3.one;
					scaledFor2x = false;

					if(gameObject.GetComponent<UIRenderer>()) {
						UIRenderer ur = gameObject.GetComponent<UIRenderer>();
						
						// The UI texture is destroyed only in edit mode, matching where
						// SetMaterial creates and owns it.
						if(!Application.isPlaying) {
							DestroyImmediate(ur.Texture);
						}
						
						DestroyImmediate(ur);
					}

					if(gameObject.GetComponent<CanvasRenderer>()) {
						DestroyImmediate(gameObject.GetComponent<CanvasRenderer>());
					}
	
					if(!gameObject.GetComponent<MeshRenderer>()) {
						meshRenderer = gameObject.AddComponent<MeshRenderer>();
					}
				}
				
				// Recorded so the next call is a no-op until the canvas changes again.
				prevUICanvas = UICanvas;

				// UpdateScene passes true so a mode switch also regenerates the mesh for the new
				// renderer type.
				if(allowInit) {
					generateMeshesFlag = true;
                    initialized = false;
					InitFlashScene();
				}
			}
		}
		
		/// <summary>
		/// Stores the atlas entry and adds a reference; the caller must release any entry already
		/// held at that index, as ReplaceSprite does.
		/// </summary>
		public void SetStoredSpriteRef(StoredSprite _storedSprite, int i) {
			storedSpriteRefs[i] = _storedSprite;
			storedSpriteRefs[i].AddReference();
		}
		
		/// <summary>
		/// Syncs localSprites with sceneData.spriteList. A null array is built from scratch; a
		/// shorter one is grown, keeping existing entries and their visibility and colour;
		/// otherwise the first spriteList.Length entries are refreshed in place. New entries take
		/// names from _spriteNames, which must be at least as long as spriteList.
		/// </summary>
		public void UpdateLocalSprites() {
			if(localSprites == null) {
				localSprites = new LocalSprite[sceneData.spriteList.Length];
				for(int i = 0; i < sceneData.spriteList.Length; i++) {
					localSprites[i] = new LocalSprite(sceneData.spriteList[i], _spriteNames[i]);
				}
			} else if(localSprites.Length < sceneData.spriteList.Length) {
				LocalSprite[] temp = new LocalSprite[sceneData.spriteList.Length];
				
				int oldLength = localSprites.Length;
				
				// Copying keeps each existing LocalSprite object, so visibility and colour set
				// earlier survive the resize.
				System.Array.Copy(localSprites, temp, oldLength);
				
				for(int i=0; i<sceneData.spriteList.Length; i++) {
					if(i < oldLength) {
						temp[i].SetSpriteVariables(sceneData.spriteList[i]);
					} else {
						temp[i] = new LocalSprite(sceneData.spriteList[i], _spriteNames[i]);
					}
				}
				localSprites = temp;
			} else { //localSprites.Length == sceneData.spriteList.Length
				for(int i=0; i<sceneData.spriteList.Length; i++) {
					localSprites[i].SetSpriteVariables(sceneData.spriteList[i]);
				}
			}
		}
		
		/// <summary>
		/// Does nothing in edit mode; in play mode the atlas is looked up by name, which must
		/// resolve to an existing atlas.
		/// </summary>
		public void UpdateMaterial() {
			if(Application.isPlaying) {
                TextureAtlas atlas = AtlasManager.GetAtlasByName(textureAtlas);
				SetMaterial(atlas.atlasMaterial);
			}
		}

		// Replaces a sprite in the scene.  If replaceAt == -1, it will use the hash name of the sprite to search for its replace index.
		public void ReplaceSprite(SSpriteInfo newSprite, Color newCol, bool visible, int replaceAt = -1) {
			//It we're constructing it for the first time, we don't know which index to use.  Use the sprite's name to find it.
			if(replaceAt == -1) {
				// Finds the slot by comparing the sprite's hashName with the hash of each stored
				// name and copies the matching name onto the new sprite.
				for(int i=0; i<_spriteNames.Length; i++) {
					if(newSprite.hashName == gtHelpers.Hash(_spriteNames[i])) {
						newSprite.name = _spriteNames[i];
						replaceAt = i;
						break;
					}
				}
				
				// A sprite whose name matches no slot is dropped without changing anything.
				if(replaceAt == -1) {
					return;
				}
			}
			
			if (Application.isPlaying) {
                TextureAtlas atlas = AtlasManager.GetAtlasByName(textureAtlas);
                
                byte[] blankArray = null;
                byte[][] atlasArray = new byte[][] { blankArray };
                
                // In play mode the sprite is stored in the atlas and its first stored sprite
                // replaces the scene entry, so UVs point into the shared atlas texture.
                StoredSprite newStoredSprite = atlas.StoreNewSprite(new StoredSprite(newSprite, (blBatch2DSpriteEntry[])null), null);

                sceneData.spriteList[replaceAt] = newStoredSprite.sprites[0];
				
				// The old entry's reference is released before the new one is added, so reference
				// counts stay balanced.
				if(storedSpriteRefs[replaceAt] != null) {
					storedSpriteRefs[replaceAt].RemoveReference();
				}
				
				SetStoredSpriteRef(newStoredSprite, replaceAt);
                
			} else {
				// In edit mode the sprite replaces the entry directly, without atlas storage or
				// reference counting.
				sceneData.spriteList[replaceAt] = newSprite;
			}

			// Store the sprite
			if(localSprites == null) {
				// Builds localSprites on first use so the index below exists.
				UpdateLocalSprites();
			}
				
			localSprites[replaceAt].SetSpriteVariables(sceneData.spriteList[replaceAt]);
			localSprites[replaceAt].isVisible = visible;
			localSprites[replaceAt].spriteColor = newCol;			
		}

		/// <summary>
		/// Bounds are centred on the local origin: a 200 by 100 scene gives a rect from (-100,-50)
		/// with size 200 by 100.
		/// </summary>
		protected override void Init() {
			base.Init();
			Bounds = new Rect(-(sceneData.width / 2), -(sceneData.height / 2), sceneData.width, sceneData.height);
		}
		
		// Generates all the necessary meshes, just based on the bl2d data.  No prefab/full working scene
		// objects can be built until this has been called once.
		public void GenerateMeshesFromFlashImport(string localPath = "") {
            if(Application.isPlaying) {
                gtLogger.LogWarning("rendering", "Don't call this function during runtime. This is an editor-only function!");
                return;
            }
            
            // When false, don't generate the initial meshes, and just refresh values that will be the same each time the meshes are generated
            // Generating meshes does not use the standard InitFlashScene route because we need mesh asset data to
            // save out in the FlashExporterHelper script, and that data does not persist between editor play instances
            const bool SKIP_MESH_GEN = false;
            
            // SKIP_MESH_GEN is false, so this condition always holds and the flag is cleared,
            // which stops UpdateScene from requesting generation again.
            if(!SKIP_MESH_GEN || !generateSubMeshes) {
                generateMeshesFlag = false;
            }
            
			if(bl2dFile) {
				sceneData = new FlashSceneData(bl2dFile);
			} else {
				gtLogger.LogWarning("rendering", "No Load Data! (" + gameObject.name + ")");
				return;
			}
			
			SetUIMode();
			
			m_meshFilter = gameObject.GetComponent<MeshFilter>();
			meshRenderer = gameObject.GetComponent<MeshRenderer>();
            uiRenderer = gameObject.GetComponent<UIRenderer>();
			
			// Ensure that there exists a mesh filter and mesh renderer, necessary for
			// flash scene to work
			if (m_meshFilter == null)
			{
				m_meshFilter = gameObject.AddComponent<MeshFilter>();
			}
			// In UI mode no MeshRenderer is added; the UIRenderer added by SetUIMode draws
			// instead.
			if (meshRenderer == null && !UICanvas)
			{
				meshRenderer = gameObject.AddComponent<MeshRenderer>();
			}

			// Data without default sprites ends generation here, with no stored references and no
			// mesh.
			if(sceneData != null && sceneData.defaultSprites != null) {
	            sceneData.Init(this);
			} else {
                storedSpriteRefs = null;
				return;
			}
			
			// Customization arrays are rebuilt only when their length differs from the slot count,
			// so existing choices survive regeneration of an unchanged file.
			if(selectedCustomizations == null || selectedCustomizations.Length != sceneData.slots.Count) {
				selectedCustomizations = new int[sceneData.slots.Count];
            }
			if(selectedCustomizationColours == null || selectedCustomizationColours.Length != sceneData.slots.Count) {
				selectedCustomizationColours = new Color[sceneData.slots.Count];
				for(int i=0; i<sceneData.slots.Count; i++) {
					selectedCustomizationColours[i] = Color.white;
				}
            }
			if(selectedCustomizationIsRequired == null || selectedCustomizationIsRequired.Length != sceneData.slots.Count) {
				selectedCustomizationIsRequired = new bool[sceneData.slots.Count];
            }

			// The bl2d asset's name becomes the scene name.
			name = bl2dFile.name;

			// Sprite names are captured here and serialized, because runtime lookups hash these
			// strings.
			_spriteNames = new string[sceneData.spriteList.Length];
			for(int i = 0; i < sceneData.spriteList.Length; i++) {
				_spriteNames[i] = sceneData.spriteList[i].name;
			}
			
			// The offset and frame transforms must be current before any vertex or marker position
			// below is computed.
			CalculateGameObjectOffset();
			UpdateCurrentFrames();

			SetSortingLayer(SortingLayerName);
			
			// Each marker sprite gets a child named "Marker_" plus its 1-based marker count, or
			// "_" plus the sprite's name when it has one; the third marker sprite named hand
			// becomes "_hand", an unnamed second one "Marker_2". A child already tagged Marker
			// with that name is reused.
			if(!SKIP_MESH_GEN) {
				int i, markerCount = 0;
				List<Marker> tempMarkers = new List<Marker>();
				for(i = 0; i < sceneData.spriteList.Length; i ++) {
					if(sceneData.spriteList[i].isMarker) {
						markerCount ++;
						string currentMarkerName = "Marker_" + markerCount;
						
						if(! string.IsNullOrEmpty(sceneData.spriteList[i].name)) {
							currentMarkerName = "_" + sceneData.spriteList[i].name;
						}
						
						bool markerAlreadyCreated = false;
						GameObject tempGO = null;
						for(int j = 0; j < base.transform.childCount; j++) {
							// A matching child that already has a Marker ends the search; one
							// without gets a Marker bound to this sprite index.
							if(base.transform.GetChild(j).tag == "Marker" && base.transform.GetChild(j).name == currentMarkerName) {
								tempGO = base.transform.GetChild(j).gameObject;
								markerAlreadyCreated = true;
								
								if(base.transform.GetChild(j).gameObject.GetComponent<Marker>() != null) {
									break;
								}
								
								Marker newTempMarker = tempGO.AddComponent<Marker>();
								newTempMarker.spriteID = i;
								newTempMarker.markerName = currentMarkerName;
							}
						}
						
						if(! markerAlreadyCreated) {
							// The Marker component is created with the object; the tag is set
							// before parenting, as the existing note explains.
							tempGO = new GameObject(currentMarkerName, new System.Type[] { typeof(Marker) });
							//Set tag first, because the tag makes a difference in the marker controller's awake stage (Tag always appears to need it's own line, no matter where it is).
							tempGO.tag = "Marker";
							tempGO.transform.parent = gameObject.transform;
							
							Marker newTempMarker = tempGO.GetComponent<Marker>();
							newTempMarker.spriteID = i;
							newTempMarker.markerName = currentMarkerName;
						}
						
						tempMarkers.Add(tempGO.GetComponent<Marker>());
					}
				}
				markers = tempMarkers.ToArray();
			}
			
			// Clears submeshIndex on every pooled frame when submeshes existed, so the list can be
			// rebuilt from scratch by GenerateSubMeshes.
			for(int j=0; j<subMeshes.Count; j++) {
				for(int i=0; i<sceneData.numTotalFrames; i++) {
					sceneData.framesPool[i].submeshIndex = -1;
				}
			}
			subMeshes.Clear();
			if(generateSubMeshes && !SKIP_MESH_GEN) {
				GenerateSubMeshes();
			}
			
			// Buffers are sized for every sprite (4 vertices and 6 indices each), but only
			// non-marker sprites outside a submesh are written; the rest stay zero. With 10
			// sprites, 2 of them markers and 3 in submeshes, 5 quads fill 20 of 40 vertices and
			// the unwritten indices form degenerate triangles at vertex 0.
			Vector3[] verts = new Vector3[sceneData.numSprites*4];
			Vector2[] uvs = new Vector2[verts.Length];
			Color[] cols = new Color[verts.Length];
			int[] tris = new int[sceneData.numSprites*6];
			int v = 0;
			int t = 0;
			
			for(int i=0; i<sceneData.numSprites; i++) {
				SSceneFrame currentTransform = sceneData.GetCurrentTransforms()[i];
				
				SSpriteInfo currentSprite = sceneData.spriteList[currentTransform.spriteId];
				
				if(!currentSprite.isMarker && currentTransform.submeshIndex == -1) {
					for(int j=0; j<currentSprite.verts.Length; j++) {
						// Generation applies the default, frame and flip transforms but no
						// parallax, so saved vertices show the scene as authored.
						Matrix2x3 tempMatrix = defaultTransform * currentTransform.transform;
						
						if(flipTransform != Matrix2x3.identity) {
							tempMatrix = flipTransform * tempMatrix;
						}
						
						Vector2 tempVec2 = tempMatrix * currentSprite.verts[j];
						
						verts[v] = new Vector3(tempVec2.x - gameObjectOffset.x,
                                               tempVec2.y + gameObjectOffset.y,
                                               0f);
						// Vertex colour is the frame's colour multiplied by the scene tint.
						cols[v] = currentTransform.colour * tintColor;
						uvs[v] = currentSprite.uvs[j];
						
						v++;
					}
					
					// The quad just written starts at v - 4; its two triangles are (0,2,1) and
					// (2,3,1) from that base, so after the second quad (v = 8) they are 4,6,5 and
					// 6,7,5. This assumes every sprite has four vertices.
					tris[t] = 0 + (v - 4);
					t++;
					tris[t] = 2 + (v - 4);
					t++;
					tris[t] = 1 + (v - 4);
					t++;
					tris[t] = 2 + (v - 4);
					t++;
					tris[t] = 3 + (v - 4);
					t++;
					tris[t] = 1 + (v - 4);
					t++;
				} else if (currentSprite.isMarker) {
					foreach(Marker currentMarker in markers) {
						if(currentMarker.spriteID == currentTransform.spriteId) {
							Matrix2x3 tempMatrix = defaultTransform * currentTransform.transform;
							if(flipTransform != Matrix2x3.identity) {
								tempMatrix = flipTransform * tempMatrix;
							}
							Vector2 tempPos = tempMatrix * Vector2.zero;
							currentMarker.gameObject.transform.localPosition = new Vector3(tempPos.x - gameObjectOffset.x,
                                                                                           tempPos.y + gameObjectOffset.y,
                                                                                           0f);
							
							currentMarker.OriginalPosition = new Vector3(currentMarker.gameObject.transform.localPosition.x,
                                                                         currentMarker.gameObject.transform.localPosition.y,
                                                                         currentMarker.gameObject.transform.localPosition.z);
							
							// Sorting order is the negated depth, so deeper frames sort further
							// back.
							currentMarker.SetSortingOrder((int)-currentTransform.depth);
							currentMarker.SetSortingLayer(SortingLayerName);
							
							if(currentTransform.visible) {
								currentMarker.gameObject.SetActive(true);
							} else {
								currentMarker.gameObject.SetActive(false);
							}
							
							break;
						}
					}
				}
			}
			
			// The shared mesh is cleared first so a changed vertex count never meets stale
			// triangles; MarkDynamic is skipped on the D3D11 renderer.
			if(!m_meshFilter.sharedMesh) {
				m_meshFilter.sharedMesh = new Mesh();
			}
			m_meshFilter.sharedMesh.Clear();
            if(gtGameManager.instance && gtGameManager.instance.CurrentRenderer != gtGameManager.GfxDeviceRenderer.kGfxRendererD3D11) {
			    m_meshFilter.sharedMesh.MarkDynamic();
            }
			m_meshFilter.sharedMesh.vertices = verts;
			m_meshFilter.sharedMesh.uv = uvs;
			m_meshFilter.sharedMesh.SetTriangles(tris, 0);
			m_meshFilter.sharedMesh.colors = cols;
            m_meshFilter.sharedMesh.Optimize();
			m_meshFilter.sharedMesh.RecalculateBounds();
			m_meshFilter.sharedMesh.RecalculateNormals();
			
			// In mesh mode the renderer is simply enabled; in UI mode the same quads are reordered
			// into UIVertex form, starting each vertex from UIVertex.simpleVert.
			if (meshRenderer) {
				meshRenderer.enabled = true;				
			} else if (UICanvas && uiRenderer) {
                UIVertex[] vertices = new UIVertex[verts.Length];
                
				for (int i = 0; i < vertices.Length; i += 4) {
                    vertices[i] = UIVertex.simpleVert;
					vertices[i].position = verts[i + 2];
					vertices[i].uv0 = uvs[i + 2];
                    vertices[i].color = cols[i + 2];

                    vertices[i+1] = UIVertex.simpleVert;
					vertices[i+1].position = verts[i];
					vertices[i+1].uv0 = uvs[i];
                    vertices[i+1].color = cols[i];

                    vertices[i+2] = UIVertex.simpleVert;
					vertices[i+2].position = verts[i + 1];
					vertices[i+2].uv0 = uvs[i + 1];
                    vertices[i+2].color = cols[i + 1];

                    vertices[i+3] = UIVertex.simpleVert;
					vertices[i+3].position = verts[i + 3];
					vertices[i+3].uv0 = uvs[i + 3];
                    vertices[i+3].color = cols[i + 3];
	            }
                uiRenderer.Vertices = vertices;
                uiRenderer.SetVerticesDirty();
			}
			
			// Saves the generated mesh through the exporter helper so play mode can load it as
			// meshAsset.
			FlashExporterHelper.CreateMeshAsset(this, localPath);
			
			if(SKIP_MESH_GEN) {
				DestroyImmediate(m_meshFilter.sharedMesh);
			}

			// Marker attachment is skipped in UI mode, matching InitFlashScene.
			if(parentMarker && !uiRenderer) {
				AttachToMarker(parentMarker, placementOffsetMarker, useMarkerLayer, sortOrderOffset, useMarkerObjectLayer);
			}
		}

		/// <summary>
		/// Sets the animator speed to the reciprocal of the animation's length in seconds from the
		/// flash data. For fps 24, start frame 0 and end frame 48 the length is 48 / 24 = 2 and the
		/// speed 0.5. A single-frame or negative result uses speed 1.
		/// </summary>
		public void UpdateAnimatorSpeed() {
			// Unity doesn't actually use the frame rate it reports as the clip frame rate,
			// so the animation speed is scaled to get as close as possible to the
			// frame rate specified in the flash data
			if(!animator || animator.layerCount <= 0)
				return;
			
			AnimatorStateInfo state = animator.GetCurrentAnimatorStateInfo(0);						
			// Work is done only when layer 0 enters a different state, so speed is not recomputed
			// every frame.
			if(state.fullPathHash != currentAnimationNameHash)
			{
                AnimatorClipInfo[] clips = animator.GetCurrentAnimatorClipInfo(0);
                if(clips.Length > 0)
                {
                    // The state must match the clip by name or tag before the clip name is looked
                    // up in the scene's animations.
                    if (state.IsName(clips[0].clip.name) || state.IsTag(clips[0].clip.name))
                    {
                        currentAnimationNameHash = state.fullPathHash;

				        foreach (SSceneAnimation animData in sceneData.animations)
				        {
					        if (animData.name == clips[0].clip.name)
					        {
						        if (animData.endFrame != animData.startFrame)
						        {
							        animator.speed = 1.0f / ((animData.endFrame - animData.startFrame) / sceneData.fps);
						        }
						        else
						        {
							        animator.speed = 1.0f;
						        }
						        if (animator.speed < 0.0f)
						        {
							        animator.speed = 1.0f;
						        }
						        break;
					        }
				        }
                    }
                }
			}
		}

		/// <summary>
		/// Hides the mesh until UpdateScene next draws; requires a MeshRenderer, so it does not
		/// apply to UI-mode scenes.
		/// </summary>
		public void DisableRenderUntilNextFrame() {
			delayRender = true;
			meshRenderer.enabled = false;
		}

		// only for giving us some sane defaults in the inspector
		public void InitCustomizations() {
			int i=0;
			foreach(SCustomizationSlot slot in sceneData.slots) {
				if(selectedCustomizations == null || selectedCustomizations.Length == 0 || i >= selectedCustomizations.Length) {
					break;
				}
				if(slot.isExcludeChange) {
					selectedCustomizations[i] = slot.selectedCustomization;
                    slot.isExcludeChange = false;
				}
				slot.isMandatory = selectedCustomizationIsRequired[i];
				slot.ChangeCustomization(selectedCustomizations[i], this, selectedCustomizationColours[i]);
				// The slot's final colour is read back so the inspector array matches what
				// ChangeCustomization applied.
				selectedCustomizationColours[i] = slot.custColor;
				++i;
			}

			// Material and sprites are refreshed once after all slots change rather than per slot.
			UpdateMaterial();
			UpdateLocalSprites();
		}
		
		/// <summary>
		/// Picks a random entry for every slot that has customizations, and a random colour when
		/// asked. The integer range includes customizations.Count and, for mandatory slots, starts
		/// at 1: three entries give 1 to 3 when mandatory and 0 to 3 otherwise.
		/// </summary>
		public void RandomizeCustomizations(bool randomizeColor = true) {
			bool randomizedACustomization = false;
			for(int i=0; i < sceneData.slots.Count;i++) {
				SCustomizationSlot scs = sceneData.slots[i];
				if(scs == null || scs.customizations == null) {
					continue;
				}
				
				Color randColor = scs.custColor;
				if(randomizeColor) {
					float r = UnityEngine.Random.Range(0.0f,1.0f);
					float g = UnityEngine.Random.Range(0.0f,1.0f);
					float b = UnityEngine.Random.Range(0.0f,1.0f);
					randColor = new Color(r,g,b);
				}
				
				int offset = scs.isMandatory ? 1 : 0; // mandatory slots require us not to choose the default (None) customization.
				int randCust = UnityEngine.Random.Range(offset, scs.customizations.Count+1);

				// Only slots whose entry or colour actually changed are reapplied; sprites and
				// material refresh once if any did.
				if(randCust != scs.selectedCustomization || randColor != scs.custColor) {
					scs.ChangeCustomization(randCust, this, randColor);
					selectedCustomizations[i] = scs.selectedCustomization;
					randomizedACustomization = true;
				}
			}
			
			if(randomizedACustomization) {
				UpdateLocalSprites();
				UpdateMaterial();
				isDirty = true;
			}
		}
		
		
		/// <summary>
		/// Returns the name of the first entry in any slot whose uuid equals the hash of the given
		/// name, or an empty string when none matches or selectedCustomizations is empty.
		/// </summary>
		public string GetCustomizationName(string customizationSelected) {
			int i=0;
			foreach(SCustomizationSlot slot in sceneData.slots) {
				if(selectedCustomizations == null || selectedCustomizations.Length == 0 || i >= selectedCustomizations.Length) {
					break;
				}
				
				for(int j = 0; j < slot.customizations.Count; j++) {
					if(slot.customizations[j].uuid == gtHelpers.Hash(customizationSelected)) {
						return slot.customizations[j].name;
					}
				}
				++i;
			}
			
			return string.Empty;
		}
		
		// Toggle between selecting none and the selected asset
		public bool SelectCustomization(string customizationSelected) {
			int selectedCustomization;
			int i = 0;
			
			bool changedCustomization = false;
			
			foreach(SCustomizationSlot slot in sceneData.slots) {
				if(selectedCustomizations == null || selectedCustomizations.Length == 0 || i >= selectedCustomizations.Length) {
					break;
				}
				
				for(int j = 0; j < slot.customizations.Count; j++) {
					if(slot.customizations[j].uuid == gtHelpers.Hash(customizationSelected)) {
						selectedCustomization = j;
						// With default sprites index 0 is the None option, so entry j is passed
						// as j + 1; without them the index addresses customizations directly.
						if(sceneData.defaultSprites.Length > 0) {
							selectedCustomization++;
						}
						
						slot.ChangeCustomization(selectedCustomization, this, slot.custColor);
						selectedCustomizations[i] = slot.selectedCustomization;
						selectedCustomizationColours[i] = slot.custColor;
						
						changedCustomization = true;
					}
				}
				
				++i;
			}
			
			// Sprites and material are refreshed once, after all slots are processed.
			if(changedCustomization) {
				UpdateLocalSprites();
                UpdateMaterial();
			}
			
			return changedCustomization;
		}
		
		/// <summary>
		/// In edit mode, reinitialises whenever generation is pending or any required piece is
		/// missing. It then rechecks UI mode and sorting every call, and draws when dirty in edit
		/// mode or always in play mode: animator speed, pending flip, frame lookup, vertex rewrite,
		/// then the delayed re-enable.
		/// </summary>
		protected override void UpdateScene() {
			if(!Application.isPlaying) {
				//If not initialized, or if _localSprites is null, etc. 
				if(generateMeshesFlag ||
				   m_meshFilter.sharedMesh == null ||
				   localSprites == null ||
				   sceneData == null ||
				    !initialized) {
					initialized = false;
					InitFlashScene();
				}
			}
			
			if(sceneData == null) {
				return;
			}
			
			// Passing true lets a canvas change during editing trigger full regeneration.
			SetUIMode(true);
			
			if(!UICanvas) {
				if(meshRenderer.sortingLayerName != SortingLayerName) {
					// An empty sorting layer name on the renderer counts as Default: a renderer
					// with "" and a wanted layer of Default is left alone, while any other
					// mismatch is applied.
					if(meshRenderer.sortingLayerName == string.Empty && SortingLayerName != "Default" || meshRenderer.sortingLayerName != string.Empty) {
						SetSortingLayer(SortingLayerName);
					}
				}
			
				if(meshRenderer.sortingOrder != LayerSortingOrder) {
					SetSortingOrder(LayerSortingOrder);
				}
			}

			// Edit mode stops here unless something marked the scene dirty.
			if(! Application.isPlaying && !isDirty) {
				return;
			}
			
			UpdateAnimatorSpeed();
	
			// Applies flips set through the properties or inspector before vertices are rebuilt
			// with the new flip matrix.
			if(flipX != prevFlipX || flipY != prevFlipY) {
				Flip();
			}

			UpdateCurrentFrames();
			DrawCurrentFrames();

			if(delayRender) {
				delayRender = false;
				meshRenderer.enabled = true;
			}
			
			isDirty = false;
		}
		
		/// <summary>
		/// Returns endFrame of the animation with that exact name, not end minus start; -1 for a
		/// null name or no match.
		/// </summary>
		public int GetCurrentAnimationTotalFrames(string animationName) {
            if(animationName == null)
            {
                return -1;
            }
		    foreach (SSceneAnimation animData in sceneData.animations)
		    {
                if(animData != null && animationName.Equals(animData.name))
                {
		            return animData.endFrame;
                }
		    }
		    return -1;
		}
		
		/// <summary>
		/// Shifts an x translation by parallax times the object's horizontal distance from the main
		/// camera plus the screen width minus the scene width. For currPos 10, parallax 0.1, object
		/// x 0, camera x 100, screen and scene width both 1024: 10 + 0.1 * (-100) = 0. Scenes
		/// attached to a marker return currPos unchanged.
		/// </summary>
		public float CalcParallaxPos(float currPos, float parallax) {
			if(onMarker != null) {
				return currPos;
			}
			
			return (currPos + (parallax * (base.transform.position.x - gtCameraManager.Main.transform.position.x + Screen.width - sceneData.width)));
		}
		
		/// <summary>
		/// Matches the GameObject name exactly; markers must not be null.
		/// </summary>
		public Marker FindMarkerByName(string name) {
			for(int i=0; i<markers.Length; i++) {
				if(markers[i].gameObject.name == name) {
					return markers[i];
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Compares the id with the hash of each marker object's name, as the sprite lookups do.
		/// </summary>
		public Marker FindMarkerById(int id) {
			foreach(Marker mrk in markers) {
				if(id == gtHelpers.Hash(mrk.gameObject.name)) {
					return mrk;
				}
			}
            return null;
		}
		
		/// <summary>
		/// Optionally undoes any scale change made by the base attach by restoring the scale
		/// captured beforehand.
		/// </summary>
		public void AttachToParent(Transform parent, bool useParentSortLayer = false, int sortOrderOffset = 0, bool useParentObjectLayer = false, bool keepOriginalScale = false) {
            Vector3 original = base.transform.localScale;

            base.AttachToParent(parent, useParentSortLayer, sortOrderOffset, useParentObjectLayer);

            if (keepOriginalScale)
            {
                base.transform.localScale = original;
            }
		}
		
		/// <summary>
		/// Attaches via the base class and records the marker and options so later inits reattach
		/// the same way. A null marker logs an error and leaves the stored values unchanged.
		/// </summary>
		public void AttachToMarker(Marker marker, bool useMarkerLayer = false, int sortOrderOffset = 0, bool useMarkerObjectLayer = false, bool keepOriginalScale = false) {
			if(UICanvas) {
				gtLogger.LogWarning("rendering", "Attaching UI FlashScene \"" + name + "\" to a marker. This is not recommended, and can have undesirable effects.");
			}
			
			if(marker != null && marker.transform != null) {
                Vector3 original = base.transform.localScale;
                
                base.AttachToMarker(marker, useMarkerLayer, sortOrderOffset, useMarkerObjectLayer);

                if(keepOriginalScale)
                {
                    base.transform.localScale = original;
                }
			} else {
				gtLogger.LogError("FlashScene", "No marker set when trying to AttachToMarker");
				return;
			}
			
			//Needed for optimized rendering
			parentMarker = marker;
			this.useMarkerLayer = useMarkerLayer;
			this.sortOrderOffset = sortOrderOffset;
			this.useMarkerObjectLayer = useMarkerObjectLayer;
		}
		
		/// <summary>
		/// Like the other overload, but with a locator the scene is also shifted so the locator's
		/// original position lands on the parent marker: localPosition is minus OriginalPosition
		/// scaled by localScale, so (20,-10,0) at scale 0.5 becomes (-10,5,0).
		/// </summary>
		public void AttachToMarker(Marker marker, Marker locatorMarker, bool useMarkerLayer = false, int sortOrderOffset = 0, bool useMarkerObjectLayer = false, bool keepOriginalScale = false) {
			if(UICanvas) {
				gtLogger.LogWarning("rendering", "Attaching UI FlashScene \"" + name + "\" to a marker. This is not recommended, and can have undesirable effects.");
			}
			
			if(marker != null && marker.transform != null) {
                Vector3 original = base.transform.localScale;
                
                base.AttachToMarker(marker, useMarkerLayer, sortOrderOffset, useMarkerObjectLayer);

                if(keepOriginalScale)
                {
                    base.transform.localScale = original;
                }
			} else {
				gtLogger.LogError("FlashScene", "No marker set when trying to AttachToMarker");
				return;
			}
			
			if(locatorMarker != null) {
				base.transform.localPosition = Vector3.Scale(locatorMarker.OriginalPosition, base.transform.localScale) * -1;
			}
			parentMarker = marker;
			placementOffsetMarker = locatorMarker;
			this.useMarkerLayer = useMarkerLayer;
			this.sortOrderOffset = sortOrderOffset;
			this.useMarkerObjectLayer = useMarkerObjectLayer;
		}
		
		/// <summary>
		/// Rewrites UVs from the sprites of the current frames, in sprite order, skipping markers.
		/// The existing UV array is reused, so its length must cover every written vertex; in UI
		/// mode only the UI vertices receive the new UVs.
		/// </summary>
		public void ForceUpdateUVs() {
			if(!m_meshFilter || (!meshRenderer && !uiRenderer)) {
				gtLogger.LogWarning("rendering", "FlashScene " + gameObject.name + " has no mesh filter or mesh renderer attached!");
				return;
			}
		
			if(delayRender) {
				return;
			}
			
			Vector2[] uv;
			
			if(!Application.isPlaying) {
				uv = m_meshFilter.sharedMesh.uv;
			} else {
				uv = m_meshFilter.mesh.uv;
			}

			int vIndex = 0;
			// The write index advances only for non-marker sprites, matching the layout of the
			// vertex buffers.
			for(int i=0; i<sceneData.numSprites; i++) {
				SSceneFrame currentTransform = sceneData.GetCurrentTransforms()[i];
				SSpriteInfo currentSprite = sceneData.spriteList[currentTransform.spriteId];
				
				if(!currentSprite.isMarker) {
					for(int j= 0; j < currentSprite.uvs.Length; j++) {
						uv[vIndex] = currentSprite.uvs[j];
						vIndex++;
					}
				}
			}
			
			if(UICanvas && uiRenderer) {
				UIVertex[] tempVertices = uiRenderer.Vertices;
				
				for (int i = 0; i < tempVertices.Length; i += 4) {
					tempVertices[i].uv0 = uv[i + 2];
					tempVertices[i+1].uv0 = uv[i];
					tempVertices[i+2].uv0 = uv[i + 1];
					tempVertices[i+3].uv0 = uv[i + 3];
                }
				
                uiRenderer.SetVerticesDirty();
			} else {
				if(!Application.isPlaying) {
					m_meshFilter.sharedMesh.uv = uv;
				} else {
					m_meshFilter.mesh.uv = uv;
				}
			}
		}
		
		/// <summary>
		/// Repositions vertices and markers for the current frames without touching colours or UVs,
		/// and ignores sprite visibility, so hidden sprites are placed too.
		/// </summary>
		public void ForceUpdateVerts() {
			if(!m_meshFilter || (!meshRenderer && !uiRenderer)) {
				gtLogger.LogWarning("rendering", "FlashScene " + gameObject.name + " has no mesh filter or mesh renderer attached!");
				return;
			}
		
			if(delayRender) {
				return;
			}

			Vector3[] vert;
			
			if(!Application.isPlaying) {
				vert = m_meshFilter.sharedMesh.vertices;
			} else {
				vert = m_meshFilter.mesh.vertices;
			}
			
			Matrix2x3 tempMatrix = Matrix2x3.zero;
			Vector2 tempVec2 = Vector2.zero;
			
			int vIndex = 0;

			// Markers start visible, so any marker not bound to a sprite of the current frames
			// stays active.
			bool[] markersVisible = new bool[markers.Length];
			for(int i=0;i<markers.Length;i++) {
				markersVisible[i] = true;
			}

			for(int i=0; i<sceneData.numSprites; i++) {
				SSceneFrame currentTransform = sceneData.GetCurrentTransforms()[i];
				LocalSprite currentSprite = localSprites[currentTransform.spriteId];
				
				if(!currentSprite.sprite.isMarker) {
					for(int j=0; j< currentSprite.sprite.verts.Length; j++) {
						// Each vertex is transformed from its own verts[j]. In play mode parallax
						// is applied before the flip, which is applied once below.
						Matrix2x3.Matrix2x3Multiply(ref tempMatrix, defaultTransform, currentTransform.transform);
						if(Application.isPlaying) {
							tempMatrix.Cw.x = CalcParallaxPos(tempMatrix.Cw.x, currentTransform.parallax);
						}
						
						if(flipTransform != Matrix2x3.identity) {
							tempMatrix = flipTransform * tempMatrix;
						}
						
						Matrix2x3.Vector2Multiply(ref tempVec2, tempMatrix, currentSprite.sprite.verts[j]);
						
						vert[vIndex].Set(tempVec2.x - gameObjectOffset.x,
                                         tempVec2.y + gameObjectOffset.y,
                                         0f);
						vIndex++;
					}
				} else {
					for(int j=0; j<markers.Length; j++) {
						Marker currentMarker = markers[j];
						
						if(currentMarker.spriteID == currentTransform.spriteId) {
							// The first pass caches the marker's unparallaxed, flipped, offset
							// origin as OriginalPosition; AttachToMarker's locator and Flip rely
							// on this cached value.
							if(! currentMarker.HasOriginalPosition) {
								Vector2 mrkVec2 = Vector2.zero;
								
								Matrix2x3 mrkTmpMatrix = Matrix2x3.zero;
								Matrix2x3.Matrix2x3Multiply(ref mrkTmpMatrix, defaultTransform, currentTransform.transform);
								if(flipTransform != Matrix2x3.identity) {
									// This multiplies by mrkTmpMatrix, so when a flip is active
									// the cached original position is the flipped marker origin.
									Matrix2x3.Matrix2x3Multiply(ref mrkTmpMatrix, flipTransform, mrkTmpMatrix);
								}
								Matrix2x3.Vector2Multiply(ref mrkVec2, mrkTmpMatrix, Vector2.zero);
								
								mrkVec2.x -= gameObjectOffset.x;
								mrkVec2.y += gameObjectOffset.y;
								
								currentMarker.OriginalPosition = new Vector3(mrkVec2.x, mrkVec2.y, 0f);
							}
							
							Matrix2x3.Matrix2x3Multiply(ref tempMatrix, defaultTransform, currentTransform.transform);
							if(Application.isPlaying) {
								tempMatrix.Cw.x = CalcParallaxPos(tempMatrix.Cw.x, currentTransform.parallax);
                            }

							if(flipTransform != Matrix2x3.identity) {
								Matrix2x3.Matrix2x3Multiply(ref tempMatrix, flipTransform, tempMatrix);
							}

							Matrix2x3.Vector2Multiply(ref tempVec2, tempMatrix, Vector2.zero);
							currentMarker.gameObject.transform.localPosition = new Vector3(tempVec2.x - gameObjectOffset.x,
                                                                                           tempVec2.y + gameObjectOffset.y, 
                                                                                           0f);

							// Sorting order and layer are pushed to the marker every pass so
							// attached objects stay ordered with the scene.
							currentMarker.SetSortingOrder(-(int)currentTransform.depth);
							currentMarker.SetSortingLayer(SortingLayerName);
							
							// A marker is active only when both its local sprite and its current
							// frame are visible.
							markersVisible[j] = currentSprite.isVisible && currentTransform.visible;
							
							break;
						}
					}
				}
			}

			for(int i=0; i<markersVisible.Length; i++) {
				markers[i].gameObject.SetActive(markersVisible[i]);
			}

			// UI mode writes positions into the UI vertices with the 2,0,1,3 reordering; otherwise
			// positions go to the shared mesh in edit mode or the instance mesh in play mode.
			if(UICanvas && uiRenderer) {
                UIVertex[] vertices = uiRenderer.Vertices;
				for (int i = 0; i < vertices.Length; i += 4) {
					vertices[i].position = vert[i + 2];
					vertices[i+1].position = vert[i];
					vertices[i+2].position = vert[i + 1];
					vertices[i+3].position = vert[i + 3];
				}
				uiRenderer.SetVerticesDirty();
			} else 	if(!Application.isPlaying) {
				m_meshFilter.sharedMesh.vertices = vert;
			} else {
				m_meshFilter.mesh.vertices = vert;
			}
		}
		
		/// <summary>
		/// Toggles flipX and applies the new matrix and offsets at once rather than waiting for
		/// UpdateScene.
		/// </summary>
		public void FlipX() {
			Flip(true, false);
		}

		public void FlipY() {
			Flip(false, true);
		}

		/// <summary>
		/// Chooses the flip matrix from flipX and flipY, then for each axis that changed since the
		/// last call negates that component of gameObjectOffset and of every cached marker
		/// OriginalPosition. For a 200-wide scene, turning flipX on moves offset.x from 100 to -100
		/// and turning it off restores 100.
		/// </summary>
		private void Flip(bool forceFlipX = false, bool forceFlipY = false) {
			if(forceFlipX) {
				flipX = !flipX;
			}

			if(forceFlipY) {
				flipY = !flipY;
			}

			if(flipX) {
				if(flipY) {
					flipTransform = Matrix2x3.inverse;
				} else {
					flipTransform = Matrix2x3.inverseX;
				}
			} else {
				if(flipY) {
					flipTransform = Matrix2x3.inverseY;
				} else {
					flipTransform = Matrix2x3.identity;
				}
			}

			if(flipX != prevFlipX)
			{
				for(int i=0;i<markers.Length;i++) {
					if(markers[i].HasOriginalPosition) {
						// Building the Vector3 from two values sets z to 0.
						markers[i].OriginalPosition = new Vector3(markers[i].OriginalPosition.x * -1, markers[i].OriginalPosition.y);
					}
				}
				gameObjectOffset.x *= -1f;
			}
			if(flipY != prevFlipY)
			{
				for(int i=0;i<markers.Length;i++) {
					if(markers[i].HasOriginalPosition) {
						markers[i].OriginalPosition = new Vector3(markers[i].OriginalPosition.x, markers[i].OriginalPosition.y * -1);
					}
				}
				gameObjectOffset.y *= -1f;
			}

			prevFlipX = flipX;
			prevFlipY = flipY;
		}
		
		
		
		/// <summary>
		/// BEGIN PUBLIC ACCESSORS
		/// </summary>
		
		public FlashSceneData GetSceneData() {
			return sceneData;
		}
		
		public LocalSprite[] GetLocalSprites() {
			return localSprites;
		}
		
		/// <summary>
		/// Matches either the marker's sprite index or the hash of its object name, so one int can
		/// be either kind of id.
		/// </summary>
		public Marker GetMarker(int name) {
			for(int i = 0; i < markers.Length; i++) {
				if(markers[i].spriteID == name || gtHelpers.Hash(markers[i].gameObject.name) == name) {
					return markers[i];
				}
			}
			
			return null;
		}

		public Mesh GetSharedMesh() {
			if (m_meshFilter) {
				return m_meshFilter.sharedMesh;
			}

			return null;
		}

		/// <summary>
		/// Updates both the filter and meshAsset so InitFlashScene assigns the same mesh in play
		/// mode.
		/// </summary>
		public void SetSharedMesh(Mesh mesh) {
			m_meshFilter.sharedMesh = mesh;
			meshAsset = mesh;
		}

		/// <summary>
		/// Builds an independent mesh with the source's vertices, colours, UVs and triangles,
		/// marked dynamic except on the D3D11 renderer.
		/// </summary>
		public static Mesh CloneMesh(Mesh copyFrom) {
			Mesh returnMesh = new Mesh();

            if(gtGameManager.instance && gtGameManager.instance.CurrentRenderer != gtGameManager.GfxDeviceRenderer.kGfxRendererD3D11) {
                returnMesh.MarkDynamic();
            }
			returnMesh.vertices = copyFrom.vertices;
			returnMesh.colors = copyFrom.colors;
            returnMesh.uv = copyFrom.uv;
			returnMesh.triangles = copyFrom.triangles;
            returnMesh.Optimize();
			returnMesh.RecalculateBounds();
			returnMesh.RecalculateNormals();

			return returnMesh;
		}
		
		/// <summary>
		/// Triangles are cleared before vertices because Unity rejects triangle indices past the
		/// current vertex count, and triangles are assigned last for the same reason.
		/// </summary>
		public static void CopyMeshData(Mesh copyFrom, ref Mesh copyTo) {
			copyTo.triangles = null;
			copyTo.vertices = null;
			copyTo.colors = null;
			copyTo.uv = null;

			if((gtGameManager.instance) && (gtGameManager.instance.CurrentRenderer != gtGameManager.GfxDeviceRenderer.kGfxRendererD3D11)) {
				copyTo.MarkDynamic();
			}
			
			copyTo.vertices = copyFrom.vertices;
			copyTo.colors = copyFrom.colors;
			copyTo.uv = copyFrom.uv;
			copyTo.triangles = copyFrom.triangles;
			copyTo.Optimize();
			copyTo.RecalculateBounds();
			copyTo.RecalculateNormals();
		}

		/// <summary>
		/// Applies the material to the MeshRenderer, or in UI mode takes only its main texture. In
		/// edit mode the UI path destroys the passed material afterwards, so callers must not reuse
		/// it there. Submesh children receive the same texture or material.
		/// </summary>
		public void SetMaterial(Material newMaterial) {
			if (meshRenderer) {
				meshRenderer.sharedMaterial = newMaterial;
			} else if (uiRenderer) {
                uiRenderer.Texture = newMaterial.mainTexture;
                if(!Application.isPlaying) {
                    DestroyImmediate(newMaterial);
                }
				uiRenderer.SetMaterialDirty();
			}

			for(int i=0;i<subMeshes.Count;i++) {
				if(subMeshes[i].sortedObject) {
					if(UICanvas) {
                        subMeshes[i].sortedObject.GetComponent<UIRenderer>().Texture = uiRenderer.Texture;
						subMeshes[i].sortedObject.GetComponent<UIRenderer>().SetMaterialDirty();
					} else {
                        subMeshes[i].sortedObject.GetComponent<Renderer>().sharedMaterial = newMaterial;
					}
				}
			}
		}

		/// <summary>
		/// END PUBLIC ACCESSORS
		/// </summary>

		public Bounds GetBounds() {
			// Centred on the world position with the scene's unscaled width and height.
			return new Bounds(transform.position, new Vector3(sceneData.width, sceneData.height, 1f));
		}

		/// <summary>
		/// Releases each stored atlas entry and removes it from the atlas once nothing references
		/// it, unless it persists through clears or no game manager exists. In edit mode it also
		/// destroys the generated mesh (except for templates), material and textures; submesh
		/// meshes are destroyed in both modes.
		/// </summary>
		public override void SceneObjectDestroyed() {
            base.SceneObjectDestroyed();
			if (storedSpriteRefs != null) {
				for (int i = 0; i < storedSpriteRefs.Length; i++) {
					storedSpriteRefs[i].RemoveReference();
                    if(storedSpriteRefs[i].numRefs == 0 && !storedSpriteRefs[i].persistThroughClear && gtGameManager.instance != null) {
                        AtlasManager.GetAtlasByName(textureAtlas).RemoveStoredSpriteFromAtlas(storedSpriteRefs[i]);
                    }
				}
				storedSpriteRefs = null;
			}

			if (meshRenderer != null && m_meshFilter != null && m_meshFilter.sharedMesh != null && ! isTemplate) {
				if(!Application.isPlaying)
				{
					DestroyImmediate(m_meshFilter.sharedMesh);
				}
			}
            
            if(subMeshes != null) {
                for(int i = 0; i < subMeshes.Count; i++) {
                    if(subMeshes[i] != null && subMeshes[i].sortedObject) {
                        MeshFilter mf = subMeshes[i].sortedObject.GetComponent<MeshFilter>();
                        if(mf.sharedMesh) {
                            DestroyImmediate(mf.sharedMesh);
                        }
                    }
                }
            }

			if(!Application.isPlaying && meshRenderer && meshRenderer.sharedMaterial && sceneData != null) {
                if(meshRenderer.sharedMaterial.mainTexture) {
                    DestroyImmediate(meshRenderer.sharedMaterial.mainTexture);
                }
				DestroyImmediate(meshRenderer.sharedMaterial);
			}

			if(!Application.isPlaying && uiRenderer && uiRenderer.Texture && sceneData != null) {
				DestroyImmediate(uiRenderer.Texture);
			}
		}

		/// <summary>
		/// Draws green spheres at markers and outlines for visible buttons and text fields; the
		/// sprite loop stops at the first null entry.
		/// </summary>
		protected override void DrawDebug() {
			if(!IsVisible) {
				return;
			}

			base.DrawDebug();

			Gizmos.color = Color.green;
			if(markers != null) {
				foreach(var marker in markers) {
					if(marker != null) {
						Gizmos.DrawWireSphere(marker.gameObject.transform.position, 10);
					}
				}
			}
			
			if(localSprites != null) {
				for(int i=0; i<localSprites.Length; i++) {
					LocalSprite sprite = localSprites[i];
					
					if(sprite == null) {
						break;
					}

					if(!sprite.isVisible || (!sprite.isButton && !sprite.isTextField)) {
						continue;
					}

					Gizmos.color = kButtonColour;
					
					if(sprite.isButton) {
		                // Starts with the button's size hanging below its top-left corner, then
		                // moves it by the sprite's local position plus the object's world
		                // position: a 40 by 20 button at local (10,5) on an object at (100,0)
		                // covers x 110 to 150 and y -15 to 5.
		                Rect rect = new Rect(0f, -sprite.realHeight, sprite.realWidth, sprite.realHeight);
		                rect.xMin += sprite.localPosition.x + base.transform.position.x;
		                rect.yMin += sprite.localPosition.y + base.transform.position.y;
		                rect.xMax += sprite.localPosition.x + base.transform.position.x;
		                rect.yMax += sprite.localPosition.y + base.transform.position.y;

						gtHelpers.DrawDebugRectangle(rect);
					} else {
						Gizmos.DrawWireSphere(sprite.localPosition, 10);
					}
				}
			}
		}
		
		/// <summary>
		/// Places the scene against the Hud camera's view. Visible height is twice the orthographic
		/// size and width is that times the aspect: size 384 with aspect 4/3 gives 768 by 1024.
		/// Left anchors use half the scene width minus half the view width, so a 200-wide scene
		/// with no offset sits at x = 100 - 512 = -412. Right anchors use half the view width with
		/// no scene-width term.
		/// </summary>
		public void SetAlignment(HudAlignments alignment) {
			float heightForOrthographic = 2.0f*gtCameraManager.Hud.orthographicSize;
			float worldWidth = heightForOrthographic*gtCameraManager.Hud.aspect;
			
			float x = 0f;
			float y = 0f;
			
			float objectWidth = GetSceneData().width;
			// The depth is fixed at 1 plus the configured z offset for every anchor.
			float zCoord = 1f+hudOffsetPosition.z;
			
			float rightEdge = objectWidth/2f + (hudOffsetPosition.x - worldWidth/2f);
			
			float rightBound = (hudOffsetPosition.x + worldWidth/2f);
			float topBound = (hudOffsetPosition.y + heightForOrthographic/2f);
			float bottomBound = (hudOffsetPosition.y - heightForOrthographic/2f);

			switch(alignment) {
			case HudAlignments.UPPER_LEFT:
				base.transform.localPosition = new Vector3(rightEdge, topBound, zCoord);
				break;
			case HudAlignments.MIDDLE_LEFT:
				base.transform.localPosition = new Vector3(rightEdge, hudOffsetPosition.y + y, zCoord);
				break;
			case HudAlignments.LOWER_LEFT:
				base.transform.localPosition = new Vector3(rightEdge, bottomBound, zCoord);
				break;
			case HudAlignments.UPPER_CENTER:
				// Upper and lower centre set the world position, while the other anchors set the
				// local position.
				base.transform.position = new Vector3(hudOffsetPosition.x + x, topBound, zCoord);
				break;
			case HudAlignments.MIDDLE_CENTER:
				base.transform.localPosition = new Vector3(hudOffsetPosition.x + x, hudOffsetPosition.y + y, zCoord);
				break;
			case HudAlignments.LOWER_CENTER:
				base.transform.position = new Vector3(hudOffsetPosition.x + x, bottomBound, zCoord);
				break;
			case HudAlignments.UPPER_RIGHT:
				base.transform.localPosition = new Vector3(rightBound, topBound, zCoord);
				break;
			case HudAlignments.MIDDLE_RIGHT:
				base.transform.localPosition = new Vector3(rightBound, hudOffsetPosition.y + y, zCoord);
				break;
			case HudAlignments.LOWER_RIGHT:
				base.transform.localPosition = new Vector3(rightBound, bottomBound, zCoord);
				break;
			}
		}

		public Matrix2x3 GetFlipTransform() {
			return flipTransform;
		}

		public Vector2 GetGameObjectOffset() {
			return gameObjectOffset;
		}

        /// <summary>
        /// Writes a random value from gtHelpers between 0 and 100 into the Animator's idlenum
        /// parameter, which the animator controller can use to pick an idle.
        /// </summary>
        public void SetRandomIdleNum()
        {
            int myRand = gtHelpers.Random_NextInt(0, 100);
            gameObject.GetComponent<Animator>().SetInteger("idlenum", myRand);
        }

		/// <summary>
		/// BEGIN STRING SPRITE INTERFACE
		/// </summary>
		
		public override void ShowSprite(int spriteName) {
			for(int i = 0; i < localSprites.Length; i++) {
				if(localSprites[i] == null) {
					continue;
				}
				
				if(gtHelpers.Hash(localSprites[i].name) == spriteName) {
					localSprites[i].isVisible = true;
				}
			}
		}
		
		/// <summary>
		/// Hides every local sprite whose name hashes to the id; takes effect on the next draw.
		/// </summary>
		public override void HideSprite(int spriteName) {
			for(int i = 0; i < localSprites.Length; i++) {
				if(localSprites[i] == null) {
					continue;
				}
				
				if(gtHelpers.Hash(localSprites[i].name) == spriteName) {
					localSprites[i].isVisible = false;
				}
			}
		}
		
		/// <summary>
		/// Returns the first sprite whose stored name hashes to the id, or null when sprites are
		/// not built yet or none match.
		/// </summary>
		public override LocalSprite GetSprite(int spriteName) {
			if (localSprites == null) {
				return null;
			}

			for(int i=0; i<_spriteNames.Length; i++) {
				if(localSprites[i] == null) {
					continue;
				}
				
                if(gtHelpers.Hash(_spriteNames[i]) == spriteName) {
					return localSprites[i];
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Returns an array of exactly count entries (1 when count is 0) filled with up to count
		/// matching sprites in order; unused slots stay null.
		/// </summary>
		public override LocalSprite[] GetSprites(int spriteName, int count) {
			if(count == 0) {
				count = 1;
			}
			
			LocalSprite[] ret = new LocalSprite[count];
			
			if (localSprites == null) {
				return ret;
			}
			
			int retIndex = 0;
			for(int i = 0; i < localSprites.Length; i++) {
				if(retIndex >= count) {
					break;
				}
				
				if(localSprites[i] == null) {
					continue;
				}
				
				if(gtHelpers.Hash(localSprites[i].name) == spriteName) {
					ret[retIndex++] = localSprites[i];
				}
			}

			return ret;
		}
		
		public override LocalSprite[] GetAllSprites() {
			return localSprites;
		}
		
		public override string GetSpriteName(int index) {
			return _spriteNames[index];
		}

		public override int GetNumSpriteNames() {
			return _spriteNames.Length;
		}

		/// <summary>
		/// Leaves index at the matching position, or at the array length when nothing matches, and
		/// returns whether a match was found.
		/// </summary>
		public bool GetSpriteIndex(int spriteName, out int index) {
			for(index = 0; index < _spriteNames.Length; index ++) {
				if(gtHelpers.Hash(_spriteNames[index]) == spriteName) {
					break;
				}
			}
			
			if(index == _spriteNames.Length) {
				return false;
			} else {
				return true;
			}
		}

		/// <summary>
		/// Hides the first sprite matching each hash; hashes with no match are ignored.
		/// </summary>
		public void ExcludeSprites(int[] excludeHashNames) {
			for(int i=0;i<excludeHashNames.Length;i++) {
				for(int j=0;j<_spriteNames.Length;j++) {
					if(excludeHashNames[i] == gtHelpers.Hash(_spriteNames[j])) {
						localSprites[j].isVisible = false;
						break;
					}
				}
			}
		}
		
		public void ExcludeSprite(int excludeHashName) {
			for(int i=0;i<_spriteNames.Length;i++) {
				if(excludeHashName == gtHelpers.Hash(_spriteNames[i])) {
					localSprites[i].isVisible = false;
					break;
				}
			}
		}

		/// <summary>
		/// Only visibility flags on marker sprites change; ForceUpdateVerts and DrawCurrentFrames
		/// apply them to marker objects.
		/// </summary>
		public void HideAllMarkers() {
			for(int i=0; i < localSprites.Length; i++) {
				if(localSprites[i].sprite.isMarker) {
					localSprites[i].isVisible = false;
				}
			}
		}
		
		public void ShowAllMarkers() {
			for(int i=0; i < localSprites.Length; i++) {
				if(localSprites[i].sprite.isMarker) {
					localSprites[i].isVisible = true;
				}
			}
		}

		/// <summary>
		/// Hides every non-marker sprite; DrawCurrentFrames then collapses their quads to zero.
		/// </summary>
		public void HideAllSprites() {
			for(int i=0; i < localSprites.Length; i++) {
				if(!localSprites[i].sprite.isMarker) {
					localSprites[i].isVisible = false;					
				}
			}
		}
		
		public void ShowAllSprites() {
			for(int i=0; i < localSprites.Length; i++) {
				if(!localSprites[i].sprite.isMarker) {
					localSprites[i].isVisible = true;
				}
			}
		}		

		/// <summary>
		/// END  STRING SPRITE INTERFACE
		/// </summary>
		
		// SubMesh code from here on out
		public void CreateSortedGameObject(Transform parent, SubMesh subMesh) {
			int sortOrder = Mathf.RoundToInt(subMesh.low + ((subMesh.high - subMesh.low) / 2f));
			
			bool reusedExisting = false;
			for(int i=0;i<parent.childCount;i++) {
				if(parent.GetChild(i).name == "SubMesh - SortOrder(" + sortOrder + ")") {
					subMesh.sortedObject = parent.GetChild(i).gameObject;
					
					reusedExisting = true;
					
					if(UICanvas) {
						if(! subMesh.sortedObject.GetComponent<UIRenderer>()) {
							subMesh.sortedObject.AddComponent<UIRenderer>();
						}
						
						RectTransform rt = subMesh.sortedObject.GetComponent<RectTransform>();
						if(rt) {
							rt.sizeDelta = new Vector2(0f, 0f);
						}
						
						if(subMesh.sortedObject.GetComponent<MeshRenderer>()) {
							DestroyImmediate(subMesh.sortedObject.GetComponent<MeshRenderer>());
						}
					} else {
						if(subMesh.sortedObject.GetComponent<UIRenderer>()) {
							UIRenderer ur = subMesh.sortedObject.GetComponent<UIRenderer>();
							
							if(!Application.isPlaying) {
								DestroyImmediate(ur.Texture);
							}
							
							DestroyImmediate(ur);
						}
	
						if(subMesh.sortedObject.GetComponent<CanvasRenderer>()) {
							DestroyImmediate(subMesh.sortedObject.GetComponent<CanvasRenderer>());
						}
						
						if(!subMesh.sortedObject.GetComponent<MeshRenderer>()) {
							subMesh.sortedObject.AddComponent<MeshRenderer>();
						}
						
						// Reused children copy the sorting layer from the parent's renderer, while
						// new ones read it from the FlashScene.
						subMesh.sortedObject.GetComponent<Renderer>().sortingLayerName = parent.GetComponent<Renderer>().sortingLayerName;
						subMesh.sortedObject.GetComponent<Renderer>().sortingOrder = sortOrder;
					}
					
					break;
				}
			}
			
			if(! reusedExisting) {
				if(UICanvas) {
					subMesh.sortedObject = new GameObject("SubMesh - SortOrder(" + sortOrder + ")", new System.Type[] {typeof(UIRenderer), typeof(MeshFilter)});
				} else {
					subMesh.sortedObject = new GameObject("SubMesh - SortOrder(" + sortOrder + ")",
	                                                      new System.Type[] { typeof(MeshRenderer), typeof(MeshFilter) });
					subMesh.sortedObject.GetComponent<Renderer>().sortingLayerName = parent.GetComponent<FlashScene>().SortingLayerName;
					subMesh.sortedObject.GetComponent<Renderer>().sortingOrder = sortOrder;

					subMesh.sortedObject.GetComponent<Renderer>().sharedMaterial = parent.GetComponent<Renderer>().sharedMaterial;
				}
				subMesh.sortedObject.transform.parent = parent;
				subMesh.sortedObject.transform.localPosition = Vector3.zero;
			}
			
			// Buffers hold one quad per frame assigned to the submesh; quads visible now are
			// written and the rest are zero, so the vertex count stays fixed while frames change.
			Vector3[] verts = new Vector3[subMesh.numFrames*4];
			Vector2[] uvs = new Vector2[verts.Length];
			Color[] cols = new Color[verts.Length];
			int[] tris = new int[subMesh.numFrames*6];
			int v = 0;
			int t = 0;
			
			int numDrawnSprites = 0;
			
			for(int i=0; i<sceneData.numSprites; i++) {
				SSceneFrame currentTransform = sceneData.GetCurrentTransforms()[i];
				
				SSpriteInfo currentSprite = sceneData.spriteList[currentTransform.spriteId];
				
				if(!currentSprite.isMarker && currentTransform.submeshIndex != -1 &&
				   currentTransform.visible && subMeshes[currentTransform.submeshIndex] == subMesh) {
					for(int j=0; j<currentSprite.verts.Length; j++) {
						Matrix2x3 tempMatrix = defaultTransform * currentTransform.transform;
						
						if(flipTransform != Matrix2x3.identity) {
							tempMatrix = flipTransform * tempMatrix;
						}
						
						Vector2 tempVec2 = tempMatrix * currentSprite.verts[j];
						
						verts[v] = new Vector3(tempVec2.x - gameObjectOffset.x,
                                               tempVec2.y + gameObjectOffset.y,
                                               0f);
						cols[v] = currentTransform.colour * tintColor;
						uvs[v] = currentSprite.uvs[j];
						
						v++;
					}
					
					// Same two triangles per quad, (0,2,1) and (2,3,1), as the main mesh.
					tris[t] = 0 + (v - 4);
					t++;
					tris[t] = 2 + (v - 4);
					t++;
					tris[t] = 1 + (v - 4);
					t++;
					tris[t] = 2 + (v - 4);
					t++;
					tris[t] = 3 + (v - 4);
					t++;
					tris[t] = 1 + (v - 4);
					t++;
					
					numDrawnSprites++;
				}
			}
			
			// Unused quads keep valid triangles over zeroed vertices, so they draw nothing.
			for(int i=0; i<subMesh.numFrames-numDrawnSprites; i++) {
				for(int j=0; j<4; j++) {
					verts[v] = Vector3.zero;
					v++;
				}
				
				tris[t] = 0 + (v - 4);
				t++;
				tris[t] = 2 + (v - 4);
				t++;
				tris[t] = 1 + (v - 4);
				t++;
				tris[t] = 2 + (v - 4);
				t++;
				tris[t] = 3 + (v - 4);
				t++;
				tris[t] = 1 + (v - 4);
				t++;
			}
			
			// Only new children get a mesh built here; reused children receive new buffers through
			// EndSubMeshUpdate on the next draw.
			if(!reusedExisting) {
				MeshFilter mf = subMesh.sortedObject.GetComponent<MeshFilter>();
				
				if(!mf.sharedMesh) {
					mf.sharedMesh = new Mesh();
				}
				mf.sharedMesh.Clear();

                if(gtGameManager.instance && gtGameManager.instance.CurrentRenderer != gtGameManager.GfxDeviceRenderer.kGfxRendererD3D11) {
				    mf.sharedMesh.MarkDynamic();
                }
				mf.sharedMesh.vertices = verts;
				mf.sharedMesh.uv = uvs;
				mf.sharedMesh.SetTriangles(tris, 0);
				mf.sharedMesh.colors = cols;
			    mf.sharedMesh.Optimize();
				mf.sharedMesh.RecalculateBounds();
				mf.sharedMesh.RecalculateNormals();
				
				subMesh.sortedObject.GetComponent<Renderer>().enabled = true;
			}
			
			// The buffers are kept on the SubMesh so each per-frame update rewrites them in place.
			subMesh.verts = verts;
			subMesh.uvs = uvs;
			subMesh.tris = tris;
			subMesh.cols = cols;
			
			if(UICanvas) {
				UIRenderer ui = subMesh.sortedObject.GetComponent<UIRenderer>();
				
				if(ui) {
					UIVertex[] vertices = new UIVertex[verts.Length];
					
					if(vertices == null) {
						Debug.LogWarning("Verts for submesh uiRenderer not set");
						return;
					}
					
					for (int i = 0; i < vertices.Length; i += 4) {
						vertices[i] = UIVertex.simpleVert;
						vertices[i].position = subMesh.verts[i + 2];
						vertices[i].uv0 = subMesh.uvs[i + 2];
                        vertices[i].color = subMesh.cols[i + 2];
						
					    vertices[i+1] = UIVertex.simpleVert;
						vertices[i+1].position = subMesh.verts[i];
						vertices[i+1].uv0 = subMesh.uvs[i];
                        vertices[i+1].color = subMesh.cols[i];
						
					    vertices[i+2] = UIVertex.simpleVert;
						vertices[i+2].position = subMesh.verts[i + 1];
						vertices[i+2].uv0 = subMesh.uvs[i + 1];
                        vertices[i+2].color = subMesh.cols[i + 1];
						
					    vertices[i+3] = UIVertex.simpleVert;
						vertices[i+3].position = subMesh.verts[i + 3];
						vertices[i+3].uv0 = subMesh.uvs[i + 3];
                        vertices[i+3].color = subMesh.cols[i + 3];
		            }
                    ui.Vertices = vertices;
                    ui.SetVerticesDirty();
				}
			}
		}
		
		/// <summary>
		/// Resets the write cursor and drawn count; call before the first UpdateSubMeshSprites of a
		/// pass and finish with EndSubMeshUpdate.
		/// </summary>
		public void BeginSubMeshUpdate(SubMesh subMesh) {
			subMesh.vIndex = 0;
			subMesh.numSpritesDrawn = 0;
		}
		
		/// <summary>
		/// Appends this frame's quad to the submesh when the sprite and frame are visible, belong
		/// to this submesh and the sprite is not a text field. Vertex colour also includes the
		/// sprite's own colour. Buttons get their rectangle from corners 0 and 3.
		/// </summary>
		public void UpdateSubMeshSprites(SubMesh subMesh, SSceneFrame currentTransform) {
			LocalSprite currentSprite = localSprites[currentTransform.spriteId];
			
			Matrix2x3 tempMatrix = Matrix2x3.zero;
			Vector2 tempVec2 = Vector2.zero;
			
			if(!currentSprite.sprite.isMarker && currentTransform.submeshIndex != -1) {
				if(currentSprite.isVisible && currentTransform.visible && subMeshes[currentTransform.submeshIndex] == subMesh &&
				   !currentSprite.isTextField) {
					for(int i=0; i<currentSprite.sprite.verts.Length; i++) {
						Matrix2x3.Matrix2x3Multiply(ref tempMatrix, defaultTransform, currentTransform.transform);
						if(Application.isPlaying) {
							tempMatrix.Cw.x = CalcParallaxPos(tempMatrix.Cw.x, currentTransform.parallax);
						}
						
						if(flipTransform != Matrix2x3.identity) {
							Matrix2x3.Matrix2x3Multiply(ref tempMatrix, flipTransform, tempMatrix);
						}
						
						Matrix2x3.Vector2Multiply(ref tempVec2, tempMatrix, currentSprite.sprite.verts[i]);
						
						subMesh.verts[subMesh.vIndex].Set(tempVec2.x - gameObjectOffset.x,
                                                          tempVec2.y + gameObjectOffset.y,
                                                          0f);

						subMesh.cols[subMesh.vIndex] = currentTransform.colour * currentSprite.spriteColor * tintColor;
						subMesh.uvs[subMesh.vIndex] = currentSprite.sprite.uvs[i];
						
						subMesh.vIndex++;
					}
					
					subMesh.numSpritesDrawn++;
				}
				
				if(currentSprite.isButton) {
					if(currentSprite.isVisible) {
						// A visible button takes its corner from the quad at vIndex - 4 and its
						// size from the opposite corner at vIndex - 1.
						currentSprite.localPosition = subMesh.verts[subMesh.vIndex - 4];
						
						currentSprite.realWidth = Mathf.Abs(subMesh.verts[subMesh.vIndex - 1].x - currentSprite.localPosition.x);
						currentSprite.realHeight = Mathf.Abs(subMesh.verts[subMesh.vIndex - 1].y - currentSprite.localPosition.y);
					} else {					
						// A hidden button has no quad, so its corners are transformed again to
						// keep its rectangle current.
						Matrix2x3.Matrix2x3Multiply(ref tempMatrix, defaultTransform, currentTransform.transform);
						
						if(Application.isPlaying) {
							tempMatrix.Cw.x = CalcParallaxPos(tempMatrix.Cw.x, currentTransform.parallax);
						}
						
						if(flipTransform != Matrix2x3.identity) {
							Matrix2x3.Matrix2x3Multiply(ref tempMatrix, flipTransform, tempMatrix);
						}
						
						Matrix2x3.Vector2Multiply(ref tempVec2, tempMatrix, currentSprite.sprite.verts[0]);
						
	                    currentSprite.localPosition.Set(tempVec2.x - gameObjectOffset.x,
                                                        tempVec2.y + gameObjectOffset.y,
                                                        0f);
						
						Matrix2x3.Vector2Multiply(ref tempVec2, tempMatrix, currentSprite.sprite.verts[3]);
	
						currentSprite.realWidth = Mathf.Abs(tempVec2.x - gameObjectOffset.x - currentSprite.localPosition.x);
						currentSprite.realHeight = Mathf.Abs(tempVec2.y + gameObjectOffset.y - currentSprite.localPosition.y);
					}
				}
			}
		}
		
		/// <summary>
		/// Pads the quads not drawn this pass with zero vertices, then uploads the buffers to the
		/// shared mesh in edit mode or the instance mesh in play mode, clearing triangles first so
		/// the index check passes. In UI mode the child's existing UI vertices are updated with the
		/// 2,0,1,3 reordering.
		/// </summary>
		public void EndSubMeshUpdate(SubMesh subMesh) {
			for(int i=0; i<subMesh.numFrames-subMesh.numSpritesDrawn; i++) {
				for(int j=0; j<4; j++) {
					subMesh.verts[subMesh.vIndex] = Vector3.zero;
					subMesh.vIndex++;
				}
			}
			
			MeshFilter mf = subMesh.sortedObject.GetComponent<MeshFilter>();
			
			if(! Application.isPlaying) {
				if(!mf.sharedMesh) {
					mf.sharedMesh = new Mesh();
				} else {
					mf.sharedMesh.triangles = null;
					mf.sharedMesh.vertices = null;
					mf.sharedMesh.colors = null;
					mf.sharedMesh.uv = null;
				}
				
				mf.sharedMesh.vertices = subMesh.verts;
				mf.sharedMesh.colors = subMesh.cols;
				mf.sharedMesh.uv = subMesh.uvs;
				mf.sharedMesh.triangles = subMesh.tris;
				mf.sharedMesh.RecalculateBounds();
			} else {
				if(!mf.mesh) {
					mf.mesh = new Mesh();
				} else {
					mf.mesh.triangles = null;
					mf.mesh.vertices = null;
					mf.mesh.colors = null;
					mf.mesh.uv = null;
				}
				
				mf.mesh.vertices = subMesh.verts;
				mf.mesh.colors = subMesh.cols;
				mf.mesh.uv = subMesh.uvs;
				mf.mesh.triangles = subMesh.tris;
				mf.mesh.RecalculateBounds();
			}
			
			if(UICanvas) {
				UIRenderer ui = subMesh.sortedObject.GetComponent<UIRenderer>();
				
				if(ui) {
					UIVertex[] vertices = ui.Vertices;
					if(vertices == null) {
						Debug.LogWarning("Verts for submesh uiRenderer not set");
						return;
					}
					
					for (int i = 0; i < vertices.Length; i += 4) {
						vertices[i].position = subMesh.verts[i + 2];
						vertices[i].uv0 = subMesh.uvs[i + 2];
                        vertices[i].color = subMesh.cols[i + 2];
						
						vertices[i+1].position = subMesh.verts[i];
						vertices[i+1].uv0 = subMesh.uvs[i];
                        vertices[i+1].color = subMesh.cols[i];
						
						vertices[i+2].position = subMesh.verts[i + 1];
						vertices[i+2].uv0 = subMesh.uvs[i + 1];
                        vertices[i+2].color = subMesh.cols[i + 1];
						
						vertices[i+3].position = subMesh.verts[i + 3];
						vertices[i+3].uv0 = subMesh.uvs[i + 3];
                        vertices[i+3].color = subMesh.cols[i + 3];
		            }
		            
                    ui.SetVerticesDirty();
				}
			}
		}
		
		/// <summary>
		/// Keeps submesh children on the same sorting layer as the scene; UI-mode children are
		/// skipped.
		/// </summary>
		public override void SetSortingLayer (string layerName)
		{
			base.SetSortingLayer(layerName);
			
			if(!UICanvas) {
				for(int i=0;i<subMeshes.Count;i++) {
					if(subMeshes[i].sortedObject.GetComponent<MeshRenderer>()) {
						subMeshes[i].sortedObject.GetComponent<Renderer>().sortingLayerName = layerName;
					}
				}
			}
		}
		
		/// <summary>
		/// Splits sprites into submeshes between marker depths. Negated marker depths are kept in
		/// an ascending list; each non-marker frame strictly between two neighbours goes into
		/// SubMesh(low, high), and one at or above the last goes into SubMesh(last, -1). With
		/// markers at depth 10 and 20 the list is -20, -10: depth 15 joins (-20,-10), depth 5 joins
		/// (-10,-1) and depth 25 stays in the main mesh.
		/// </summary>
		void GenerateSubMeshes() {
			List<float> uniqueDepths = new List<float>();
			
			for(int frame=0; frame<sceneData.numTotalFrames; frame++) {
				SSceneFrame thisSceneFrame = sceneData.framesPool[frame];
				SSpriteInfo info = sceneData.spriteList[thisSceneFrame.spriteId];

				if(info.isMarker && !uniqueDepths.Contains(thisSceneFrame.depth)) {
					// Insertion keeps the list sorted ascending as it grows.
					if(uniqueDepths.Count == 0) {
						uniqueDepths.Add(-thisSceneFrame.depth);
					} else {
						bool inserted = false;
						for(int i=0;i<uniqueDepths.Count;i++) {
							if(-thisSceneFrame.depth < uniqueDepths[i]) {
								uniqueDepths.Insert(i, -thisSceneFrame.depth);
								inserted = true;
								break;
							}
						}
						if(!inserted) {
							uniqueDepths.Add(-thisSceneFrame.depth);
						}
					}
				}
			}
			
			for(int frame=0; frame<sceneData.numTotalFrames; frame++) {
				SSceneFrame thisSceneFrame = sceneData.framesPool[frame];
				SSpriteInfo info = sceneData.spriteList[thisSceneFrame.spriteId];
				float thisDepth = -thisSceneFrame.depth;
				
				if(!info.isMarker) {
					for(int i=0;i<uniqueDepths.Count+1;i++) {
						
						float high = 0;
						if(i < uniqueDepths.Count) {
							high = uniqueDepths[i];
						}
						
						// Index 0 has no lower neighbour, so the first range starts at index 1;
						// with no marker frames no sprite is split off.
						if(i == 0) { //Skip this iteration, required to do it the first time in order to satisfy the boolean
							continue;
						} else if(i == uniqueDepths.Count) {
							high = uniqueDepths[i-1];
							if(thisDepth >= high) {
								if(subMeshes.Count == 0) {
									SubMesh newSubMesh = new SubMesh(high, -1);
									// Each frame is passed the index its SubMesh has, or will
									// have, in subMeshes.
									newSubMesh.AddSceneFrame(thisSceneFrame, subMeshes.Count);
									subMeshes.Add(newSubMesh);
								} else {
									bool added = false;
									for(int j=0; j<subMeshes.Count; j++) {
										if(subMeshes[j].low == high && subMeshes[j].high == -1) {
											subMeshes[j].AddSceneFrame(thisSceneFrame, j);
											added = true;
											break;
										}
									}
									
									if(!added) {
										SubMesh newSubMesh = new SubMesh(high, -1);
										newSubMesh.AddSceneFrame(thisSceneFrame, subMeshes.Count);
										subMeshes.Add(newSubMesh);
									}
								}
							}
						} else {
							float low = uniqueDepths[i-1];
							
							if(thisDepth > low && thisDepth < high) {
								if(subMeshes.Count == 0) {
									SubMesh newSubMesh = new SubMesh(low, high);
									newSubMesh.AddSceneFrame(thisSceneFrame, subMeshes.Count);
									subMeshes.Add(newSubMesh);
								} else {
									bool added = false;
									for(int j=0;j<subMeshes.Count;j++) {
										if(subMeshes[j].low == low && subMeshes[j].high == high) {
											subMeshes[j].AddSceneFrame(thisSceneFrame, j);
											added = true;
											break;
										}
									}
									
									if(!added) {
										SubMesh newSubMesh = new SubMesh(low, high);
										newSubMesh.AddSceneFrame(thisSceneFrame, subMeshes.Count);
										subMeshes.Add(newSubMesh);
									}
								}
							}
						}
					}
				}
			}

			// Transforms are resolved before the children are built, since CreateSortedGameObject
			// reads the current frames.
			UpdateCurrentFrames();
			
			for(int j=0; j<subMeshes.Count; j++) {
				CreateSortedGameObject(gameObject.transform, subMeshes[j]);
			}
		}
		
		/// <summary>
		/// Half the scene size: 200 by 100 gives (100,50), so a vertex transformed to (100,-50)
		/// ends at (0,0).
		/// </summary>
		void CalculateGameObjectOffset() {
			gameObjectOffset = new Vector3(sceneData.width / 2, sceneData.height / 2, 0f);
		}
		
		/// <summary>
		/// For each sprite, clamps the rounded scene frame to that sprite's own frame range and
		/// looks up the pooled frame. A sprite starting at frame 10 with 5 frames uses local frame
		/// 0 at scene frame 8, 2 at frame 12 and 4 at frame 20. An out-of-range pool index logs and
		/// stops, leaving later sprites on their previous transforms.
		/// </summary>
		void UpdateCurrentFrames() {
			m_currentFrame = Mathf.RoundToInt(currentFrameFloat);

			int currentFrame = m_currentFrame;
			
			for(int i=0; i<sceneData.numSprites; i++) {
				int frame = currentFrame;
				int firstFrameIndex = currentFrame;
				
				if(currentFrame < sceneData.startFramesPerSprite[i]) {
					frame = 0;
				} else if(currentFrame > (sceneData.startFramesPerSprite[i] + (sceneData.numFramesPerSprite[i] - 1))) {
					frame = sceneData.numFramesPerSprite[i]-1;
				} else {
					frame = currentFrame - sceneData.startFramesPerSprite[i];
				}
				
				firstFrameIndex = sceneData.GetSpriteFirstFrameIndex(i) + frame;
				
				int index = sceneData.animFrames[firstFrameIndex];
				
				if(index >= sceneData.numTotalFrames) {
					gtLogger.LogWarning("rendering", "Anim update error - frame pool index too high");
					return;
				}
				
				sceneData.SetCurrentTransform(i, sceneData.framesPool[index]);
			}
		}
		
		/// <summary>
		/// Rewrites the main mesh and every submesh for the current frames in one pass over the
		/// sprites. Hidden sprites, text fields and submesh sprites become zero quads in the main
		/// mesh so its layout stays fixed. Markers are repositioned and activated, buttons and text
		/// fields get their positions, and the result goes to the UI vertices or to the mesh.
		/// </summary>
		void DrawCurrentFrames() {
			if(!m_meshFilter || (!meshRenderer && !uiRenderer)) {
				gtLogger.LogWarning("rendering", "FlashScene " + gameObject.name + " has no mesh filter or mesh renderer attached!");
				return;
			}

			Vector3[] vert;
			Color[] col;
			Vector2[] uvs;
			
			// Existing arrays are read back and rewritten, so their lengths must match the mesh
			// built at generation.
			if(!Application.isPlaying) {
				vert = m_meshFilter.sharedMesh.vertices;
				col = m_meshFilter.sharedMesh.colors;
				uvs = m_meshFilter.sharedMesh.uv;
 			} else {
				vert = m_meshFilter.mesh.vertices;
				col = m_meshFilter.mesh.colors;
				uvs = m_meshFilter.mesh.uv;
			}
			
			int vIndex = 0;

			bool[] markersVisible = new bool[markers.Length];
			for(int i=0;i<markers.Length;i++) {
				markersVisible[i] = true;
			}
			//Added this section of code in order to have to iterate through the scene data once
			for(int i=0; i<subMeshes.Count; i++) {
				BeginSubMeshUpdate(subMeshes[i]);
			}
			
			Matrix2x3 tempMatrix = Matrix2x3.zero;
			Vector2 tempVec2 = Vector2.zero, tempVec2Uv = Vector2.zero;
			for(int i=0; i<sceneData.numSprites; i++) {
				SSceneFrame currentTransform = sceneData.GetCurrentTransforms()[i];
				LocalSprite currentSprite = localSprites[currentTransform.spriteId];
				bool checkForVisibleMarker = true;
				
				if(! currentSprite.sprite.isMarker) {
					if(currentTransform.submeshIndex == -1) {
						if(currentSprite.isVisible && currentTransform.visible &&
						   checkForVisibleMarker && !currentSprite.isTextField) {
							for(int j=0; j<currentSprite.sprite.verts.Length; j++) {
								Matrix2x3.Matrix2x3Multiply(ref tempMatrix, defaultTransform, currentTransform.transform); // originalM = default(flashFromGL) since no camera matrix changes

								if(Application.isPlaying) {
									tempMatrix.Cw.x = CalcParallaxPos(tempMatrix.Cw.x, currentTransform.parallax);
                                }

                                if(flipTransform != Matrix2x3.identity) {
									Matrix2x3.Matrix2x3Multiply(ref tempMatrix, flipTransform, tempMatrix);
								}
								
								Matrix2x3.Vector2Multiply(ref tempVec2, tempMatrix, currentSprite.sprite.verts[j]);
								
								vert[vIndex].Set(tempVec2.x - gameObjectOffset.x,
                                                 tempVec2.y + gameObjectOffset.y,
                                                 0);
								
								// Colour combines the frame colour, the sprite's own colour and
								// the scene tint.
								col[vIndex] = currentTransform.colour * currentSprite.spriteColor * tintColor;
								uvs[vIndex] = currentSprite.sprite.uvs[j];
								
								vIndex++;
							}
						} else {
							for(int j=0; j<currentSprite.sprite.verts.Length; j++) {
								vert[vIndex].Set(0, 0, 0);
								vIndex++;
							}
						}
						
						// A visible button takes its rectangle from the quad just written; a
						// hidden one recomputes corners 0 and 3 from the transforms.
						if(currentSprite.isButton) {
							if(currentSprite.isVisible) {
								currentSprite.localPosition = vert[vIndex-4];
								currentSprite.realWidth = Mathf.Abs(vert[vIndex-1].x - currentSprite.localPosition.x);
								currentSprite.realHeight = Mathf.Abs(vert[vIndex-1].y - currentSprite.localPosition.y);	
							} else {
								Matrix2x3.Matrix2x3Multiply(ref tempMatrix, defaultTransform, currentTransform.transform); // originalM = default(flashFromGL) since no camera matrix changes

								if(Application.isPlaying) {
									tempMatrix.Cw.x = CalcParallaxPos(tempMatrix.Cw.x, currentTransform.parallax);
								}

								if(flipTransform != Matrix2x3.identity) {
									Matrix2x3.Matrix2x3Multiply(ref tempMatrix, flipTransform, tempMatrix);
								}
								
								Matrix2x3.Vector2Multiply(ref tempVec2, tempMatrix, currentSprite.sprite.verts[0]); // bottom left
								currentSprite.localPosition.Set(tempVec2.x - gameObjectOffset.x,
                                                                tempVec2.y + gameObjectOffset.y,
                                                                0f);
								
								Matrix2x3.Vector2Multiply(ref tempVec2, tempMatrix, currentSprite.sprite.verts[3]); // upper right
								currentSprite.realWidth = Mathf.Abs(tempVec2.x - gameObjectOffset.x - currentSprite.localPosition.x);
								currentSprite.realHeight = Mathf.Abs(tempVec2.y + gameObjectOffset.y - currentSprite.localPosition.y);
							}
						}
					} else { //(currentTransform.submeshIndex != -1)
						if(checkForVisibleMarker) {
							// Sprites owned by a submesh are written there, and the main mesh
							// keeps a zero quad in their place.
							UpdateSubMeshSprites(subMeshes[currentTransform.submeshIndex], currentTransform);
						}
						
						for(int j=0; j<currentSprite.sprite.verts.Length; j++) {
							vert[vIndex].Set(0, 0, 0);
							vIndex++;
						}
					}
				} else if(currentSprite.sprite.isMarker) {
					for(int j=0; j<markers.Length; j++) {
						Marker currentMarker = markers[j];
						
						if(currentMarker.spriteID == currentTransform.spriteId) {
							if(checkForVisibleMarker) {
								//Update marker data
								if(! currentMarker.HasOriginalPosition) {
									Vector2 mrkVec2 = Vector2.zero;
									
									Matrix2x3 mrkTmpMatrix = Matrix2x3.zero;
									Matrix2x3.Matrix2x3Multiply(ref mrkTmpMatrix, defaultTransform, currentTransform.transform);
									if(flipTransform != Matrix2x3.identity) {
										Matrix2x3.Matrix2x3Multiply(ref mrkTmpMatrix, flipTransform, mrkTmpMatrix);
									}
									Matrix2x3.Vector2Multiply(ref mrkVec2, mrkTmpMatrix, Vector2.zero);
									
									mrkVec2.x -= gameObjectOffset.x;
									mrkVec2.y += gameObjectOffset.y;
									
									currentMarker.OriginalPosition = new Vector3(mrkVec2.x, mrkVec2.y, 0f);
								}
								
								Matrix2x3.Matrix2x3Multiply(ref tempMatrix, defaultTransform, currentTransform.transform);
								if(Application.isPlaying) {
									tempMatrix.Cw.x = CalcParallaxPos(tempMatrix.Cw.x, currentTransform.parallax);
	                            }
	
								if(flipTransform != Matrix2x3.identity) {
									Matrix2x3.Matrix2x3Multiply(ref tempMatrix, flipTransform, tempMatrix);
								}
								
								Matrix2x3.Vector2Multiply(ref tempVec2, tempMatrix, Vector2.zero);
								
								currentMarker.gameObject.transform.localPosition = new Vector3(tempVec2.x - gameObjectOffset.x,
                                                                                               tempVec2.y + gameObjectOffset.y, 
                                                                                               0f);
								
                                
								currentMarker.SetSortingOrder((int)-currentTransform.depth);
								currentMarker.SetSortingLayer(SortingLayerName);

								markersVisible[j] = currentSprite.isVisible && currentTransform.visible;
							}
							
							break;
						}
					}
				}
				
				// Places a text field at the midpoint between its transformed origin and corner 3,
				// then applies the offset. With origin (0,0), corner 3 at (100,-40) and offset
				// (50,20), the position is (0 + 50 - 50, 0 - 20 + 20) = (0,0).
				if(currentSprite.isTextField) {
					Matrix2x3.Matrix2x3Multiply(ref tempMatrix, defaultTransform, currentTransform.transform); // originalM = default(flashFromGL) since no camera matrix changes
					// As in the other paths, parallax is applied only in play mode.
					if(Application.isPlaying) {
						tempMatrix.Cw.x = CalcParallaxPos(tempMatrix.Cw.x, currentTransform.parallax);
					}
					
					if(flipTransform != Matrix2x3.identity) {
						Matrix2x3.Matrix2x3Multiply(ref tempMatrix, flipTransform, tempMatrix);
					}
					
					Matrix2x3.Vector2Multiply(ref tempVec2, tempMatrix, tempVec2Uv);
					
					Vector3 newPos = new Vector3(tempVec2.x, tempVec2.y, 0f);

					Matrix2x3.Vector2Multiply(ref tempVec2, tempMatrix, currentSprite.sprite.verts[3]);

					newPos.x += (tempVec2.x - newPos.x) / 2 - gameObjectOffset.x; // text box the width of the sprite +  (spritewidht - textbox width)/2 - gameObject offset
					newPos.y += (tempVec2.y - newPos.y) / 2 + gameObjectOffset.y;
					currentSprite.localPosition = newPos;
				}
			}

			// Submeshes are padded and uploaded after every sprite has had a chance to write into
			// them.
			for(int i=0; i<subMeshes.Count; i++) {
				EndSubMeshUpdate(subMeshes[i]);
			}
			
			// markers
			for(int i=0; i<markersVisible.Length; i++) {
				markers[i].gameObject.SetActive(markersVisible[i]);
			}
			
			// UI mode copies positions, UVs and colours into the UI vertices with the 2,0,1,3
			// reordering; the other branches upload to the shared or instance mesh and recompute
			// bounds.
			if(UICanvas && uiRenderer) {
				UIVertex[] vertices = uiRenderer.Vertices;
				if(vertices == null) {
					Debug.LogWarning("Verts for uiRenderer not set");
					return;
				}
				for (int i = 0; i < vertices.Length; i += 4) {
					vertices[i].position = vert[i + 2];
					vertices[i].uv0 = uvs[i + 2];
                    vertices[i].color = col[i + 2];

					vertices[i+1].position = vert[i];
					vertices[i+1].uv0 = uvs[i];
                    vertices[i+1].color = col[i];

					vertices[i+2].position = vert[i + 1];
					vertices[i+2].uv0 = uvs[i + 1];
                    vertices[i+2].color = col[i + 1];

					vertices[i+3].position = vert[i + 3];
					vertices[i+3].uv0 = uvs[i + 3];
                    vertices[i+3].color = col[i + 3];
	            }
                
                uiRenderer.SetVerticesDirty();
			} else if(!Application.isPlaying) {
				m_meshFilter.sharedMesh.vertices = vert;
				
				m_meshFilter.sharedMesh.colors = col;
				
				m_meshFilter.sharedMesh.uv = uvs;
				
				m_meshFilter.sharedMesh.RecalculateBounds();
			} else {
				m_meshFilter.mesh.vertices = vert;
				
				m_meshFilter.mesh.colors = col;
				
				m_meshFilter.mesh.uv = uvs;
				
				m_meshFilter.mesh.RecalculateBounds();
			}
		}
		
	}
}
