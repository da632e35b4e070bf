/*
 * Builds and holds the runtime texture atlases, loads batched sprite files into an atlas, and
 * converts between Unity texture formats and its own pixel format codes. Initialize has to run
 * while the game is playing before GetAtlasByName can return anything; it picks the 2x source for
 * an atlas when the device is 2x and that atlas has one. LoadBLB2IntoAtlas clears the target
 * atlas, then stores each sprite entry, gathering three-patch and nine-patch pieces that share a
 * patch id into one stored sprite. The size helpers compute a pixel row stride padded to four
 * bytes and multiply it by the height.
 */
using UnityEngine;
using System.Collections.Generic;


namespace pellaNo.Manager
{
	public static class AtlasManager
	{
		/// <summary>
		/// The descriptions passed to Initialize; GetAtlasInfoByName searches the game manager's
		/// own array instead of this field.
		/// </summary>
		static TextureAtlasInfo[] textureAtlases;
		/// <summary>
		/// One atlas per description, at the same index; stays null until Initialize runs in play
		/// mode.
		/// </summary>
		static pellaNo.Rendering.TextureAtlas[] atlases;

		/// <summary>
		/// Outside play mode only the descriptions are stored and the atlas array is left as it
		/// was; a later call in play mode replaces the whole array.
		/// </summary>
		public static void Initialize(TextureAtlasInfo[] _textureAtlases)
		{
			textureAtlases = _textureAtlases;

			if(Application.isPlaying)
			{
				atlases = new pellaNo.Rendering.TextureAtlas[textureAtlases.Length];
				
				for(int currAtlas = 0; currAtlas < textureAtlases.Length; currAtlas++)
				{
					if(atlases[currAtlas] == null && Application.isPlaying)
					{
						// Uses the 2x source and sets Is2xMode only when both the device is 2x and
						// the description has a 2x source; otherwise the regular source is used,
						// even on a 2x device.
						if (gtHelpers.GetIs2xDevice () && textureAtlases [currAtlas].blta2x) { 
							atlases [currAtlas] = new pellaNo.Rendering.TextureAtlas (textureAtlases [currAtlas].atlasName, 
								textureAtlases [currAtlas].size, textureAtlases [currAtlas].pixelFormat, textureAtlases [currAtlas].blta2x);
							atlases [currAtlas].Is2xMode = true;
						}
						else {
							atlases [currAtlas] = new pellaNo.Rendering.TextureAtlas (textureAtlases [currAtlas].atlasName, 
								textureAtlases [currAtlas].size, textureAtlases [currAtlas].pixelFormat, textureAtlases [currAtlas].blta);
						}
					}
				}
			}
		}

		/// <summary>
		/// Creates the game manager if it is missing, then returns the first atlas whose name
		/// matches exactly; on no match, or before Initialize, it logs an error and returns null.
		/// </summary>
		public static pellaNo.Rendering.TextureAtlas GetAtlasByName(string atlasName)
		{
			if(!gtGameManager.instance)
				gtGameManager.CreateGameManager();

			if(gtGameManager.instance && atlases != null)
			{
				for(int atlasCoordIndex = 0; atlasCoordIndex < atlases.Length; atlasCoordIndex++)
				{
					if(atlases[atlasCoordIndex].AtlasName == atlasName) 
					{
						return atlases[atlasCoordIndex];
					}
				}
			}

			gtLogger.LogError("managers", "Atlas \"" + atlasName + "\" not found.");
			return null;
		}

		/// <summary>
		/// Unlike GetAtlasByName, a miss here returns null without logging.
		/// </summary>
		public static TextureAtlasInfo GetAtlasInfoByName(string atlasName)
		{
			if(!gtGameManager.instance)
				gtGameManager.CreateGameManager();

			for(int atlasCoordIndex = 0; atlasCoordIndex < gtGameManager.instance.textureAtlases.Length; atlasCoordIndex++)
			{
				if(gtGameManager.instance.textureAtlases[atlasCoordIndex].atlasName == atlasName) 
				{
					return gtGameManager.instance.textureAtlases[atlasCoordIndex];
				}
			}

			return null;
		}

		/// <summary>
		/// Only these three formats have conversions, bit depths and names below; any other value
		/// cast to this type falls through to the defaults in each of them.
		/// </summary>
		public enum blPixelFormat					// these must match blPixelFormat
		{
			RGB_888 = 1,
			RGBA_8888 = 2,
			RGBA_4444 = 5,	// it's 16 bits per pixel
		};

