using UnityEngine;
using pellaNo.Objects;
using pellaNo.Collections;
using pellaNo.Manager;

namespace pellaNo
{
    namespace Rendering
    {
        /// <summary>
        /// 
        /// Sprite entry data read from a Batch2D file
        /// 
        /// </summary>
        public class blBatch2DSpriteEntry
        {
            public int index;
            public int width;
            public int height;
            public int dataHash;
            public int nineOrThreePatch;

            public int patchID;
            public int patchComponent;

            /// <summary>
            /// X Coordinate within the Texture Atlas
            /// </summary>
            public int x;

            /// <summary>
            /// Y Coordinate within the Texture Atlas
            /// </summary>
            public int y;
        };
        public class blBatch2DFileHeader
        {
            public int flags;
            public int width;
            public int height;
            public int numSprites;
            public int numScenes;
        }

        /// <summary>
        /// Loader for Batch2D
        /// </summary>
        public class Batch2DLoader
        {
            /// <summary>
            /// A FourCC tag plus a version number that LoadFile checks, so files with another tag
            /// or version are rejected before parsing.
            /// </summary>
            public static readonly int kBlBatch2DFileDataCode = gtHelpers.FourCC('B', 'L', 'B', '2');
            public static readonly int kBlBatch2DFileVersion = 3;

            /// <summary>
            /// Array of sprite entries
            /// </summary>
            public blBatch2DSpriteEntry[] pSprites;

            /// <summary>
            /// Hash of scenes used for fast lookup/validation of requested scenes/hud
            /// </summary>
            public gtHashTable<uint> pScenes;

            /// <summary>
            /// The sprite atlasing structure
            /// </summary>
            public TextureAtlas pTextureAtlas;

            /// <summary>
            /// Creates a new Batch2D Loader
            /// </summary>
            /// <param name="pTextureAtlas"> atlasing structure to load with sprites and scenes</param>
            /// <param name="pSpriteEntries"> wrapped sprite data </param>
            /// <param name="numSprites"> number of sprites in the atlas </param>
            /// <param name="pSceneEntries"> hashes of the scenes that require resources </param>
            /// <param name="numScenes"> number of scene/hud entries </param>
            public static Batch2DLoader BlBatch2DLoader_Create(TextureAtlas pTextureAtlas, blBatch2DSpriteEntry[] pSpriteEntries, int numSprites,
                uint[] pSceneEntries, int numScenes)
            {
                Batch2DLoader loader = new Batch2DLoader();

                loader.pTextureAtlas = pTextureAtlas;

                // Copies only the first numSprites entries; pSpriteEntries must hold at least that
                // many.
                loader.pSprites = new blBatch2DSpriteEntry[numSprites];

                for (int i = 0; i < numSprites; i++)
                {
                    loader.pSprites[i] = pSpriteEntries[i];
                }

                loader.pScenes = new gtHashTable<uint>(numScenes);

                for (int i=0; i < numScenes; i++)
                {
                    // Duplicate scene hashes are logged and dropped, so the table holds each hash
                    // once.
                    if(loader.pScenes.Contains(pSceneEntries[i]) == false)
                    {
                        loader.pScenes.Add(pSceneEntries[i], pSceneEntries[i]);
                    }
                    else
                    {
                        gtLogger.LogError("rendering", "Adding duplicate key to hashTable!");
                    }
                }

                return loader;
            }

