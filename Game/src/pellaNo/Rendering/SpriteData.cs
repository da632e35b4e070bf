/*
 * Reads external sprite resources: a record with marker flag, pixel format, size, hash and four
 * vertices, optionally followed by length-prefixed image bytes. Every factory zeroes the UVs and
 * stores in imgDataIndex the buffer position just after the vertices. Resource names are built
 * from width, height, hash and an optional language code, and CreateFromSpriteHeader tries the
 * language name before the plain one. SSpriteHeader holds the per-sprite data from scene files,
 * where '$' separates a sprite name from its slot.
 */
using UnityEngine;
using System;
using pellaNo.Manager;
using pellaNo.Objects;

namespace pellaNo.Rendering
{
	[Serializable]
	public class SSpriteInfo
	{
		public static readonly int kBlSpriteFileDataCode = gtHelpers.FourCC( 'B', 'L', 'S', 'P' );
		public static readonly int kBlSpriteFileVersion = 5;
		
#region Variables
		public SpriteType spriteType;
		public String name;
		public int hashName;
		
		public String resourceName;
		public int hashVal;
		public int spriteWidth;
		public int spriteHeight;
		
		public bool isMarker;
		public AtlasManager.blPixelFormat pixelformat;
		
		public Vector2[] verts;
		public Vector2[] uvs;
		
		public int imgDataIndex;
#endregion Variables
		
#region Constructor & Destructor
		public SSpriteInfo( )
		: base( )
		{
			verts = new Vector2[4];
			uvs = new Vector2[4];
		}
#endregion
		
#region Creation
		/// <summary>
		/// For example, 64, 32 and hash 7 give "bl2d_64_32_7.blsp"; a language code is added before
		/// the extension.
		/// </summary>
		public static string GetBLSPName( int spriteWidth, int spriteHeight, uint spriteHash, string langCode = null )
		{
			if ( langCode == null )
			{
				return string.Format("bl2d_{0}_{1}_{2}.blsp", spriteWidth, spriteHeight, spriteHash);
			} else {
				return string.Format("bl2d_{0}_{1}_{2}_{3}.blsp", spriteWidth, spriteHeight, spriteHash, langCode);
			}
			
		}
		
		/// <summary>
		/// Calls BeginRead itself, then reads the same fields as the factories and leaves
		/// imgDataIndex at the position after the vertices.
		/// </summary>
		public void UpdateWithExternalSpriteData( gtBuffer buffer )
		{
			buffer.BeginRead( );
			
			isMarker = buffer.ReadBool( );
			pixelformat = (AtlasManager.blPixelFormat)buffer.ReadInt32( );
			spriteWidth = buffer.ReadInt32( );
			spriteHeight = buffer.ReadInt32( );
			
			hashVal = buffer.ReadInt32( );		
			
			verts[0] = buffer.ReadVector2( );
			verts[1] = buffer.ReadVector2( );
			verts[2] = buffer.ReadVector2( );
			verts[3] = buffer.ReadVector2( );
			
			uvs[0] = Vector2.zero;
			uvs[1] = Vector2.zero;
			uvs[2] = Vector2.zero;
			uvs[3] = Vector2.zero;
			
			imgDataIndex = buffer.Index;
		}
		
		/// <summary>
		/// Accepts kNotBlFile as well as success. On any other error it returns without changing
		/// the sprite, and resourceName is set only after a read.
		/// </summary>
		public void UpdateWithExternalSpriteData( String _resourceName )
		{
			gtBuffer buffer = gtBufferManager.GetBufferFromPool( );
			
			BlErrorCode success = gtFileManager.LoadFileFromResource( "ExternalSprites", _resourceName, kBlSpriteFileDataCode, kBlSpriteFileVersion, buffer );
			if ( success != BlErrorCode.kSuccess && success != BlErrorCode.kNotBlFile )
			{
				gtBufferManager.FreeBuffer( buffer );
				return;
			}
			
			UpdateWithExternalSpriteData( buffer );
			
			gtBufferManager.FreeBuffer( buffer );
			
			resourceName = _resourceName;
		}
		
		/// <summary>
		/// Built from the fourth vertex: verts[3] = (64,32) gives Rect(0,-32,64,32).
		/// </summary>
		public Rect GetBound( )
		{
			return new Rect( 0.0f, -verts[3].y, verts[3].x, verts[3].y );
		}
		