		/// <summary>
		/// Any Unity format not listed, for example ARGB32, maps to RGBA_8888.
		/// </summary>
		public static blPixelFormat UnityTexFmtToBLPixFmt(TextureFormat inputFormat)
		{
			switch(inputFormat)
			{
				case TextureFormat.RGB24: return AtlasManager.blPixelFormat.RGB_888;
				case TextureFormat.RGBA4444: return AtlasManager.blPixelFormat.RGBA_4444;
				case TextureFormat.RGBA32: return AtlasManager.blPixelFormat.RGBA_8888;
				default: break;
			}
			return AtlasManager.blPixelFormat.RGBA_8888;
		}
		
		/// <summary>
		/// The three listed formats round-trip with UnityTexFmtToBLPixFmt; anything else maps to
		/// RGBA32.
		/// </summary>
		public static TextureFormat BLPixFmtToUnityTexFmt(blPixelFormat inputFormat)
		{
			switch(inputFormat)
			{
				case AtlasManager.blPixelFormat.RGB_888: return TextureFormat.RGB24;
				case AtlasManager.blPixelFormat.RGBA_4444: return TextureFormat.RGBA4444;
				case AtlasManager.blPixelFormat.RGBA_8888: return TextureFormat.RGBA32;
				default: break;
			}
			return TextureFormat.RGBA32;
		}

		/// <summary>
		/// The loader is built against intoAtlas, and the shared overload reads that atlas back
		/// from the loader's pTextureAtlas.
		/// </summary>
		public static void LoadBLB2IntoAtlas(TextAsset blb2File, pellaNo.Rendering.TextureAtlas intoAtlas)
		{
			pellaNo.Rendering.Batch2DLoader loader = pellaNo.Rendering.Batch2DLoader.BlResourceMgr_LoadBatch2DLoaderInt(blb2File, intoAtlas);
			// The remaining logic is broken out so we may load a BLB2 without a TextAsset.
			LoadBLB2IntoAtlas(loader);
		}
		
