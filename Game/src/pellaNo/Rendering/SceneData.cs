/*
 * Loads a binary 2D scene file into FlashSceneData and lets a FlashScene swap sprites for
 * user-chosen customizations. The constructor reads one pooled buffer in a fixed order. It reads
 * header values, per-sprite frame tables, a pool of keyframes, unscaled and scaled sprite headers,
 * animations and customization records, then groups the customizations into SCustomizationSlot
 * objects. When the scene has unscaled sprites and the device runs at 2x, sizes and transforms are
 * doubled and the unscaled headers become the defaults. Init(FlashScene) must run next: it builds
 * the per-sprite frame offsets and the current-transform array, and loads each default sprite's
 * image into the scene's atlas.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using pellaNo.Manager;
using pellaNo.Utilities;
using pellaNo.Objects;

namespace pellaNo.Rendering 
{
	/// <summary>
	/// One keyframe of a sprite: the loader fills the first six fields in declaration order from
	/// the file.
	/// </summary>
	[Serializable]
	public class SSceneFrame
	{
		public bool visible;
		public float depth;
		public Matrix2x3 transform;
		public Color colour;
		public int spriteId;
		public float parallax;
		
		/// <summary>
		/// The scene reader never assigns this, so it stays -1 unless other code sets it.
		/// </summary>
		public int submeshIndex = -1;
	};

	/// <summary>
	/// A named animation given as a frame range; both bounds are read straight from the file.
	/// </summary>
	[Serializable]
	public class SSceneAnimation
	{
		public string name;
		public int startFrame;
		public int endFrame;
	};
	
	/// <summary>
	/// A named group of mutually exclusive customizations. The loader creates one for each distinct
	/// slot string and appends every customization with that slot to it.
	/// </summary>
	[Serializable]
	public class SCustomizationSlot
	{
		public string 	name;
		public int 		selectedCustomization;
		
		/// <summary>
		/// Copied from selectedCustomization on every change. It indexes customizationNames, not
		/// customizations.
		/// </summary>
		private int 	displayingCustomization;
		
		public string[] customizationNames;
		
		/// <summary>
		/// Set by Init to 1 when a leading "None" entry exists, otherwise 0. A selection minus this
		/// value gives the index into customizations.
		/// </summary>
		private int		defaultCount;

		public Color 	custColor;
		
		public bool 	isExcludeChange;
		
		public bool 	isMandatory;
		
		/// <summary>
		/// Base sprite names (the text before '$') that the loader registers for this slot.
		/// OnCustomizationChange pairs the i-th name with the i-th sprite of the chosen
		/// customization.
		/// </summary>
		private List<String> spriteNames = new List<string>( );
		
		public List<SCustomization> customizations = new List<SCustomization>( );
		
		[Serializable]
		private sealed class S_SelectedCustomization
		{
			public string name;
			public bool isSelected;
			public S_SelectedCustomization( string _name, bool _select )
			{
				this.name = _name;
				this.isSelected = _select;
			}
			
			public void setSelected( )
			{
				isSelected = true;
			}
		}
		/// <summary>
		/// Maps sprite name to S_SelectedCustomization. It is rebuilt on each real selection, and
		/// names left unselected mark sprites whose default must be put back.
		/// </summary>
		private Hashtable displayedCustomizations = new Hashtable( );

#region function
		public SCustomizationSlot( string _name ) 
		{
			this.name = _name;
		}
		
		/// <summary>
		/// The index goes straight into customizations, with no defaultCount offset. It returns 0
		/// for an empty list or a null entry, and a non-empty list with an out-of-range index
		/// throws.
		/// </summary>
		public int GetCustomizationUUIDHash( int customizationIndex )
		{
			if ( this.customizations.Count > 0 && this.customizations[customizationIndex] != null )
			{
				return this.customizations[customizationIndex].uuid;
			}
			return 0;
		}
		
		/// <summary>
		/// Valid only after Init has filled customizationNames.
		/// </summary>
		public string GetDisplayedCustomizationName
		{
			get { return customizationNames[this.displayingCustomization]; }
		}
		
		public int DisplayedCustomization
		{
			get { return this.displayingCustomization;	}
		}
		
		public void AddSpriteName( String newName )
		{
			this.spriteNames.Add( newName );
		}
		
		public String[] GetCustomizationNames( )
		{
			return this.customizationNames;
		}
		
		/// <summary>
		/// Builds the display names. With defaults and customizations A and B the result is
		/// ["None","A","B"] with defaultCount 1; without defaults it is ["A","B"] with defaultCount
		/// 0. It also resets the colour and both flags.
		/// </summary>
		public void Init( bool hasDefaults )
		{
			if ( hasDefaults )
			{
				this.customizationNames = new string[this.customizations.Count + 1];
				customizationNames[0] = "None";
				defaultCount = 1;
				for ( int i = 1; i < this.customizations.Count + 1; ++i )
				{
					customizationNames[i] = this.customizations[i - 1].name;
				}
			} else {
				this.customizationNames = new string[this.customizations.Count];
				defaultCount = 0;
				for ( int i = 0; i < this.customizations.Count; ++i )
				{
					customizationNames[i] = this.customizations[i].name;
				}
			}
			
			this.custColor 					= Color.white;
			this.isExcludeChange 			= false;
			this.isMandatory 				= false;
		}

		/// <summary>
		/// The selection is an index into customizationNames; the other overload applies white as
		/// the colour.
		/// </summary>
		public void ChangeCustomization( int selected, FlashScene flashScene, Color passedColour )
		{
			this.selectedCustomization = selected;
			OnCustomizationChange( flashScene, passedColour );
		}
		
		public void ChangeCustomization( int selected, FlashScene flashScene )
		{
			this.selectedCustomization = selected;
			OnCustomizationChange( flashScene, Color.white );
		}
		
		/// <summary>
		/// Records the colour and selection, then uses one of two modes, depending on whether the
		/// scene kept default sprite headers.
		/// </summary>
		void OnCustomizationChange( FlashScene flashScene, Color passedColour )
		{
			this.custColor = passedColour;
			this.displayingCustomization = this.selectedCustomization;
			
			// With no defaults, Init built no "None" entry, so the selection indexes
			// customizations directly. Each sprite is replaced, or hidden by the hash of its base
			// name when it is an empty placeholder.
			if( flashScene.GetSceneData().defaultSprites.Length == 0 )
			{
				foreach ( SSpriteHeader sheader in this.customizations[this.selectedCustomization].sprites )
				{
					if ( !sheader.IsEmptyCustomizationSprite ) {
						Color finalCustomColour = this.custColor;
						
						SSpriteInfo defSpriteInfo = SSpriteInfo.CreateFromSpriteHeader( sheader );
						
						if ( defSpriteInfo != null ) {
							flashScene.ReplaceSprite( defSpriteInfo, finalCustomColour, true );
						}
					} else {
						flashScene.HideSprite( gtHelpers.Hash( sheader.SpriteName ) );
					}
				}
			} else {
				// A real customization rather than the "None" entry. For example, with
				// defaultCount 1 a selection of 2 uses customizations[1].
				if ( this.selectedCustomization > this.defaultCount - 1 )
				{
					//creates table and sets all selected to 0
					if ( this.displayedCustomizations != null)
					{
						this.displayedCustomizations.Clear();
					} else {
						this.displayedCustomizations = new Hashtable( );
						this.displayedCustomizations.Clear( );
					}
					
					// Each registered name starts unselected. Only names whose position exists in
					// the customization's sprite list get replaced, so extra names keep false and
					// are restored in the next loop.
					for ( int i = 0; i < this.spriteNames.Count; i++ )
					{
						if( !this.displayedCustomizations.ContainsKey( this.spriteNames[i] ) )
						{
							this.displayedCustomizations[this.spriteNames[i]] = new S_SelectedCustomization( this.spriteNames[i], false );
						}
						
						if ( i < this.customizations[this.selectedCustomization - defaultCount].sprites.Count )
						{
							Color finalCustomColour = this.custColor;
							
							SSpriteHeader sheader = this.customizations[this.selectedCustomization - defaultCount].sprites[i];
							
							if ( !sheader.IsEmptyCustomizationSprite ) 
							{
								SSpriteInfo defSpriteInfo = SSpriteInfo.CreateFromSpriteHeader( sheader );
								
								if ( defSpriteInfo != null ) 
								{
									// Marks the name as shown so the defaults loop below leaves it
									// alone.
									if ( this.displayedCustomizations.ContainsKey( defSpriteInfo.name ) )
									{
										((S_SelectedCustomization)this.displayedCustomizations[defSpriteInfo.name]).isSelected = true;
									} else {
										this.displayedCustomizations[defSpriteInfo.name] = new S_SelectedCustomization( defSpriteInfo.name, true );
									}
		
									flashScene.ReplaceSprite( defSpriteInfo, finalCustomColour, true );
								}
							} else {
								flashScene.HideSprite( gtHelpers.Hash( sheader.SpriteName ) );
							}
						}
					}
					
					// Puts back the default for every tracked name that the new customization did
					// not cover, in white and with false as the last argument.
					for ( int i = 0; i < flashScene.GetSceneData().defaultSprites.Length; i++ )
					{
						SSpriteHeader sheader = flashScene.GetSceneData().defaultSprites[i];
						
						if (sheader != null && this.displayedCustomizations.ContainsKey( sheader.spriteName ) && !((S_SelectedCustomization)this.displayedCustomizations[sheader.spriteName]).isSelected)
						{
							SSpriteInfo defSpriteInfo = SSpriteInfo.CreateFromSpriteHeader ( sheader );
							
							if ( defSpriteInfo != null )
							{
								flashScene.ReplaceSprite( defSpriteInfo, Color.white, false );
							}
						}
					}
					
					// Each slot named in the customization's exclude list is reset to index 0 and
					// flagged, then re-applied with its own colour. Index 0 is the "None" entry
					// here, so the nested call takes the restore branch and does not exclude
					// further.
					foreach ( SCustomizationSlot slot in flashScene.GetSceneData().slots )
					{
						foreach ( String toExclude in this.customizations[this.selectedCustomization - defaultCount].excludeSlots)  
						{
							 if (slot.name == toExclude) 
							{
								slot.selectedCustomization 	= 0;
								
								slot.isExcludeChange 		= true;
								
								slot.OnCustomizationChange( flashScene, slot.custColor );
							}
						}
					}
				} //else set all the defaults on
				else 
				{
					// The "None" selection: a mandatory slot keeps its current sprites. Otherwise
					// each registered name gets its default header back, matched on the exact
					// stored name.
					if ( !this.isMandatory )
					{
						for (int i = 0 ; i < this.spriteNames.Count; i++ )
						{
							for ( int j = 0; j < flashScene.GetSceneData().defaultSprites.Length; j++ )
							{
								SSpriteHeader sheader = flashScene.GetSceneData().defaultSprites[j];
								
								if (sheader != null && sheader.spriteName == this.spriteNames[i])
								{
									Color finalCustomColour = Color.white;
									
									SSpriteInfo defSpriteInfo = SSpriteInfo.CreateFromSpriteHeader( sheader );
									
									if ( defSpriteInfo != null )
									{
										flashScene.ReplaceSprite( defSpriteInfo, finalCustomColour, false );
									}
								}
							}
						}
					}
				}
			}
		}
#endregion
	}
	
	/// <summary>
	/// One customization record. numSprites counts every record read, including "exclude" records
	/// that go to excludeSlots, so sprites.Count can be smaller.
	/// </summary>
	[Serializable]
	public class SCustomization 
	{
		public string 				name;
		public string 				slot;
		public int					uuid;
		
		public int 					numSprites;
		public List<SSpriteHeader>	sprites;
		public List<String>			excludeSlots;
	}

	/// <summary>
	/// Scene data parsed by the constructor; Init(FlashScene) completes the runtime tables.
	/// </summary>
	[Serializable]
	public class FlashSceneData 
	{
		/// <summary>
		/// The FourCC tag and kBl2DSceneFileVersion are passed to LoadFile to check the file.
		/// </summary>
		public static readonly int kBl2DSceneFileDataCode = gtHelpers.FourCC( 'B', 'L', '2', 'D' );
		public static readonly int kBl2DSceneFileVersionV1 = 0x13;
		public static readonly int kBl2DSceneFileVersion = 0x15;
		
		/// <summary>
		/// Marked NonSerialized, so Unity serialization does not keep it, although the constructor
		/// reads it.
		/// </summary>
		[NonSerialized]
		public Vector2 cropBottomLeftPercent;
		public int width; 
		public int height;
		public int bitState;
		
		/// <summary>
		/// Read from the file but, like cropBottomLeftPercent, not kept by Unity serialization.
		/// </summary>
		[NonSerialized]
		public int numFrames;
		public int numTotalFrames;
		public int numSprites;
		public float fps;
		public int numAnimations;
		public int numCustomizations;
		
		public Color backColour;
		
		public int numUniqueSprites;
		
		// Frame data
		public int[] startFramesPerSprite;
		public int[] numFramesPerSprite;
		/// <summary>
		/// Running sum of numFramesPerSprite, filled by Init.
		/// </summary>
		public int[] spriteFirstFrameIndex;
		/// <summary>
		/// Every sprite's frame list joined end to end in sprite order.
		/// </summary>
		public int[] animFrames;
		
		public SSceneFrame[] framesPool;
		
		public SSceneAnimation[] animations;
		
		public SSpriteInfo[] spriteList;
		public SSpriteHeader[] spriteHeaders;
		public SSpriteHeader[] defaultSprites; //Used by customization to save defaults
		
		public List<SCustomizationSlot> slots = new List<SCustomizationSlot>( );
		public SCustomization[] customizationList;
		
		public int atlasWidth;
		public int atlasHeight;
		public int atlasHash;
		
		public AtlasManager.blPixelFormat pixelFormat;

		/// <summary>
		/// One entry per sprite, allocated by Init; SetCurrentTransform writes into it.
		/// </summary>
		[SerializeField]
		private SSceneFrame[] currTransforms;
		
#region Creation
		/// <summary>
		/// Every read must follow the file layout exactly; a skipped or extra read shifts all later
		/// fields. The buffer goes back to the pool at the end, or just before the missing-slot
		/// exception.
		/// </summary>
		public FlashSceneData( TextAsset textFile )
		{
			gtBuffer buffer = gtBufferManager.GetBufferFromPool( );
			
			gtFileManager.LoadFile( textFile, kBl2DSceneFileDataCode, kBl2DSceneFileVersion, buffer );
			
			buffer.BeginRead( );
			
			bitState = buffer.ReadInt32( );
			
			cropBottomLeftPercent = buffer.ReadVector2( );
			
			width = buffer.ReadInt32( );
			height = buffer.ReadInt32( );
			
			// HasUnscaledSprites reads bitState, so this check must come after bitState is read.
			if ( HasUnscaledSprites( ) && gtHelpers.GetIs2xDevice( ) )
			{
				width *= 2;
				height *= 2;
			}
			
			numFrames = buffer.ReadInt32( );
			numTotalFrames = buffer.ReadInt32( );
			numSprites = buffer.ReadInt32( );
			fps = buffer.ReadFloat( );
			numAnimations = buffer.ReadInt32( );
			numCustomizations = buffer.ReadInt32( );
			
			pixelFormat = (AtlasManager.blPixelFormat)buffer.ReadInt32( );
			
			backColour = buffer.ReadColour( );
			
			numUniqueSprites = buffer.ReadInt32( );
			
			startFramesPerSprite = new int[numSprites];
			for ( int i = 0; i < numSprites; i++ )
			{
				startFramesPerSprite[i] = buffer.ReadInt32( );
			}
			
			numFramesPerSprite = new int[numSprites];
			for ( int i = 0; i < numSprites; i++ )
			{
				numFramesPerSprite[i] = buffer.ReadInt32( );
			}
			
			List<int> tempAnimFrames = new List<int>( );
			
			// Reads sum(numFramesPerSprite) ints. For example, counts 3 and 2 read 5 values:
			// sprite 0's three frame values, then sprite 1's two.
			for ( int i = 0; i < numSprites; i++ ) 
			{
				for ( int j = 0; j < numFramesPerSprite[i]; j++ )
				{
					tempAnimFrames.Add( buffer.ReadInt32( ) );
				}
			}
			
			animFrames = tempAnimFrames.ToArray( );
			
			framesPool = new SSceneFrame[numTotalFrames];
			
			for (int i = 0; i < numTotalFrames; i++)
			{
				framesPool[i] = new SSceneFrame();
				
				framesPool[i].visible 		= buffer.ReadBlBool( );
				framesPool[i].depth 		= buffer.ReadFloat( );
				framesPool[i].transform 	= buffer.ReadMatrix2x3();
				framesPool[i].colour 		= buffer.ReadColour();
				framesPool[i].spriteId 		= buffer.ReadInt32();
				framesPool[i].parallax 		= buffer.ReadFloat();
				
				// On 2x devices with unscaled sprites, positions are doubled to match the doubled
				// width and height.
				if ( HasUnscaledSprites( ) && gtHelpers.GetIs2xDevice( ) )
				{
					framesPool[i].transform = framesPool[i].transform * 2.0f;
				}
			}
			
			//For unscaled we need the headers for both sets as they could change depending on the device
			SSpriteHeader[] unscaledSprites = new SSpriteHeader[numUniqueSprites];
			
			// This header block exists in the file only when bit 4 is set; otherwise every entry
			// of unscaledSprites stays null.
			if ( HasUnscaledSprites( ) )
			{
				for( int i = 0; i < numUniqueSprites; i++ )
				{
					SSpriteInfo.SpriteType spriteType = (SSpriteInfo.SpriteType)buffer.ReadInt32( );
					
					int spriteWidth = buffer.ReadInt32( );
					int spriteHeight = buffer.ReadInt32( );
					
					uint spriteHash = buffer.ReadUInt32( );
					
					int numNameBytes = buffer.ReadInt32( );
					String spriteName = buffer.ReadString( numNameBytes );
					
					// Only texture and radial-gradient sprites get a header. Other types still
					// consume their fields, which keeps the read position aligned, but leave a
					// null entry.
					switch( spriteType ) {
						case SSpriteInfo.SpriteType.Texture:
						case SSpriteInfo.SpriteType.RadialGradient:
						{
							unscaledSprites[i] = new SSpriteHeader();
							
							unscaledSprites[i].spriteName = spriteName;
							unscaledSprites[i].spriteType = spriteType;
							unscaledSprites[i].spriteWidth = spriteWidth;
							unscaledSprites[i].spriteHeight = spriteHeight;
							unscaledSprites[i].hashValue = (int)spriteHash;
						}
						break;
						
						case SSpriteInfo.SpriteType.LinearGradient:
						default:
							break;
					}
				}
			}
			
			//standard scaled headers
			SSpriteHeader[] scaledSprites = new SSpriteHeader[numUniqueSprites];
			
			// The scaled header block is always read.
			for( int i = 0; i < numUniqueSprites; i++ )
			{
				SSpriteInfo.SpriteType spriteType = (SSpriteInfo.SpriteType)buffer.ReadInt32( );
				
				int spriteWidth = buffer.ReadInt32( );
				int spriteHeight = buffer.ReadInt32( );
				
				uint spriteHash = buffer.ReadUInt32( );
				
				int numNameBytes = buffer.ReadInt32( );
				String spriteName = buffer.ReadString( numNameBytes );
				
				switch( spriteType ) {
					case SSpriteInfo.SpriteType.Texture:
					case SSpriteInfo.SpriteType.RadialGradient:
					{
						scaledSprites[i] = new SSpriteHeader();
						
						scaledSprites[i].spriteName = spriteName;
						scaledSprites[i].spriteType = spriteType;
						scaledSprites[i].spriteWidth = spriteWidth;
						scaledSprites[i].spriteHeight = spriteHeight;
						scaledSprites[i].hashValue = (int)spriteHash;
					}
					break;
					
					case SSpriteInfo.SpriteType.LinearGradient:
					default:
						break;
				}
			}
			
			//check whether this .stex has unscaled sprites and check whether this platform is running at 2x scale
			if ( HasUnscaledSprites( ) && gtHelpers.GetIs2xDevice( ) ) 
			{
				//default to unscaled sheaders if .stex is unscaled and this platform is running at 2x scale, where the transforms are doubled and the customizations take their unscaled sizes too
				defaultSprites = unscaledSprites;
			} 
			else 
			{
				//default to 1x scaled sheaders otherwise
				defaultSprites = scaledSprites;
			}
			
			// Each animation is a length-prefixed name followed by its start and end frame.
			animations = new SSceneAnimation[numAnimations];
			
			for ( int i = 0; i < numAnimations; i++ )
			{
				animations[i] = new SSceneAnimation();
				
				int numNameBytes = buffer.ReadInt32( );
				animations[i].name = buffer.ReadString( numNameBytes );
				animations[i].startFrame = buffer.ReadInt32( );
				animations[i].endFrame = buffer.ReadInt32( );
			}
			
			// Bit 2 flags customization data; without it, customizationList stays null and slots
			// stays empty.
			bool hasCustomizations = gtHelpers.GetBitState( bitState, 2 );
			
			if ( hasCustomizations ) 
			{
				customizationList = new SCustomization[numCustomizations];
				for ( int i = 0; i < numCustomizations; ++i )
				{
					customizationList[i] = new SCustomization();

					customizationList[i].excludeSlots = new List< string>();
					
					int numNameBytes = buffer.ReadInt32( );
					customizationList[i].name = buffer.ReadString( numNameBytes );
					
					int numSlotBytes = buffer.ReadInt32( );
					customizationList[i].slot = buffer.ReadString( numSlotBytes );

					customizationList[i].numSprites = buffer.ReadInt32();
					customizationList[i].sprites = new List< SSpriteHeader>();

					//Customization UUID
					int uuid = buffer.ReadInt32( );
					
					customizationList[i].uuid = uuid;
					
					// Slots are created in the order their names first appear.
					bool found 	= false;
					//check the customization exists already
					string checkName = customizationList[i].slot;
					
					foreach ( SCustomizationSlot checkSlot in slots ) 
					{
						if ( checkSlot.name == checkName) 
						{
							found = true;
							break;
						}
					}
					
					if(!found)
					{
						SCustomizationSlot temp = new SCustomizationSlot(checkName);
						slots.Add(temp);
					}
					
					// Each record starts with a length-prefixed name that decides the layout of
					// the rest of the record.
					for ( int k = 0; k < customizationList[i].numSprites; ++k )
					{
						SSpriteHeader sheader = new SSpriteHeader( );
						
						int numSpriteBytes = buffer.ReadInt32( );
						sheader.spriteName = buffer.ReadString( numSpriteBytes );
						
						String[] tokens = sheader.spriteName.Split('$');
						// A name of the form "sprite$slot" must name a slot that has already been
						// seen. Otherwise the customization bit is cleared, the pooled buffer is
						// released and loading throws.
						if ( tokens.Length == 2 ) {
							bool find = false;
							foreach ( SCustomizationSlot checkSlot in slots ) {
								if ( checkSlot.name == tokens[1] ) {
									checkSlot.AddSpriteName( tokens[0] );
									find = true;
									break;
								}
							}
							
							if ( !find ) {
								gtHelpers.SetBitState( ref bitState, 2, false );
								buffer.EndRead( );
								gtBufferManager.FreeBuffer( buffer );
								throw new gtException( "Missing catagory which should already exist! This is a CSV error. Ensure your catagories and sprite_name$catgory match one anorther!" );
							}
						}
						
						//Check for excludes
						if ( sheader.spriteName == "exclude" )
						{
							// An "exclude" record carries a slot name instead of size data.
							int numBytes = buffer.ReadInt32( );
							String exclusion = buffer.ReadString( numBytes );
							
							customizationList[i].excludeSlots.Add( exclusion );

						} else {
							sheader.spriteWidth = buffer.ReadInt32();
							sheader.spriteHeight = buffer.ReadInt32();
							sheader.hashValue = buffer.ReadInt32();
					
							// The unscaled triple is present only when bit 4 is set and must be
							// read to stay aligned. It replaces the scaled values only on 2x
							// devices; otherwise the zeros are discarded.
							int unscaledW = 0, unscaledH = 0, unscaledHash = 0;
							
							if ( HasUnscaledSprites( ) )
							{
								unscaledW = buffer.ReadInt32();
								unscaledH = buffer.ReadInt32();
								unscaledHash = buffer.ReadInt32();
							}
							
							sheader.spriteColor = buffer.ReadColour();
					
							if ( HasUnscaledSprites( ) && gtHelpers.GetIs2xDevice( ) ) 
							{
								sheader.spriteWidth = unscaledW;
								sheader.spriteHeight = unscaledH;
								sheader.hashValue = unscaledHash;
							} 
							
							customizationList[i].sprites.Add(sheader);
						}
					}
					
					// The matching slot always exists, because the check above created it if
					// needed.
					foreach ( SCustomizationSlot tempslot in slots )
					{
						if ( tempslot.name == customizationList[i].slot ) {
							tempslot.customizations.Add( customizationList[i] );
							break;
						}
					}
				}
				
				foreach ( SCustomizationSlot tempslot in slots ) 
				{
					// With defaults, every slot gets a "None" entry at index 0, which
					// OnCustomizationChange relies on.
					tempslot.Init( defaultSprites.Length > 0 );
				}
			}
			
		
			buffer.EndRead( );
			
			gtBufferManager.FreeBuffer( buffer );
		}
		

		/// <summary>
		/// Valid only after Init has filled spriteFirstFrameIndex.
		/// </summary>
		public int GetSpriteFirstFrameIndex( int listIndex )
		{
			return this.spriteFirstFrameIndex[listIndex];
		}
		
		
		/// <summary>
		/// Frame offsets come first; for example, counts [3,2,4] give [0,3,5]. The atlas is looked
		/// up only while playing, so in the editor sprites are loaded but not stored.
		/// </summary>
		public void Init( FlashScene flashScene )
		{
			this.spriteFirstFrameIndex = new int[numSprites];
			
			this.currTransforms = new SSceneFrame[numSprites];
			
			int count = 0;
			for ( int i = 0; i < numSprites; i++ )
			{
				this.spriteFirstFrameIndex[i] = count;
				count += this.numFramesPerSprite[i];
			}
			
			TextureAtlas atlas = null;
			if ( Application.isPlaying )
			{
				atlas = AtlasManager.GetAtlasByName( flashScene.textureAtlas );
			}
			
			this.spriteList = new SSpriteInfo[this.defaultSprites.Length];
			
			for( int index = 0; index < this.defaultSprites.Length; index++ )
			{
				// Null headers come from unsupported sprite types; their spriteList entry stays
				// null.
				if ( this.defaultSprites[index] == null )
				{
					continue;
				}
				
				byte[] imageData = null;
				
				// Tries the file for the current language first, then the name without a language
				// code.
				this.spriteList[index] = SSpriteInfo.CreateFromExternalSpriteData( SSpriteInfo.GetBLSPName(this.defaultSprites[index].spriteWidth, this.defaultSprites[index].spriteHeight, (uint)this.defaultSprites[index].hashValue, gtLocalizationManager.GetCurrentLanguageCode()), out imageData, true );
				if (this.spriteList[index] == null )
				{
					this.spriteList[index] = SSpriteInfo.CreateFromExternalSpriteData( SSpriteInfo.GetBLSPName(this.defaultSprites[index].spriteWidth, this.defaultSprites[index].spriteHeight, (uint)this.defaultSprites[index].hashValue ), out imageData );
					
					if ( this.spriteList[index] == null )
					{
						gtLogger.LogError( "managers", "No Sprite found to add to atlas" );
						// Returning here stops Init, so the remaining default sprites are left
						// unloaded.
						return;
					}
				}
				
				this.spriteList[index].name = this.defaultSprites[index].spriteName;
				
				byte[][] multiImageData = new byte[1][];
				multiImageData[0] = imageData;
				
				if ( Application.isPlaying )
				{
					StoredSprite storedSprite = atlas.StoreNewSprite( new StoredSprite( this.spriteList[index], (blBatch2DSpriteEntry[])null ), multiImageData );
					
					// The entry is replaced by the atlas's stored copy, and the scene gets the
					// stored sprite under the same index.
					this.spriteList[index] = storedSprite.sprites[0];
					
					flashScene.SetStoredSpriteRef( storedSprite, index );
				}
			}
		}
		
		/// <summary>
		/// Bit 4 of bitState marks scenes that carry unscaled sprite headers.
		/// </summary>
		public bool HasUnscaledSprites( )
		{
			return gtHelpers.GetBitState( this.bitState, 4 );
		}


#endregion

#region Frame Data
		/// <summary>
		/// The index is a sprite index; the array exists only after Init.
		/// </summary>
		public void SetCurrentTransform( int index, SSceneFrame frameData )
		{
			this.currTransforms[index] = frameData;
		}
		
		public SSceneFrame[] GetCurrentTransforms( )
		{
			return this.currTransforms;
		}
#endregion
	}
}