            /// <summary>
            /// Loads resources into the loader structure
            /// </summary>
            /// <param name="blb2File"> A TextAsset structure of data to load</param>
            /// <param name="pTextureAtlas"> Allacated atlased structure to load with </param>
            public static Batch2DLoader BlResourceMgr_LoadBatch2DLoaderInt(TextAsset blb2File, TextureAtlas pTextureAtlas)
            {
                BlErrorCode errorCode;
                gtBuffer pBuffer = gtBufferManager.GetBufferFromPool();

                errorCode = gtFileManager.LoadFile(blb2File, kBlBatch2DFileDataCode, kBlBatch2DFileVersion, pBuffer);

                // The pooled buffer must be returned on every failure path, or the pool loses it.
                if ((int)errorCode != (int)BlErrorCode.kSuccess)
                {
                    gtBufferManager.FreeBuffer(pBuffer);
                    return null;
                }

                pBuffer.BeginRead();

                blBatch2DFileHeader header = new blBatch2DFileHeader();

                // The header is five int32 values read in this fixed order; the reads must match
                // the file layout exactly.
                header.flags = pBuffer.ReadInt32();
                header.width = pBuffer.ReadInt32();
                header.height = pBuffer.ReadInt32();
                header.numSprites = pBuffer.ReadInt32();
                header.numScenes = pBuffer.ReadInt32();

                int width = header.width;
                int height = header.height;

                // Flag bit 1 marks a file holding an extra sprite table. On devices that are not
                // 2x, the expected atlas size is halved: a 2048x1024 header then expects a
                // 1024x512 texture.
                if ((gtHelpers.GetBitState(header.flags, 1) && !gtHelpers.GetIs2xDevice()))
                {
                    width /= 2;
                    height /= 2;
                }

                // A texture that does not match the expected size means the atlas and the data
                // disagree, so loading stops.
                if (pTextureAtlas.atlasMaterial.mainTexture.width != width || pTextureAtlas.atlasMaterial.mainTexture.height != height)
                {
                    gtLogger.LogError("rendering", BlErrorCode.kBadData, string.Empty);
                    gtBufferManager.FreeBuffer(pBuffer);
                    return null;
                }
                blBatch2DSpriteEntry[] pHiSprites = new blBatch2DSpriteEntry[header.numSprites];

                // This table comes first in the file and must be read even when it is not used, so
                // that the reads after it stay aligned.
                if (gtHelpers.GetBitState(header.flags, 1))
                {
                    for (int i = 0; i < header.numSprites; i++)
                    {
                        pHiSprites[i] = new blBatch2DSpriteEntry();
                        pHiSprites[i].index = pBuffer.ReadInt32();
                        pHiSprites[i].width = pBuffer.ReadInt32();
                        pHiSprites[i].height = pBuffer.ReadInt32();
                        pHiSprites[i].dataHash = pBuffer.ReadInt32();
                        pHiSprites[i].nineOrThreePatch = pBuffer.ReadInt32();
                        pHiSprites[i].patchID = pBuffer.ReadInt32();
                        pHiSprites[i].patchComponent = pBuffer.ReadInt32();
                        pHiSprites[i].x = pBuffer.ReadInt32();
                        pHiSprites[i].y = pBuffer.ReadInt32();

                    }
                }

                // The second table is always present. Each entry is nine int32 values, 36 bytes.
                blBatch2DSpriteEntry[] pSprites = new blBatch2DSpriteEntry[header.numSprites];

                for (int i = 0; i < header.numSprites; i++)
                {
                    pSprites[i] = new blBatch2DSpriteEntry();
                    pSprites[i].index = pBuffer.ReadInt32();
                    pSprites[i].width = pBuffer.ReadInt32();
                    pSprites[i].height = pBuffer.ReadInt32();
                    pSprites[i].dataHash = pBuffer.ReadInt32();
                    pSprites[i].nineOrThreePatch = pBuffer.ReadInt32();
                    pSprites[i].patchID = pBuffer.ReadInt32();
                    pSprites[i].patchComponent = pBuffer.ReadInt32();
                    pSprites[i].x = pBuffer.ReadInt32();
                    pSprites[i].y = pBuffer.ReadInt32();
                }

                // The scene hashes follow the sprite tables as unsigned 32-bit values.
                uint[] pSceneEntries = new uint[header.numScenes];

                for (int i = 0; i < header.numScenes; i++)
                {
                    pSceneEntries[i] = pBuffer.ReadUInt32();
                }

                pBuffer.EndRead();
                gtBufferManager.FreeBuffer(pBuffer);

                Batch2DLoader result;

                // The table chosen here follows the same condition as the halving above; the two
                // must agree with each other.
                if (gtHelpers.GetBitState(header.flags, 1) && !gtHelpers.GetIs2xDevice())
                {
                    result = Batch2DLoader.BlBatch2DLoader_Create(pTextureAtlas, pHiSprites, header.numSprites, pSceneEntries, header.numScenes);
                }
                else
                {

                    result = Batch2DLoader.BlBatch2DLoader_Create(pTextureAtlas, pSprites, header.numSprites, pSceneEntries, header.numScenes);
                }

                return result;
            }
            