		// Sometimes we want to use a downloaded file instead of a resource, so we need to parse it out into a loader object.
		public static void LoadBLB2IntoAtlas(pellaNo.Rendering.Batch2DLoader loader)
		{
			// A null loader, such as from a failed parse, logs and returns without touching any
			// atlas.
			if(loader == null)
			{
				gtLogger.LogError("managers", "Couldn't get HUD Atlas batch");
				return;
			}
			
			// The target atlas comes from the loader, not from a parameter, and the loader is
			// attached to it.
			pellaNo.Rendering.TextureAtlas intoAtlas = loader.pTextureAtlas;
			intoAtlas.BatchLoader = loader;
			
			// The count is read before ClearAtlas below, so the warning reports the sprites about
			// to be cleared.
			if(intoAtlas.WrittenCoords.Count > 0)
			{
				gtLogger.LogWarning("rendering", "Adding batched sprites to texture atlas \"" + intoAtlas.AtlasName + "\", which already contains " + intoAtlas.WrittenCoords.Count + " sprites. This may cause visual artifacts.");
			}
			
			intoAtlas.ClearAtlas(true);
		
			// Indexes already used as pieces of a patch group; the outer loop skips them so each
			// piece is stored once, inside its group.
			List<int> addedPatchSpriteIndexes = new List<int>();
			
			for(int currSprite = 0; currSprite < loader.pSprites.Length; currSprite++)
			{
				if(addedPatchSpriteIndexes.Contains(currSprite)) continue;
				
				pellaNo.Rendering.blBatch2DSpriteEntry currSpriteEntry = loader.pSprites[currSprite];
				
				// 0 is a single sprite, 1 a three-patch and 2 a nine-patch; entries with any other
				// value are skipped without a message.
				if(currSpriteEntry.nineOrThreePatch == 0)
				{
					byte[][] imageData = new byte[1][];
					
					byte[] blbsData;
					
					// Looks up the image under the current language code first, then under a
					// language-neutral name; if both are missing the whole load stops, keeping
					// sprites already stored and leaving every later entry unloaded.
					pellaNo.Rendering.SSpriteInfo blbsSpriteInfo = pellaNo.Rendering.SSpriteInfo.CreateFromExternalSpriteData(pellaNo.Rendering.SSpriteInfo.GetBLSPName(currSpriteEntry.width, currSpriteEntry.height, (uint)currSpriteEntry.dataHash, gtLocalizationManager.GetCurrentLanguageCode()), out blbsData, true);
					
					if(blbsSpriteInfo == null) 
					{
						blbsSpriteInfo = pellaNo.Rendering.SSpriteInfo.CreateFromExternalSpriteData(pellaNo.Rendering.SSpriteInfo.GetBLSPName(currSpriteEntry.width, currSpriteEntry.height, (uint)currSpriteEntry.dataHash, null), out blbsData, false);
						
						if(blbsSpriteInfo == null)
						{
							gtLogger.LogError("managers", "No Sprite found to add to atlas");
							return;
						}
					}
					
					// A one-element entry array gives single sprites the same shape as patch
					// sprites for StoredSprite.
					pellaNo.Rendering.blBatch2DSpriteEntry[] spriteEntry = new pellaNo.Rendering.blBatch2DSpriteEntry[1];
					spriteEntry[0] = currSpriteEntry;
					
					imageData[0] = blbsData;
					intoAtlas.StoreNewSprite(new pellaNo.Rendering.StoredSprite(blbsSpriteInfo, spriteEntry ), imageData);
				}
				else if(currSpriteEntry.nineOrThreePatch == 1)
				{
					pellaNo.Rendering.ThreePatch threePatch = new pellaNo.Rendering.ThreePatch();
					
					int numMatchingSprites = 0;
					
					pellaNo.Rendering.blBatch2DSpriteEntry[] spriteEntry = new pellaNo.Rendering.blBatch2DSpriteEntry[3];
					
					byte[][] imageData = new byte[3][];
					
					// The scan starts at currSprite so the first piece is included, and it takes
					// the first three entries with the same patchID. Each piece goes to the slot
					// given by its patchComponent, so components must be 0 to 2. Example: matches
					// at indexes 4, 7 and 9 with components 1, 0 and 2 fill slot 0 from 7, slot 1
					// from 4 and slot 2 from 9.
					for(int currPatchSprite = currSprite; currPatchSprite < loader.pSprites.Length; currPatchSprite++)
					{
						
						if(currSpriteEntry.patchID == loader.pSprites[currPatchSprite].patchID)
						{
							byte[] blbsData;
							
							pellaNo.Rendering.SSpriteInfo blbsSpriteInfo = pellaNo.Rendering.SSpriteInfo.CreateFromExternalSpriteData(pellaNo.Rendering.SSpriteInfo.GetBLSPName(loader.pSprites[currPatchSprite].width, loader.pSprites[currPatchSprite].height, (uint)loader.pSprites[currPatchSprite].dataHash, gtLocalizationManager.GetCurrentLanguageCode()), out blbsData, true);
							
							if(blbsSpriteInfo == null) 
							{
								blbsSpriteInfo = pellaNo.Rendering.SSpriteInfo.CreateFromExternalSpriteData(pellaNo.Rendering.SSpriteInfo.GetBLSPName(loader.pSprites[currPatchSprite].width, loader.pSprites[currPatchSprite].height, (uint)loader.pSprites[currPatchSprite].dataHash, null), out blbsData, false);
								
								if(blbsSpriteInfo == null)
								{
									gtLogger.LogError("managers", "No Sprite found to add to atlas");
									return;
								}
							}
							
							threePatch.sprites[loader.pSprites[currPatchSprite].patchComponent] = blbsSpriteInfo;
							
							addedPatchSpriteIndexes.Add(currPatchSprite);
							
							spriteEntry[loader.pSprites[currPatchSprite].patchComponent] = loader.pSprites[currPatchSprite];
							
							imageData[loader.pSprites[currPatchSprite].patchComponent] = blbsData;
							
							numMatchingSprites++;
							
							if(numMatchingSprites == 3) break;
						}
					}
					
					// With fewer than three matches nothing is stored, but the matched indexes are
					// already recorded, so they are not retried as later group starts.
					if(numMatchingSprites == 3)
					{
						intoAtlas.StoreNewSprite(new pellaNo.Rendering.StoredSprite(threePatch, spriteEntry), imageData);
					}
					else
					{
						gtLogger.LogWarning("managers", "Couldn't find all 3 patch sprites!");
					}
				}
				else if(currSpriteEntry.nineOrThreePatch == 2)
				{
					pellaNo.Rendering.NinePatch ninePatch = new pellaNo.Rendering.NinePatch();
					
					int numMatchingSprites = 0;
					
					byte[][] imageData = new byte[9][];
					
					pellaNo.Rendering.blBatch2DSpriteEntry[] spriteEntry = new pellaNo.Rendering.blBatch2DSpriteEntry[9];
					
					// Same gathering as the three-patch case, for nine pieces with components 0 to
					// 8.
					for(int currPatchSprite = currSprite; currPatchSprite < loader.pSprites.Length; currPatchSprite++)
					{
						if(currSpriteEntry.patchID == loader.pSprites[currPatchSprite].patchID)
						{
							byte[] blbsData;
							
							pellaNo.Rendering.SSpriteInfo blbsSpriteInfo = pellaNo.Rendering.SSpriteInfo.CreateFromExternalSpriteData(pellaNo.Rendering.SSpriteInfo.GetBLSPName(loader.pSprites[currPatchSprite].width, loader.pSprites[currPatchSprite].height, (uint)loader.pSprites[currPatchSprite].dataHash, gtLocalizationManager.GetCurrentLanguageCode()), out blbsData, true);
							
							if(blbsSpriteInfo == null) 
							{
								blbsSpriteInfo = pellaNo.Rendering.SSpriteInfo.CreateFromExternalSpriteData(pellaNo.Rendering.SSpriteInfo.GetBLSPName(loader.pSprites[currPatchSprite].width, loader.pSprites[currPatchSprite].height, (uint)loader.pSprites[currPatchSprite].dataHash, null), out blbsData, false);
								
								if(blbsSpriteInfo == null)
								{
									gtLogger.LogError("managers", "No Sprite found to add to atlas");
									return;
								}
							}
							
							ninePatch.sprites[loader.pSprites[currPatchSprite].patchComponent] = blbsSpriteInfo;
							
							addedPatchSpriteIndexes.Add(currPatchSprite);
							
							spriteEntry[loader.pSprites[currPatchSprite].patchComponent] = loader.pSprites[currPatchSprite];
							
							imageData[loader.pSprites[currPatchSprite].patchComponent] = blbsData;
							
							numMatchingSprites++;
							
							if(numMatchingSprites == 9) break;
						}
					}
					
					// An incomplete set stores nothing, and its pieces stay marked as used.
					if(numMatchingSprites == 9)
					{
						intoAtlas.StoreNewSprite(new pellaNo.Rendering.StoredSprite(ninePatch, spriteEntry), imageData);
					}
					else
					{
						gtLogger.LogWarning("managers", "Couldn't find all 9 patch sprites!");
					}
				}
			}
		}