		/// <summary>
		/// The caller must have called BeginRead. No image data is read; imgDataIndex marks where
		/// it begins.
		/// </summary>
		public static SSpriteInfo CreateFromExternalSpriteData( gtBuffer buffer )
		{
			SSpriteInfo sprite = new SSpriteInfo( );
			
			sprite.isMarker = buffer.ReadBlBool( );
			sprite.pixelformat = (AtlasManager.blPixelFormat)buffer.ReadInt32( );
			sprite.spriteWidth = buffer.ReadInt32( );
			sprite.spriteHeight = buffer.ReadInt32( );
			
			sprite.hashVal = buffer.ReadInt32( );
			
			sprite.verts[0] = buffer.ReadVector2( );
			sprite.verts[1] = buffer.ReadVector2( );
			sprite.verts[2] = buffer.ReadVector2( );
			sprite.verts[3] = buffer.ReadVector2( );
			
			sprite.uvs[0] = Vector2.zero;
			sprite.uvs[1] = Vector2.zero;
			sprite.uvs[2] = Vector2.zero;
			sprite.uvs[3] = Vector2.zero;
			
			sprite.imgDataIndex = buffer.Index;
			
			sprite.resourceName = buffer.FileName;
			
			return sprite;
		}
		
		/// <summary>
		/// imgDataIndex is taken before the size field, so it points at that length value and not
		/// at the pixels.
		/// </summary>
		public static SSpriteInfo CreateFromExternalSpriteData( gtBuffer buffer, out byte[] imageData ) 
		{
			SSpriteInfo sprite = new SSpriteInfo( );
			
			sprite.isMarker = buffer.ReadBlBool( );
			sprite.pixelformat = (AtlasManager.blPixelFormat)buffer.ReadInt32( );
			sprite.spriteWidth = buffer.ReadInt32( );
			sprite.spriteHeight = buffer.ReadInt32( );
			
			sprite.hashVal = buffer.ReadInt32( );
			
			sprite.verts[0] = buffer.ReadVector2( );
			sprite.verts[1] = buffer.ReadVector2( );
			sprite.verts[2] = buffer.ReadVector2( );
			sprite.verts[3] = buffer.ReadVector2( );
			
			sprite.uvs[0] = Vector2.zero;
			sprite.uvs[1] = Vector2.zero;
			sprite.uvs[2] = Vector2.zero;
			sprite.uvs[3] = Vector2.zero;
			
			sprite.imgDataIndex = buffer.Index;
			
			int rawImgDataSz = buffer.ReadInt32( );
			// A negative length is treated as corrupt input. The buffer is left to the caller,
			// and the method returns null with imageData also null.
			if ( rawImgDataSz < 0 ) 
			{
				imageData = null;
				gtLogger.LogError( "rendering", "rawImgDataSz was less than Zero during creation of external sprite with hash name {0}", sprite.hashVal );
				return null;
			}
			imageData = buffer.ReadBytes( rawImgDataSz );
			
			sprite.resourceName = buffer.FileName;
			
			return sprite;
		}
		
		/// <summary>
		/// Returns null for a zero hash, both sizes zero or an empty name. The fallback uses the
		/// overload that loads no image bytes.
		/// </summary>
		public static SSpriteInfo CreateFromSpriteHeader( SSpriteHeader _sheader )
		{
			if ( _sheader.hashValue == 0
					|| ( _sheader.spriteWidth == 0 && _sheader.spriteHeight == 0 )
					|| _sheader.spriteName == string.Empty )
			{
				return null;
			}
			
			byte[] imageData = null;
			
			SSpriteInfo _info = CreateFromExternalSpriteData( SSpriteInfo.GetBLSPName(_sheader.spriteWidth, _sheader.spriteHeight, (uint)_sheader.hashValue, gtLocalizationManager.GetCurrentLanguageCode( ) ), out imageData, true );
			if ( _info == null ) {
				_info = CreateFromExternalSpriteData( SSpriteInfo.GetBLSPName(_sheader.spriteWidth, _sheader.spriteHeight, (uint)_sheader.hashValue ) );
				
				if ( _info == null ) {
					gtLogger.LogError( "rendering", BlErrorCode.kFileNotFound, string.Empty );
					return null;
				}
			}
			
			// Names use the part before '$', and hashName is the hash of that part.
			_info.name = _sheader.SpriteName;
			_info.hashName = gtHelpers.Hash( _info.name );
			return _info;
		}
		
