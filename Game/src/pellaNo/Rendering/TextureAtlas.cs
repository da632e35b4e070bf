/*
 * Packs sprites into one texture held by a material, keeping a list of the rectangles already used
 * in that texture and a list of the sprites stored in it. StoreNewSprite is the entry point. It
 * first reuses any stored sprite whose pieces match. Otherwise it either searches for free space
 * (AddSpriteToAtlas → FindSpaceInAtlas → CanPlaceSprite → CalcAlphaRegion) or places the sprite at
 * a position given in advance (the Blind methods). SetSpriteUVsToCoordinates then turns the chosen
 * rectangle into UVs. Removing or clearing sprites deletes their rectangles from writtenCoords so
 * the space can be chosen again. Passing file data to the constructor instead rebuilds the sprite
 * list through LoadData.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using pellaNo.Manager;

namespace pellaNo.Rendering
{
    /// <summary>
    /// Owns the atlas texture through atlasMaterial.mainTexture; every placement check measures
    /// against that texture's width and height, so the texture must be assigned before any sprite
    /// is added.
    /// </summary>
    public class TextureAtlas
    {
        #region Public Static Fields

        /// <summary>
        /// Four-character tag that gtFileManager.LoadFile is given, together with the version
        /// below, when reading a saved atlas.
        /// </summary>
        public static readonly int kBlTextureAtlasFileDataCode = gtHelpers.FourCC('B', 'L', 'T', 'A');
        public static readonly int kBlTextureAtlasFileVersion = 7;

        #endregion Public Static Fields
        #region Public Fields

        public Material atlasMaterial;

        #endregion Public Fields

        #region Private Fields

        private AtlasManager.blPixelFormat pixFmt;

        /// <summary>
        /// Rectangles taken in the texture, in texture pixels. This holds one entry per placed
        /// sprite, one for each three- or nine-patch block as a whole, and one for each sprite read
        /// from a file. FindSpaceInAtlas treats every entry as occupied.
        /// </summary>
        private List<SpriteCoordinates> writtenCoords = new List<SpriteCoordinates>();
        /// <summary>
        /// Sprites held by this atlas, in the order they were stored. Lookups return the first
        /// match in this order.
        /// </summary>
        private List<StoredSprite> storedSprites = new List<StoredSprite>();

        /// <summary>
        /// Non-null when a saved atlas was read; StoreNewSprite then skips the search for
        /// duplicates and the placement, and only appends.
        /// </summary>
        private TextAsset bltaData = null;
        /// <summary>
        /// In this class, FindSpaceInAtlas is the only code that sets this, and it only sets it to
        /// true. While it is true, every AddSpriteToAtlas, AddThreePatchToAtlas and
        /// AddNinePatchToAtlas call returns false. The public setter is the only way back to false.
        /// </summary>
        private bool atlasIsFull = false;

        private string name;
        private Vector2 size;

        /// <summary>
        /// Only checked for null: when set, storing a sprite that is not batched logs a warning.
        /// </summary>
        private Batch2DLoader batchLoader = null;
        private bool is2xMode = false;

        #endregion Private Fields
        
        #region Getters/Setters

        public List<StoredSprite> StoredSprites
        {
            get { return storedSprites; }
            set { storedSprites = value; }
        }

        public List<SpriteCoordinates> WrittenCoords
        {
            get { return writtenCoords; }
            set { writtenCoords = value; }
        }

        public AtlasManager.blPixelFormat AtlasPixelFormat
        {
            get { return pixFmt; }
            set { pixFmt = value; }
        }

		public TextAsset BltaData
		{
			get { return bltaData; }
			set { bltaData = value; }
		}

        public string AtlasName
        {
            get { return name; }
            set { name = value; }
        }

        public Vector2 AtlasSize
        {
            get { return size; }
            set { size = value; }
        }

        public Material AtlasMaterial
        {
            get { return atlasMaterial; }
            set { atlasMaterial = value; }
        }

        public Batch2DLoader BatchLoader
        {
            get { return batchLoader; }
            set { batchLoader = value; }
        }

        public bool AtlasIsFull
        {
            get { return atlasIsFull; }
            set { atlasIsFull = value; }
        }

        public bool Is2xMode
        {
            get { return is2xMode; }
            set { is2xMode = value; }
        }

        #endregion //Getters/Setters

        /// <summary>
        /// With no data, this makes an empty texture of the given size. On a 2x device that size is
        /// doubled unless either side would go above 4096; for example, 1024x2048 becomes
        /// 2048x4096, while 4096x1024 stays as it is and a warning is logged. With data, the size
        /// and pixel format come from the file through LoadData, not from the arguments.
        /// </summary>
        public TextureAtlas(string _name, Vector2 _size, AtlasManager.blPixelFormat _pixFmt, TextAsset newData = null)
        {
            name = _name;
            size = _size;
            pixFmt = _pixFmt;

            atlasMaterial = new Material(Shader.Find("Custom/Transparent Vertex Colour"));

            if (newData == null)
            {
                if (gtHelpers.GetIs2xDevice())
                {
                    Vector2 newSize = new Vector2(size.x * 2.0f, size.y * 2.0f);
                    if (newSize.x > 4096 || newSize.y > 4096)
                    {
                        gtLogger.LogWarning("Size of 2x texture is greater than 4096. This is not supported. Make sure the texture size for 1x devices is no greater than 2048 to prevent the texture being too large when it's size is doubled.");
                    }
                    else
                    {
                        size = newSize;
                    }
                }

                // Apply(false, true) uploads without mipmaps and marks the texture no longer
                // readable, so its pixels can't be read back from script afterwards.
                Texture2D tempTexture = new Texture2D((int)size.x, (int)size.y, AtlasManager.BLPixFmtToUnityTexFmt(pixFmt), false);
				tempTexture.Apply (false, true);
                atlasMaterial.mainTexture = tempTexture;
            }
            else
            {
                gtBuffer buf = gtBufferManager.GetBufferFromPool();
                // On success this also sets bltaData through the out parameter. That is what makes
                // the StoreNewSprite calls inside LoadData append without placing.
                BlErrorCode err = gtFileManager.LoadFile(newData, kBlTextureAtlasFileDataCode, kBlTextureAtlasFileVersion, buf, out bltaData);
                // kNotBlFile is accepted alongside kNone. Any other error frees the pooled buffer
                // and returns, so LoadData never runs and the texture name is not set.
                if (err != BlErrorCode.kNone && err != BlErrorCode.kNotBlFile)
                {
                    gtBufferManager.FreeBuffer(buf);
                    return;
                }

				LoadData (buf);
                gtBufferManager.FreeBuffer(buf);

                // Comes after LoadData because LoadData replaces mainTexture with a new texture.
                atlasMaterial.mainTexture.name = name;
            }
        }

        #region Public Functions

        /// <summary>
        /// Returns the stored instance the caller should keep, which may be an existing one rather
        /// than the argument. A match needs the same spriteType and, for each index up to the
        /// shorter of the two sprites arrays, the same hashVal, width and height. An empty sprites
        /// array therefore matches any stored sprite of the same type. Whether the add to the
        /// texture succeeds or fails, a sprite that did not match is appended to storedSprites.
        /// </summary>
        public StoredSprite StoreNewSprite(StoredSprite newStoredSprite, byte[][] imageDataList = null)
        {
            if (bltaData == null)
            {
                for (int j = 0; j < storedSprites.Count; ++j)
                {
                    if (newStoredSprite.spriteType != storedSprites[j].spriteType)
                    {
                        continue;
                    }

                    int length = Mathf.Min(storedSprites[j].sprites.Length, newStoredSprite.sprites.Length);
                    bool matchFound = true;
                    for (int i = 0; i < length; ++i)
                    {
                        if (storedSprites[j].sprites[i].hashVal != newStoredSprite.sprites[i].hashVal ||
                            storedSprites[j].sprites[i].spriteWidth != newStoredSprite.sprites[i].spriteWidth ||
                            storedSprites[j].sprites[i].spriteHeight != newStoredSprite.sprites[i].spriteHeight)
                        {
                            matchFound = false;
                            break;
                        }
                    }

                    if (matchFound)
                    {
                        // A batched request upgrades the shared entry so that ClearAtlas keeps it.
                        // A non-batched request never downgrades it.
                        if (newStoredSprite.isBatchedIn)
                        {
                            storedSprites[j].isBatchedIn = true;
                        }

                        // Reassigning the parameter has no effect outside; callers get the shared
                        // instance through the return value.
                        newStoredSprite = storedSprites[j];
                        return storedSprites[j];
                    }
                }

                // A sprite that is not batched gets a free spot found by searching. A batched
                // sprite is written at spritePositions[0], with no overlap check.
                if (!newStoredSprite.isBatchedIn)
                {
                    if (BatchLoader != null)
                    {
                        for (int i = 0; i < newStoredSprite.sprites.Length; ++i)
                        {
                            gtLogger.LogWarning("rendering", "Adding non-batched sprite \"" + newStoredSprite.sprites[i] + "\" to batched atlas: " + name + ". This may cause visual artifacts.");
                        }
                    }

                    if (imageDataList != null)
                    {
                        AddSpriteToAtlas(newStoredSprite, imageDataList);
                    }
                    else
                    {
                        AddSpriteToAtlas(newStoredSprite);
                    }
                }
                else
                {
                    if (imageDataList != null)
                    {
                        AddSpriteToAtlasBlind(newStoredSprite, (int)newStoredSprite.spritePositions[0].x, (int)newStoredSprite.spritePositions[0].y, imageDataList);
                    }
                    else
                    {
                        AddSpriteToAtlasBlind(newStoredSprite, (int)newStoredSprite.spritePositions[0].x, (int)newStoredSprite.spritePositions[0].y);
                    }
                }
            }

            storedSprites.Add(newStoredSprite);
            return storedSprites[storedSprites.Count - 1];
        }

        /// <summary>
        /// Flattens every stored sprite's pieces into one array, so a nine-patch contributes nine
        /// entries in index order.
        /// </summary>
        public SSpriteInfo[] GetAllSprites()
        {
            List<SSpriteInfo> allSprites = new List<SSpriteInfo>();
            for (int i = 0; i < storedSprites.Count; ++i)
            {
                for (int j = 0; j < storedSprites[i].sprites.Length; ++j)
                {
                    allSprites.Add(storedSprites[i].sprites[j]);
                }
            }

            return allSprites.ToArray();
        }

        /// <summary>
        /// Matches either the plain name or the hash of the given string against hashName. The
        /// first hit in storage order wins. On a miss it logs a warning and returns null, so
        /// callers must check for null.
        /// </summary>
        public SSpriteInfo GetSpriteByName(string spriteName)
        {
            for (int i = 0; i < storedSprites.Count; ++i)
            {
                for (int j = 0; j < storedSprites[i].sprites.Length; ++j)
                {
                    if (storedSprites[i].sprites[j].name == spriteName ||
                        storedSprites[i].sprites[j].hashName == gtHelpers.Hash(spriteName))
                    {
                        return storedSprites[i].sprites[j];
                    }
                }
            }

            gtLogger.LogWarning("rendering", "Sprite: " + spriteName + " not found in atlas: " + name);
            return null;
        }

        /// <summary>
        /// Same search as the string overload but on hashName alone, for callers that already hold
        /// the hash.
        /// </summary>
        public SSpriteInfo GetSpriteByName(int nameHash)
        {
            for (int i = 0; i < storedSprites.Count; ++i)
            {
                for (int j = 0; j < storedSprites[i].sprites.Length; ++j)
                {
                    if (storedSprites[i].sprites[j].hashName == nameHash)
                    {
                        return storedSprites[i].sprites[j];
                    }
                }
            }

            gtLogger.LogWarning("rendering", "Sprite: " + nameHash + " not found in atlas: " + name);
            return null;
        }

		/// <summary>
		/// Frees the sprite's rectangles in writtenCoords before removing it from the list, so
		/// later placements can reuse that space. A sprite the list does not contain is ignored.
		/// </summary>
		public void RemoveStoredSpriteFromAtlas(StoredSprite storedSprite)
		{
			if (storedSprites.Contains (storedSprite) == true) {
                ClearStoredSpriteFromWrittenCoords(storedSprite);
				storedSprites.Remove (storedSprite);
			}
		}

        /// <summary>
        /// Clear non-persistent textures, reducing number of sprites from atlas. Call before generating a fresh new batch to clear
        /// the texture atlas of useless sprites. 
        /// 
        /// AKA call this when reloading a batch like GameTypes or PlayerBubbles. 
        /// </summary>
        public void ClearAtlas(bool forceFullClear = false)
        {
            // A sprite is kept if it is batched, marked persistThroughClear (as every sprite read
            // from a file is), or still has references (numRefs > 0). Only sprites that are
            // dropped have their rectangles freed.
            if (!forceFullClear)
            {
                List<StoredSprite> tempStoredSprites = new List<StoredSprite>();
                //If spriteBatched, it's a non-cleared sprite!
                for (int i = 0; i < storedSprites.Count; ++i)
                {
                    if (storedSprites[i].isBatchedIn || storedSprites[i].persistThroughClear || storedSprites[i].numRefs > 0)
                    {
                        tempStoredSprites.Add(storedSprites[i]);
                    }
                    else
                    {
                        ClearStoredSpriteFromWrittenCoords(storedSprites[i]);
                    }
                }
                // Builds a new list rather than removing in place, so the indices are not shifted
                // during the loop.
                storedSprites.Clear();
                storedSprites = tempStoredSprites;
            }
            else
            {
                //Clear all, this will forcibly clear sprites, but left the texture in a dirty state with data that doesn't correspond with any sprite anymore.
                storedSprites.Clear();
            }
        }

        /// <summary>
        /// Same value as the AtlasIsFull property.
        /// </summary>
        public bool GetIsAtlasFull()
        {
            return atlasIsFull;
        }

        /// <summary>
        /// Only the first entry with the same width, height and imgDataHash is looked at. At the
        /// same x,y it is overwritten and nothing is added. At a different x,y it is removed and
        /// the new entry appended, so the same image is never tracked at two spots by this method.
        /// </summary>
        public void AddWrittenCoords(SpriteCoordinates newCoords)
        {
            for (int i = 0; i < writtenCoords.Count; ++i)
            {
                //Size match means it's replacing a similar coordinate!
                if (writtenCoords[i].w == newCoords.w &&
                    writtenCoords[i].h == newCoords.h && 
                    writtenCoords[i].imgDataHash == newCoords.imgDataHash)
                {
                    //If position matches, replace it so that it contains the new information!
                    if (writtenCoords[i].x == newCoords.x && writtenCoords[i].y == newCoords.y)
                    {
                        writtenCoords[i] = newCoords;
                        return;
                    }
                    else //Otherwise, remove this sprite!
                    {
                        writtenCoords.RemoveAt(i);
                        break;
                    }
                }
            }

            writtenCoords.Add(newCoords);
        }

        /// <summary>
        /// Returns true only when a new rectangle was reserved. In that case it is appended to
        /// writtenCoords, and its x,y are written into the object the caller passed, because
        /// workCoords refers to the same instance. If the same image is already placed, the
        /// caller's reference is switched to that existing entry and the method returns false. If
        /// no room is found, the reference becomes null and the atlas is marked full. Callers tell
        /// these three outcomes apart by the return value and by whether the coordinates are null.
        /// </summary>
        public bool FindSpaceInAtlas(ref SpriteCoordinates destSpriteCoords)
        {
            #region findSpace
            // Pixels of empty margin that CanPlaceSprite demands around the new rectangle.
            int gapSize = 3;
            SpriteCoordinates workCoords = destSpriteCoords;

            int bestWidth = destSpriteCoords.w;
            int bestHeight = destSpriteCoords.h;
            uint hash = destSpriteCoords.imgDataHash;

            // A 0x0 request reserves nothing and leaves the coordinates unchanged, so callers
            // treat it as a reuse with no pixels.
            if (bestWidth == 0 && bestHeight == 0)
            {
                return false;
            }

            bool canBePlaced = false;
            // Same width, height and imgDataHash is taken to mean the same pixels, so the existing
            // rectangle is shared instead of writing the image twice.
            for (int i = 0; i < writtenCoords.Count; ++i)
            {
                SpriteCoordinates coordCheck = writtenCoords[i];
                if (coordCheck.w == bestWidth &&
                    coordCheck.h == bestHeight &&
                    coordCheck.imgDataHash == hash)
                {
                    destSpriteCoords = coordCheck;
                    return false;
                }
            }
            
            if (!canBePlaced)
            {
                // The top-left corner is tried first; it is free only while nothing is within the
                // gap of it.
                workCoords.x = 0;
                workCoords.y = 0;
                canBePlaced = CanPlaceSprite(workCoords, gapSize);
            }

            if (!canBePlaced)
            {
                // Starting just past the texture means any valid candidate beats it. If nothing
                // fits, these values end up in workCoords, and the right-edge attempt below then
                // replaces them.
                int bestX = atlasMaterial.mainTexture.width + 1;
                int bestY = atlasMaterial.mainTexture.height + 1;

                bool anyPossible = false;
                // Up to five spots next to each existing rectangle are tried: to its right, past
                // its far y edge, to its left, at a lower y, and diagonally beyond both far edges.
                // The spot with the smallest x+y wins. Example: a neighbour at (0,0) that is 32x32
                // gives (35,3) first. The continue skips the remaining spots for that neighbour
                // once one is accepted.
                for (int i = 0; i < writtenCoords.Count; ++i)
                {
                    SpriteCoordinates coordCheck = writtenCoords[i];

                    workCoords.x = coordCheck.x + coordCheck.w + gapSize;
                    workCoords.y = coordCheck.y + gapSize;
                    if ((workCoords.x + workCoords.y) < bestX + bestY && CanPlaceSprite(workCoords, gapSize))
                    {
                        anyPossible = true;
                        bestX = workCoords.x;
                        bestY = workCoords.y;
                        continue;
                    }

                    workCoords.x = coordCheck.x + gapSize;
                    workCoords.y = coordCheck.y + coordCheck.h + gapSize;
                    if ((workCoords.x + workCoords.y) < bestX + bestY && CanPlaceSprite(workCoords, gapSize))
                    {
                        anyPossible = true;
                        bestX = workCoords.x;
                        bestY = workCoords.y;
                        continue;
                    }

                    workCoords.x = coordCheck.x - workCoords.w - gapSize;
                    workCoords.y = coordCheck.y + gapSize;
                    if ((workCoords.x + workCoords.y) < bestX + bestY && CanPlaceSprite(workCoords, gapSize))
                    {
                        anyPossible = true;
                        bestX = workCoords.x;
                        bestY = workCoords.y;
                        continue;
                    }

                    workCoords.x = coordCheck.x;
                    workCoords.y = coordCheck.y - coordCheck.h - workCoords.h - gapSize;
                    if ((workCoords.x + workCoords.y) < bestX + bestY && CanPlaceSprite(workCoords, gapSize))
                    {
                        anyPossible = true;
                        bestX = workCoords.x;
                        bestY = workCoords.y;
                        continue;
                    }

                    workCoords.x = coordCheck.x + coordCheck.w + workCoords.w + gapSize;
                    workCoords.y = coordCheck.y + coordCheck.h + workCoords.h + gapSize;
                    if ((workCoords.x + workCoords.y) < bestX + bestY && CanPlaceSprite(workCoords, gapSize))
                    {
                        anyPossible = true;
                        bestX = workCoords.x;
                        bestY = workCoords.y;
                        continue;
                    }
                }
                
                canBePlaced = anyPossible;
                workCoords.x = bestX;
                workCoords.y = bestY;
            }

            if (!canBePlaced)
            {
                // Last resort: flush against the right edge at y 0. The -1 is needed because
                // CanPlaceSprite rejects x+w equal to the width.
                workCoords.x = atlasMaterial.mainTexture.width - workCoords.w - 1;
                workCoords.y = 0;
                canBePlaced = CanPlaceSprite(workCoords, gapSize);
            }
            #endregion

            if (!canBePlaced)
            {
                gtLogger.LogError("rendering", "NOT ENOUGH ROOM IN TEXTURE ATLAS");
                // The caller's reference is set to null, so callers must test for null before
                // using the coordinates.
                destSpriteCoords = null;
                if (!atlasIsFull)
                {
                    atlasIsFull = true;
                }
                return false;
            }

            // The hash is written back because the early loop may have replaced nothing while the
            // caller's object lost no fields. This keeps the entry comparable by the duplicate
            // check above and by ClearStoredSpriteFromWrittenCoords.
            destSpriteCoords.imgDataHash = hash;
            writtenCoords.Add(destSpriteCoords);
            return true;
        }

        #endregion //Public Functions

        #region Private Functions



        /// <summary>
        /// Reads in order: the sprite count, width, height and pixel format. Then, for each sprite:
        /// pixel format, hashName, width, height, hashVal, four vertex Vector2s and four UV
        /// Vector2s. Fields must be read in exactly this sequence. The UVs are taken as stored, not
        /// recomputed from coordinates.
        /// </summary>
        private void LoadData(gtBuffer buffer)
        {
            buffer.BeginRead();
            int numSprites = buffer.ReadInt32();

            size.x = buffer.ReadInt32();
            size.y = buffer.ReadInt32();
            pixFmt = (AtlasManager.blPixelFormat)buffer.ReadInt32();

            // Replaces the texture made in the constructor, so the size and format stored in the
            // file are what the atlas uses.
            Texture2D newTex = new Texture2D((int)size.x, (int)size.y, AtlasManager.BLPixFmtToUnityTexFmt(pixFmt), false);
            newTex.Apply(false, true);
            atlasMaterial.mainTexture = newTex;

            for (int i = 0; i < numSprites; ++i)
            {
                SSpriteInfo newSpriteInfo = new SSpriteInfo();
                newSpriteInfo.isMarker = false;
                newSpriteInfo.pixelformat = (AtlasManager.blPixelFormat)buffer.ReadInt32();
                newSpriteInfo.hashName = buffer.ReadInt32();

                newSpriteInfo.spriteWidth = buffer.ReadInt32();
                newSpriteInfo.spriteHeight = buffer.ReadInt32();
                newSpriteInfo.hashVal = buffer.ReadInt32();

                newSpriteInfo.verts[0] = buffer.ReadVector2();
                newSpriteInfo.verts[1] = buffer.ReadVector2();
                newSpriteInfo.verts[2] = buffer.ReadVector2();
                newSpriteInfo.verts[3] = buffer.ReadVector2();

                newSpriteInfo.uvs[0] = buffer.ReadVector2();
                newSpriteInfo.uvs[1] = buffer.ReadVector2();
                newSpriteInfo.uvs[2] = buffer.ReadVector2();
                newSpriteInfo.uvs[3] = buffer.ReadVector2();

                // -1 and an empty resourceName mark the sprite as having no image data in a
                // separate resource.
                newSpriteInfo.imgDataIndex = -1;
                newSpriteInfo.resourceName = string.Empty;

                // Each sprite is stored as persistThroughClear so a plain ClearAtlas keeps it.
                StoredSprite sS = StoreNewSprite(new StoredSprite(newSpriteInfo));
                SpriteCoordinates sC = new SpriteCoordinates(0, 0, newSpriteInfo);
                writtenCoords.Add(sC);
                sS.persistThroughClear = true;

                // The check runs after the sprite is already stored, so a mismatching sprite stays
                // in the atlas, and the sprites after it in the file are not read.
                if (newSpriteInfo.pixelformat != pixFmt)
                {
                    gtLogger.LogError("rendering", "Adding sprite: " + newSpriteInfo.name +
                                  " to .blta atlas: " + name +
                                  " failed. Different pixel formats detected. (" + newSpriteInfo.pixelformat +
                                  " vs " + pixFmt + ")");
                    buffer.EndRead();
                    return;
                }
            }

			bool isNonPOT = false;
            if (isNonPOT)
            {	
				GL.IssuePluginEvent(1);
            }

            buffer.EndRead();
        }
			

        /// <summary>
        /// Turns a pixel rectangle into normalised UVs, moved in by one pixel on every side. uvs[0]
        /// and uvs[1] lie on the larger-y edge, uvs[2] and uvs[3] on the smaller-y edge. Example: x
        /// 100, y 50, w 20, h 10 on a 512x256 texture gives x from 101/512 to 119/512 and y from
        /// 51/256 to 59/256. The sprite object is changed in place.
        /// </summary>
        private void SetSpriteUVsToCoordinates(SpriteCoordinates spriteCoordinates, SSpriteInfo sprite)
        {
            Texture2D currTex = (Texture2D)atlasMaterial.mainTexture;

            float gapSize = 1.0f;

            sprite.uvs[0].x = (spriteCoordinates.x + 1.0f * gapSize) / currTex.width;
            sprite.uvs[0].y = (spriteCoordinates.y + (spriteCoordinates.h - 1.0f * gapSize)) / currTex.height;

            sprite.uvs[1].x = (spriteCoordinates.x + (spriteCoordinates.w - 1.0f * gapSize)) / currTex.width;
            sprite.uvs[1].y = sprite.uvs[0].y;

            sprite.uvs[2].x = sprite.uvs[0].x;
            sprite.uvs[2].y = (spriteCoordinates.y + 1.0f * gapSize) / currTex.height;

            sprite.uvs[3].x = sprite.uvs[1].x;
            sprite.uvs[3].y = sprite.uvs[2].y;
        }

        /// <summary>
        /// Each piece frees the first rectangle matching its hashVal and size. Pieces that share
        /// one image share one rectangle, so clearing one sprite can free space still used by
        /// another.
        /// </summary>
        private void ClearStoredSpriteFromWrittenCoords(StoredSprite storedSprite)
        {
            for (int i = 0; i < storedSprite.sprites.Length; ++i)
            {
                for (int j = 0; j < writtenCoords.Count; ++j)
                {
                    if (writtenCoords[j].imgDataHash == storedSprite.sprites[i].hashVal &&
                        writtenCoords[j].w == storedSprite.sprites[i].spriteWidth &&
                        writtenCoords[j].h == storedSprite.sprites[i].spriteHeight)
                    {
                        writtenCoords.RemoveAt(j);
                        break;
                    }
                }
            }

            // Patch blocks also own one rectangle for the whole block. It is found using the same
            // size and hash that AddThreePatchToAtlas and AddNinePatchToAtlas compute, and the two
            // must stay identical or the block rectangle is never freed.
            if (storedSprite.spriteType == RenderableSprite.SpriteTypes.THREE_PATCH ||
                storedSprite.spriteType == RenderableSprite.SpriteTypes.NINE_PATCH)
            {
                bool isNinePatch = storedSprite.spriteType == RenderableSprite.SpriteTypes.NINE_PATCH;
                int combinedWidth = storedSprite.sprites[0].spriteWidth + storedSprite.sprites[1].spriteWidth + storedSprite.sprites[2].spriteWidth;
                int combinedHeight = storedSprite.sprites[0].spriteHeight;
                if (isNinePatch)
                {
                    combinedHeight += storedSprite.sprites[3].spriteHeight + storedSprite.sprites[6].spriteHeight;
                }

                // The pieces' hashVals are summed as uint (overflow wraps), the sum is written as
                // decimal text, and that text is hashed. For example, hashVals 5, 7 and 9 sum to
                // 21, and the block hash is gtHelpers.Hash("21").
                uint combinedHash = 0;
                for (int i = 0; i < (isNinePatch ? 9 : 3); ++i)
                {
                    combinedHash += (uint)storedSprite.sprites[i].hashVal;
                }

                uint blockHash = (uint)gtHelpers.Hash(combinedHash.ToString());
                for (int j = 0; j < writtenCoords.Count; ++j)
                {
                    if (writtenCoords[j].imgDataHash == blockHash &&
                        writtenCoords[j].w == combinedWidth &&
                        writtenCoords[j].h == combinedHeight)
                    {
                        writtenCoords.RemoveAt(j);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Any type other than the two patch types, SINGLE included, is treated as one sprite using
        /// sprites[0] and the first image buffer if there is one.
        /// </summary>
        private bool AddSpriteToAtlas(StoredSprite sprite, byte[][] imageDataList = null)
        {
            switch (sprite.spriteType)
            {
                default:
                    if (imageDataList != null && imageDataList.Length > 0 && imageDataList[0] != null)
                    {
                        return AddSpriteToAtlas(sprite.sprites[0], imageDataList[0]);
                    }
                    return AddSpriteToAtlas(sprite.sprites[0]);
                case RenderableSprite.SpriteTypes.THREE_PATCH:
                    return AddThreePatchToAtlas(sprite, imageDataList);
                case RenderableSprite.SpriteTypes.NINE_PATCH:
                    return AddNinePatchToAtlas(sprite, imageDataList);
            }
        }

        /// <summary>
        /// Unlike the searching version, any type not listed here returns false without adding
        /// anything.
        /// </summary>
        private bool AddSpriteToAtlasBlind(StoredSprite sprite, int x, int y, byte[][] imageDataList = null)
        {
            switch (sprite.spriteType)
            {
                case RenderableSprite.SpriteTypes.SINGLE:
                    if (imageDataList != null && imageDataList.Length > 0 && imageDataList[0] != null)
                    {
                        return AddSpriteToAtlasBlind(sprite.sprites[0], x, y, imageDataList[0]);
                    }
                    return AddSpriteToAtlasBlind(sprite.sprites[0], x, y);
                case RenderableSprite.SpriteTypes.THREE_PATCH:
                    return AddThreePatchToAtlasBlind(sprite, x, y, imageDataList);
                case RenderableSprite.SpriteTypes.NINE_PATCH:
                    return AddNinePatchToAtlasBlind(sprite, x, y, imageDataList);
            }

            return false;
        }

        /// <summary>
        /// Returns true only when new pixels were reserved. If the same image already exists, the
        /// existing rectangle's UVs are given to this sprite and the method returns false. Any call
        /// made after the atlas is full returns false without setting UVs.
        /// </summary>
        private bool AddSpriteToAtlas(SSpriteInfo sprite, byte[] imageData = null)
        {
            if (sprite.pixelformat != pixFmt)
            {
                gtLogger.LogError("rendering", "Adding sprite " + sprite.name + " to atlas " + name + " failed. Different pixel formats detected. (" + sprite.pixelformat + " vs " + pixFmt + ")");
                return false;
            }

            SpriteCoordinates newSpriteCoordinates = new SpriteCoordinates(0, 0, sprite);
            bool foundSpace = FindSpaceInAtlas(ref newSpriteCoordinates);

            // A null here means FindSpaceInAtlas found no room.
            if (newSpriteCoordinates != null && !atlasIsFull)
            {
                if (foundSpace)
                {
                    if (imageData == null)
                    {
                        // Without resourceName, the file name is built from the size and unsigned
                        // hash. For example, a 32x16 sprite whose hashVal is -1 loads
                        // "ExternalSprites/bl2d_32_16_4294967295.blsp".
                        string textureFilePath = string.Empty;
                        if (string.IsNullOrEmpty(sprite.resourceName))
                        {
                            textureFilePath = "ExternalSprites/bl2d_" + sprite.spriteWidth + "_" + sprite.spriteHeight + "_" + (uint)sprite.hashVal + ".blsp";
                        }
                        else
                        {
                            textureFilePath = "ExternalSprites/" + sprite.resourceName;
                        }

                        gtBuffer buffer = gtBufferManager.GetBufferFromPool();
                        BlErrorCode err = SSpriteInfo.LoadSprite(null, textureFilePath, buffer);
                        if (err != BlErrorCode.kNone && err != BlErrorCode.kNotBlFile)
                        {
                            gtLogger.LogWarning("rendering", "Couldn't find external sprite: " + textureFilePath + " | " + sprite.name);
                            if (string.IsNullOrEmpty(sprite.resourceName))
                            {
                                gtLogger.Log("rendering", "Generated manually from w_h_hash");
                            }
                            gtBufferManager.FreeBuffer(buffer);
                            // Frees the rectangle FindSpaceInAtlas just reserved, since no pixels
                            // will be written there.
                            writtenCoords.Remove(newSpriteCoordinates);
                            return false;
                        }

                        // The sprite's imgDataIndex is the read offset in the loaded buffer; the
                        // int32 there is the byte length of the image data that follows it.
                        buffer.BeginRead(sprite.imgDataIndex);
                        int imageSize = buffer.ReadInt32();

                        if (imageSize < 0)
                        {
                            gtLogger.LogWarning("rendering", "Resource Name: " + textureFilePath + " Index: " + sprite.imgDataIndex + " Sz: " + imageSize + " Total: " + buffer.Size);
                            gtBufferManager.FreeBuffer(buffer);
                            return false;
                        }

                        imageData = buffer.ReadBytes(imageSize);
                        gtBufferManager.FreeBuffer(buffer);
                    }
                    
                    bool isNonPOT = false;
                    if (isNonPOT)
                    {
						GL.IssuePluginEvent(1);
                    }
                    else
                    {
                        return false;
                    }
                }
                
                SetSpriteUVsToCoordinates(newSpriteCoordinates, sprite);
                return foundSpace;
            }

            return false;
        }

        /// <summary>
        /// Writes at the given x,y with no search and no overlap check, so the caller is
        /// responsible for the position. Otherwise it loads image data the same way as the
        /// searching version.
        /// </summary>
        private bool AddSpriteToAtlasBlind(SSpriteInfo sprite, int x, int y, byte[] imageData = null)
        {
            if (sprite.pixelformat != pixFmt)
            {
                gtLogger.LogError("rendering", "Adding sprite " + sprite.name + " to atlas " + name + " failed. Different pixel formats detected. (" + sprite.pixelformat + " vs " + pixFmt + ")");
                return false;
            }

            if (imageData == null)
            {
                string textureFilePath = string.Empty;
                if (string.IsNullOrEmpty(sprite.resourceName))
                {
                    textureFilePath = "ExternalSprites/bl2d_" + sprite.spriteWidth + "_" + sprite.spriteHeight + "_" + (uint)sprite.hashVal + ".blsp";
                }
                else
                {
                    textureFilePath = "ExternalSprites/" + sprite.resourceName;
                }

                gtBuffer buffer = gtBufferManager.GetBufferFromPool();
                BlErrorCode err = SSpriteInfo.LoadSprite(null, textureFilePath, buffer);
                if (err != BlErrorCode.kNone && err != BlErrorCode.kNotBlFile)
                {
                    gtLogger.LogWarning("rendering", "Couldn't find external sprite: " + textureFilePath + " | " + sprite.name);
                    if (string.IsNullOrEmpty(sprite.resourceName))
                    {
                        gtLogger.Log("rendering", "Generated manually from w_h_hash");
                    }
                    gtBufferManager.FreeBuffer(buffer);
                    return false;
                }

                buffer.BeginRead(sprite.imgDataIndex);
                int imageSize = buffer.ReadInt32();

                if (imageSize < 0)
                {
                    gtLogger.LogWarning("rendering", "Resource Name: " + textureFilePath + " Index: " + sprite.imgDataIndex + " Sz: " + imageSize + " Total: " + buffer.Size);
                    gtBufferManager.FreeBuffer(buffer);
                    return false;
                }

                imageData = buffer.ReadBytes(imageSize);
                gtBufferManager.FreeBuffer(buffer);
            }

            bool isNonPOT = false;
            if (isNonPOT)
            {
				GL.IssuePluginEvent(1);
            }
            else
            {
                return false;
            }

            //We have to do some trickery here since we're adding it blind, we have to specify what this region "is".
            SpriteCoordinates addedCoords = new SpriteCoordinates(x, y, sprite);           
            AddWrittenCoords(addedCoords);
            SetSpriteUVsToCoordinates(addedCoords, sprite);
            return true;
        }

        /// <summary>
        /// Reserves one block as wide as the three pieces together and as tall as the first piece.
        /// The pieces are then laid left to right inside it. For example, widths 8, 32 and 8 at
        /// block x 100 put the pieces at x 100, 108 and 140, all at the block's y.
        /// </summary>
        private bool AddThreePatchToAtlas(StoredSprite threePatch, byte[][] imageDataList = null)
        {
            if (threePatch.spriteType != RenderableSprite.SpriteTypes.THREE_PATCH)
            {
                gtLogger.LogWarning("rendering", "Not a three patch!");
                return false;
            }

            int combinedWidth = threePatch.sprites[0].spriteWidth + threePatch.sprites[1].spriteWidth + threePatch.sprites[2].spriteWidth;
            int combinedHeight = threePatch.sprites[0].spriteHeight;
            uint combinedHash = 0;

            for (int i = 0; i < 3; ++i)
            {
                combinedHash += (uint)threePatch.sprites[i].hashVal;
            }

            // The block hash is derived from the pieces' hashes, so the same three images always
            // produce the same block hash, which is what lets the duplicate check in
            // FindSpaceInAtlas share the block.
            SpriteCoordinates newSpriteCoordinates = new SpriteCoordinates(0, 0, combinedWidth, combinedHeight, (uint)gtHelpers.Hash(combinedHash.ToString()));
            bool foundSpace = FindSpaceInAtlas(ref newSpriteCoordinates);

            if (newSpriteCoordinates != null && !atlasIsFull)
            {
                for (int i = 0; i < 3; ++i)
                {
                    SSpriteInfo indivSprite = threePatch.sprites[i];
                    int newX = newSpriteCoordinates.x;
                    int newY = newSpriteCoordinates.y;

                    switch (i)
                    {
                        case 0:
                            break;
                        case 1:
                            newX += threePatch.sprites[0].spriteWidth;
                            break;
                        case 2:
                            newX += threePatch.sprites[0].spriteWidth + threePatch.sprites[1].spriteWidth;
                            break;
                    }

                    // If the block was newly reserved, each piece is written at its offset.
                    // Otherwise the block already exists, and only UVs are computed, pointing into
                    // that existing block.
                    if (foundSpace)
                    {
                        if (imageDataList != null && imageDataList.Length > i && imageDataList[i] != null)
                        {
                            AddSpriteToAtlasBlind(indivSprite, newX, newY, imageDataList[i]);
                        }
                        else
                        {
                            AddSpriteToAtlasBlind(indivSprite, newX, newY);
                        }
                    }
                    else
                    {
                        SetSpriteUVsToCoordinates(new SpriteCoordinates(newX, newY, indivSprite), indivSprite);
                    }
                }

                return foundSpace;
            }

            return false;
        }

        /// <summary>
        /// Places the three pieces from the given corner with the same offsets as
        /// AddThreePatchToAtlas. It reserves no block rectangle, and it returns true whatever the
        /// pieces' own adds return.
        /// </summary>
        private bool AddThreePatchToAtlasBlind(StoredSprite threePatch, int x, int y, byte[][] imageDataList = null)
        {
            if (threePatch.spriteType != RenderableSprite.SpriteTypes.THREE_PATCH)
            {
                gtLogger.LogWarning("rendering", "Not a three patch!");
                return false;
            }

            #region addSprites
            for (int i = 0; i < 3; ++i)
            {
                SSpriteInfo indivSprite = threePatch.sprites[i];
                int newX = x;
                int newY = y;

                switch (i)
                {
                    case 0:
                        break;
                    case 1:
                        newX += threePatch.sprites[0].spriteWidth;
                        break;
                    case 2:
                        newX += threePatch.sprites[0].spriteWidth + threePatch.sprites[1].spriteWidth;
                        break;
                }

                if (imageDataList != null && imageDataList.Length > i && imageDataList[i] != null)
                {
                    AddSpriteToAtlasBlind(indivSprite, newX, newY, imageDataList[i]);
                }
                else
                {
                    AddSpriteToAtlasBlind(indivSprite, newX, newY);
                }
            }
            #endregion

            return true;
        }

        /// <summary>
        /// Reserves one block sized by the widths of the first row and the heights of the first
        /// column, then lays out a 3x3 grid in it. Pieces 0 to 2 are at the largest y, 3 to 5 in
        /// the middle, and 6 to 8 at the block's own y. Each row's x offsets use the widths of the
        /// earlier pieces in that row.
        /// </summary>
        private bool AddNinePatchToAtlas(StoredSprite ninePatch, byte[][] imageDataList = null)
        {
            if (ninePatch.spriteType != RenderableSprite.SpriteTypes.NINE_PATCH)
            {
                gtLogger.LogWarning("rendering", "Not a nine patch!");
                return false;
            }

            int combinedWidth = ninePatch.sprites[0].spriteWidth + ninePatch.sprites[1].spriteWidth + ninePatch.sprites[2].spriteWidth;
            int combinedHeight = ninePatch.sprites[0].spriteHeight + ninePatch.sprites[3].spriteHeight + ninePatch.sprites[6].spriteHeight;
            uint combinedHash = 0;

            for (int i = 0; i < 9; ++i)
            {
                combinedHash += (uint)ninePatch.sprites[i].hashVal;
            }

            SpriteCoordinates newSpriteCoordinates = new SpriteCoordinates(0, 0, combinedWidth, combinedHeight, (uint)gtHelpers.Hash(combinedHash.ToString()));
            bool foundSpace = FindSpaceInAtlas(ref newSpriteCoordinates);

            if (newSpriteCoordinates != null && !atlasIsFull)
            {
                #region addSprites
                for (int i = 0; i < 9; ++i)
                {
                    SSpriteInfo indivSprite = ninePatch.sprites[i];
                    int newX = newSpriteCoordinates.x;
                    int newY = newSpriteCoordinates.y;

                    switch (i)
                    {
                        case 0:
                            // Example: with piece 6 8 pixels high and piece 3 16 pixels high, the
                            // row of pieces 0 to 2 starts 24 pixels above the block's y.
                            newY += ninePatch.sprites[6].spriteHeight + ninePatch.sprites[3].spriteHeight;
                            break;
                        case 1:
                            newX += ninePatch.sprites[0].spriteWidth;
                            newY += ninePatch.sprites[6].spriteHeight + ninePatch.sprites[3].spriteHeight;
                            break;
                        case 2:
                            newX += ninePatch.sprites[0].spriteWidth + ninePatch.sprites[1].spriteWidth;
                            newY += ninePatch.sprites[6].spriteHeight + ninePatch.sprites[3].spriteHeight;
                            break;
                        case 3:
                            newY += ninePatch.sprites[6].spriteHeight;
                            break;
                        case 4:
                            newX += ninePatch.sprites[3].spriteWidth;
                            newY += ninePatch.sprites[6].spriteHeight;
                            break;
                        case 5:
                            newX += ninePatch.sprites[3].spriteWidth + ninePatch.sprites[4].spriteWidth;
                            newY += ninePatch.sprites[6].spriteHeight;
                            break;
                        case 6:
                            break;
                        case 7:
                            newX += ninePatch.sprites[6].spriteWidth;
                            break;
                        case 8:
                            newX += ninePatch.sprites[6].spriteWidth + ninePatch.sprites[7].spriteWidth;
                            break;
                    }

                    // The same split as for three-patches: new pixels are written when the block
                    // is new, and UVs are only computed when the block is shared.
                    if (foundSpace)
                    {
                        if (imageDataList != null && imageDataList.Length > i && imageDataList[i] != null)
                        {
                            AddSpriteToAtlasBlind(indivSprite, newX, newY, imageDataList[i]);
                        }
                        else
                        {
                            AddSpriteToAtlasBlind(indivSprite, newX, newY);
                        }
                    }
                    else
                    {
                        SetSpriteUVsToCoordinates(new SpriteCoordinates(newX, newY, indivSprite), indivSprite);
                    }
                }
                #endregion

                return foundSpace;
            }

            return false;
        }

        /// <summary>
        /// Uses the same grid as AddNinePatchToAtlas, starting from the given corner, but reserves
        /// no block rectangle and always returns true once the type check passes.
        /// </summary>
        private bool AddNinePatchToAtlasBlind(StoredSprite ninePatch, int x, int y, byte[][] imageDataList = null)
        {
            if (ninePatch.spriteType != RenderableSprite.SpriteTypes.NINE_PATCH)
            {
                gtLogger.LogWarning("rendering", "Not a nine patch!");
                return false;
            }
      
            #region addSprites
            for (int i = 0; i < 9; ++i)
            {
                SSpriteInfo indivSprite = ninePatch.sprites[i];
                int newX = x;
                int newY = y;

                switch (i)
                {
                    case 0:
                        newY += ninePatch.sprites[6].spriteHeight + ninePatch.sprites[3].spriteHeight;
                        break;
                    case 1:
                        newX += ninePatch.sprites[0].spriteWidth;
                        newY += ninePatch.sprites[6].spriteHeight + ninePatch.sprites[3].spriteHeight;
                        break;
                    case 2:
                        newX += ninePatch.sprites[0].spriteWidth + ninePatch.sprites[1].spriteWidth;
                        newY += ninePatch.sprites[6].spriteHeight + ninePatch.sprites[3].spriteHeight;
                        break;
                    case 3:
                        newY += ninePatch.sprites[6].spriteHeight;
                        break;
                    case 4:
                        newX += ninePatch.sprites[3].spriteWidth;
                        newY += ninePatch.sprites[6].spriteHeight;
                        break;
                    case 5:
                        newX += ninePatch.sprites[3].spriteWidth + ninePatch.sprites[4].spriteWidth;
                        newY += ninePatch.sprites[6].spriteHeight;
                        break;
                    case 6:
                        break;
                    case 7:
                        newX += ninePatch.sprites[6].spriteWidth;
                        break;
                    case 8:
                        newX += ninePatch.sprites[6].spriteWidth + ninePatch.sprites[7].spriteWidth;
                        break;
                }

                if (imageDataList != null && imageDataList.Length > i && imageDataList[i] != null)
                {
                    AddSpriteToAtlasBlind(indivSprite, newX, newY, imageDataList[i]);
                }
                else
                {
                    AddSpriteToAtlasBlind(indivSprite, newX, newY);
                }
            }
            #endregion

            return true;
       }

       /// <summary>
       /// A spot fails if it reaches or passes the texture's right or far edge; x+w equal to the
       /// width is already rejected. It also fails if its area, grown by the gap, overlaps any
       /// taken rectangle. Only the new rectangle is grown, and the overlap test uses strict
       /// comparisons, so grown regions that only touch are accepted.
       /// </summary>
       private bool CanPlaceSprite(SpriteCoordinates sCoords, int gap)
        {
            if (sCoords.x + sCoords.w >= atlasMaterial.mainTexture.width ||
                sCoords.y + sCoords.h >= atlasMaterial.mainTexture.height ||
                sCoords.x < 0 || sCoords.y < 0)
            {
                return false;
            }

            SpriteCoordinates newCoordsAlpha;
            CalcAlphaRegion(sCoords, gap, out newCoordsAlpha);

            for (int i = writtenCoords.Count - 1; i >= 0; --i)
            {
                SpriteCoordinates otherCoordsAlpha = writtenCoords[i];
                if (newCoordsAlpha.x < otherCoordsAlpha.x + otherCoordsAlpha.w &&
                    newCoordsAlpha.x + newCoordsAlpha.w > otherCoordsAlpha.x &&
                    newCoordsAlpha.y < otherCoordsAlpha.y + otherCoordsAlpha.h &&
                    newCoordsAlpha.y + newCoordsAlpha.h > otherCoordsAlpha.y)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Grows the rectangle by the gap on every side and clips the result to the texture.
        /// Example: with gap 3, (10,10) at 20x20 becomes (7,7) at 26x26. When x or y is not more
        /// than the gap, that side starts at 0 and loses one gap of its size.
        /// </summary>
        private void CalcAlphaRegion(SpriteCoordinates sCoords, int gap, out SpriteCoordinates alphaCoords)
        {
            alphaCoords = new SpriteCoordinates(0, 0, sCoords.w + (gap * 2), sCoords.h + (gap * 2), 0);
            if (sCoords.x > gap)
            {
                alphaCoords.x = sCoords.x - gap;
            }
            else
            {
                alphaCoords.x = 0;
                alphaCoords.w -= gap - alphaCoords.x;
            }

            if (sCoords.y > gap)
            {
                alphaCoords.y = sCoords.y - gap;
            }
            else
            {
                alphaCoords.y = 0;
                alphaCoords.h -= gap - alphaCoords.y;
            }

            if (alphaCoords.x + alphaCoords.w > atlasMaterial.mainTexture.width)
            {
                alphaCoords.w = atlasMaterial.mainTexture.width - alphaCoords.x;
            }

            if (alphaCoords.y + alphaCoords.h > atlasMaterial.mainTexture.height)
            {
                alphaCoords.h = atlasMaterial.mainTexture.height - alphaCoords.y;
            }
        }

        #endregion //Private Functions
    }
}