		/// <summary>
		/// Example: RGB_888 with width 5 gives 15 bytes per row, padded to 16; a height of 10 then
		/// gives 160 bytes. An unknown format gives 0.
		/// </summary>
		public static int CalculateImageDataSize(blPixelFormat pixFmt, int width, int height)
		{
			return (CalculatePixelRowStride(pixFmt, width) * height);
		}
		
		/// <summary>
		/// Passes fullClear to every atlas; does nothing before Initialize has built the array.
		/// </summary>
		public static void ClearAtlases(bool fullClear = false)
		{
			if(atlases == null || atlases.Length < 1) return;

			foreach(var atlas in atlases)
			{
				atlas.ClearAtlas(fullClear);
			}
		}
		
		/// <summary>
		/// Destroys each atlas's material, and its main texture only when no source data backs it;
		/// the atlas array itself is kept.
		/// </summary>
		public static void Cleanup()
		{
			if(atlases == null || atlases.Length < 1) return;
			
			foreach(var atlas in atlases)
			{
				// A material already destroyed compares false in Unity, so a second Cleanup skips
				// these atlases.
				if(!atlas.AtlasMaterial)
					continue;
				
				// Only destroy the texture if it's a RAW-based texture (with no source BLTA file).  Otherwise it will delete the resource and every reference to it.
				if(atlas.AtlasMaterial.mainTexture && !atlas.BltaData) GameObject.DestroyImmediate(atlas.AtlasMaterial.mainTexture);
				
				GameObject.DestroyImmediate(atlas.AtlasMaterial);
			}
		}
		
		/// <summary>
		/// Returns lowercase names; any value not listed gives "invalid".
		/// </summary>
		public static string GetPixelFormatString(blPixelFormat pixelFormat)
		{
			switch(pixelFormat)
			{
			case blPixelFormat.RGB_888: return "rgb_888";
			case blPixelFormat.RGBA_4444: return "rgba_4444";
			case blPixelFormat.RGBA_8888: return "rgba_8888";
			}
			
			return "invalid";
		}
		
		/// <summary>
		/// Unknown formats give 0, which makes the row stride and image size 0.
		/// </summary>
		static int CalculateBitsPerPixel(blPixelFormat pixFmt)
		{
			switch(pixFmt)
			{
				case AtlasManager.blPixelFormat.RGBA_4444: return 16;
				case AtlasManager.blPixelFormat.RGB_888: return 24;
				case AtlasManager.blPixelFormat.RGBA_8888: return 32;
				default: return 0;
			}
		}
		
		/// <summary>
		/// Rounds up to a multiple of 4 by adding 3 and then clearing the two low bits: 13 becomes
		/// 16, 16 stays 16, and 0 stays 0.
		/// </summary>
		static int BlWordAlignOffset(int currOffsetInBytes)
		{
			return (currOffsetInBytes + 3) & ~3;
		}
		
		/// <summary>
		/// All three known bit depths are multiples of 8, so the division is exact; for example
		/// RGBA_4444 with width 3 gives 6 bytes, padded to 8.
		/// </summary>
		static int CalculatePixelRowStride(blPixelFormat pixFmt, int width)
		{
			// for row by row writing
			int pixelRowByteSize = CalculateBitsPerPixel(pixFmt) * width / 8;
			
			// word alignment for direct GPU updates.
			return BlWordAlignOffset(pixelRowByteSize);
		}
	}
}