		/// <summary>
		/// FileName is set before the error check, so a returned sprite gets it as its
		/// resourceName.
		/// </summary>
		static public SSpriteInfo CreateFromExternalSpriteData( String _resourceName )
		{
			gtBuffer buffer = gtBufferManager.GetBufferFromPool( );
			
			BlErrorCode success = LoadSprite( "ExternalSprites", _resourceName, buffer );
			
			buffer.FileName = _resourceName;
			
			if ( success != BlErrorCode.kSuccess && success != BlErrorCode.kNotBlFile )
			{
				gtBufferManager.FreeBuffer( buffer );
				return null;
			}
			
			buffer.BeginRead( );
			SSpriteInfo sprite = CreateFromExternalSpriteData( buffer );
			
			gtBufferManager.FreeBuffer( buffer );
			
			return sprite;
		}
		
		/// <summary>
		/// isLanguage is passed through to LoadFileFromResource; imageData is null whenever this
		/// returns null.
		/// </summary>
		static public SSpriteInfo CreateFromExternalSpriteData( String _resourceName, out byte[] imageData, bool isLanguage = false )
		{
			gtBuffer buffer = gtBufferManager.GetBufferFromPool( );
			
			BlErrorCode success = LoadSprite( "ExternalSprites", _resourceName, buffer, isLanguage );
			
			buffer.FileName = _resourceName;
			
			if ( success != BlErrorCode.kSuccess && success != BlErrorCode.kNotBlFile )
			{
				gtBufferManager.FreeBuffer( buffer );
				imageData = null;
				return null;
			}
			
			buffer.BeginRead( );
			SSpriteInfo sprite = CreateFromExternalSpriteData( buffer, out imageData );
			
			gtBufferManager.FreeBuffer( buffer );
			
			return sprite;
		}
		
		static public BlErrorCode LoadSprite( string directory, String _resourceName, gtBuffer buffer, bool isLanguage = false )
		{
			BlErrorCode success;
			
			success = gtFileManager.LoadFileFromResource( directory, _resourceName, kBlSpriteFileDataCode, kBlSpriteFileVersion, buffer, isLanguage );
			
			return success;
		}
		
		static public BlErrorCode LoadSprite( String _resourceName, gtBuffer buffer ) 
		{
			return LoadSprite( "ExternalSprites", _resourceName, buffer );
		}
		
		public override string ToString( )
		{
			return String.Format( "[SSpriteInfo] = \"{0}\" | {1}", name, hashName );
		}
#endregion
		
#region Enum
		/// <summary>
		/// The scene loader builds headers only for Texture and RadialGradient.
		/// </summary>
		public enum SpriteType
		{
			Texture,
			LinearGradient,
			RadialGradient,
			
			Count		// Not a setting
		} ;
#endregion
	}
	
	/// <summary>
	/// Per-sprite data read from scene files; spriteName may carry a "$slot" suffix.
	/// </summary>
	[Serializable]
	public class SSpriteHeader
	{
		public SSpriteInfo.SpriteType spriteType;
		public int spriteWidth;
		public int spriteHeight;
		public int hashValue;
		public string spriteName 	= string.Empty;
		public Color spriteColor 	= Color.white;
		
		public SSpriteHeader() 
		{
		}
		
		/// <summary>
		/// Width, height and hash all -1 mark a placeholder, which customization changes hide
		/// instead of loading.
		/// </summary>
		public bool IsEmptyCustomizationSprite
		{
			get { return ( spriteWidth == -1 && spriteHeight == -1 && hashValue == -1 ); }
		}
		
		/// <summary>
		/// "hat$head" gives "hat" here and "head" from SlotName; a name without '$' returns whole,
		/// with an empty slot.
		/// </summary>
		public string SpriteName 
		{
			get {
				string[] tokens = spriteName.Split('$');
				return tokens[0];
			}
		}
		
		public string SlotName 
		{
			get {
				string[] tokens = spriteName.Split('$');
				return tokens.Length > 1 ? tokens[1] : string.Empty;
			}
		}
	}
}