            /// <summary>
            /// Destroys a batch2D loader
            /// </summary>
            /// <param name="batch2D"> batch2D loader to destroy</param>
            private BlErrorCode BlBatch2DLoader_Destroy(Batch2DLoader batch2D)
            {
                batch2D.pScenes.Clear();
                batch2D.pSprites = null;
                return BlErrorCode.kSuccess;
            }

            /// <summary>
            /// Checks to see if a scene is able to be loaded from the wrapped atlas
            /// </summary>
            /// <param name="batch2D">batch2D atlas that has been loaded</param>
            /// <param name="sceneName">a hash of the scene/hud name that is required to be loaded</param>
            private bool BlBatch2DLoader_CanLoadScene(Batch2DLoader batch2D, uint sceneName)
            {
                return batch2D.pScenes.ContainsValue(sceneName);
            }

            /// <summary>
            /// Lookup method for locating a pre-loaded sprite within the atlas
            /// </summary>
            /// <param name="batch2D"> batch2D loader </param>
            /// <param name="spriteWidth"> width of the sprite </param>
            /// <param name="spriteHeight"> height of the sprite </param>
            /// <param name="spriteDataHash"> hash value for the sprite </param>
            private int BlBatch2DLoader_GetLoadedSpriteAtlasIndex(Batch2DLoader batch2D, int spriteWidth, int spriteHeight, int spriteDataHash)
            {
                // spriteDataHash is used directly as an array index, so it must lie between 0 and
                // numSprites-1, or this throws.
                blBatch2DSpriteEntry entry = batch2D.pSprites[spriteDataHash];
                if (entry == null)
                    return -1;

                return entry.index;
            }

            /// <summary>
            /// Loads an external sprite data container
            /// </summary>
            /// <param name="spriteWidth"> width of the sprite </param>
            /// <param name="spriteHeight"> height of the sprite </param>
            /// <param name="spriteDataHash"> dataHash of the sprite </param>
            private SSpriteInfo BlBatch2DLoader_LoadSpriteEntry(Batch2DLoader batch2D, int spriteWidth, int spriteHeight, int spriteDataHash, Vector2 spriteDims, int spriteName, float texelGap)
            {
                Batch2DLoader pBatch2D = batch2D;
                blBatch2DSpriteEntry entry = pBatch2D.pSprites[spriteDataHash];

                if (entry == null)
                    return null;

                // Only entries with index -1, meaning not packed into the atlas, are loaded from
                // an external file.
                if (entry.index != -1)
                    return null;

                // The external file name is built from the sprite's size and hash. For example,
                // 64, 32 and 7 give "bl2d_64_32_7.blsp".
                string spriteFileName = "bl2d_" + spriteWidth + "_" + spriteHeight + "_" + spriteDataHash + ".blsp";

                SSpriteInfo result = SSpriteInfo.CreateFromExternalSpriteData(spriteFileName);

                return result;
            }

            /// <summary>
            /// Retrieves the texture atlas from the loader
            /// </summary>
            /// <param name="batch2D"> loader to retreive the atlas from</param>
            private TextureAtlas BlBatch2DLoader_GetTextureAtlas(Batch2DLoader batch2D)
            {
                return batch2D.pTextureAtlas;
            }
        }
    }
}
