using System;
using System.Collections.Generic;
using AppProtos;
using Spine;
using UnityEngine;
using Texture = AppProtos.Texture;

public class CharacterSkinApplier : MonoBehaviour
{
	public bool UseHardcodedDebugData;
	private int lastAddedId;
	public int ShowBodyItemId;

	/// <summary>
	/// The skin which will contain all the items the character is wearing. 
	/// This is the key to changing a spine character on the fly.
	/// </summary>
	Spine.Skin CustomSkin = null;

	/// <summary>
	/// The rotations of the slots we'd like to have the attachments.
	/// </summary>
	Dictionary<string, float> slotRotations = null;

	/// <summary>
	/// The items on spine. This is being used to color attachments on the fly, we keep track of it because we're
	/// unable to retrieve attachments from the slot at a later time in spine.
	/// </summary>
	Dictionary<string, RegionAttachment> itemsOnSpine = null;
	
	/// <summary>
	/// The skeleton renderer for this instance of a spine character
	/// </summary>
	private SkeletonRenderer skeletonRenderer;
	
	private MeshRenderer _meshRenderer;
	/// <summary>
	/// The items this character is wearing
	/// </summary>
	protected List<BodyItem> customSkinValues = new List<BodyItem>();
	private Action _onLoadDone = null;

	private Dictionary<int, List<Slot>> subCategoryToSlots = new Dictionary<int, List<Slot>>();
	
	private bool _isReady = true;
	private List<BodyItem> _itemsToRemove = new List<BodyItem>();
	private List<string> _newSlotsList = new List<string>();
	private bool _needToAttachBra;
	private SlotName _tattooSlot = null;
	
	// Scale of the skeleton data asset, used to translate the texture offsets.
	private float skeletonDataAssetScale = 1f;
	
	private Color _colorHair = new Color();
	private Color _colorSkin = new Color();
	private Color _colorEye = new Color();
	private Color _colorEyeShadow = new Color();
	private Color _colorLips = new Color();
	private Color _colorNone = new Color(0f, 0f, 0f, 0f);

	private int downloadCount = 0;
	private bool doApplyCustomization;
	private List<RegionAttachment> attachList = new List<RegionAttachment>();

	public SkeletonRenderer SkeletonRenderer
	{
		get { return this.skeletonRenderer; }
	}

	public bool IsReady
	{
		get { return _isReady;}
	}

	public void Update()
	{
		if( doApplyCustomization )
		{
			doApplyCustomization = false;
			LoadDone();
		}
	}

	private void OnDestroy()
	{
		// The image cache keeps the ImageDone delegate; dropping it here stops late downloads from
		// calling into a destroyed component.
		ImageCacheManager.Instance.RemoveRequest(ImageDone);
	}

	/// <summary>
	/// Instantiates the mech anim character.
	/// </summary>
	/// <returns>The mech anim character.</returns>
	/// <param name="gender">Gender.</param>
	/// <param name="equippedBodyItems">Equipped body items.</param>
	/// <param name="HairColor">Hair color.</param>
	/// <param name="SkinColor">Skin color.</param>
	/// <param name="EyeColor">Eye color.</param>
	/// <param name="LipColor">Lip color.</param>
	/// <param name="EyeShadowColor">Eye shadow color.</param>
	/// <param name="argFinishCallback">Argument containing the action to call after model is fully loaded</param>
	public static GameObject InstantiateMechAnimCharacter(Player.eGender gender, Dictionary<int, int> equippedBodyItems, 
		int HairColor, int SkinColor, int EyeColor, int LipColor, int EyeShadowColor, Action argFinishCallback = null)
	{
		GameObject gameObj = null;

		string prefabPath = string.Empty;
		if(gender == Player.eGender.Female) prefabPath = "Prefabs/PC_Female_Mecanim";
		else prefabPath = "Prefabs/PC_Male_Mecanim";

		GameObject obj = (GameObject)Resources.Load(prefabPath ,typeof(GameObject));
		
		if( obj != null )
		{
			gameObj = (GameObject) GameObject.Instantiate(obj, Vector3.zero, Quaternion.identity);
			CharacterSkinApplier spineCharApplier = gameObj.GetComponent<CharacterSkinApplier>();
			// Init must run before applying items; it creates the custom skin and reads the
			// skeleton scale that offsets depend on.
			spineCharApplier.Init();
			
			List<BodyItem> charEquippedItems = new List<BodyItem>();
			
			foreach(int bodyIndex in equippedBodyItems.Values)
			{
				BodyItem bodyItem = null;
				if(StaticDataManager.Instance.BodyItem.TryGetValue(bodyIndex, out bodyItem))
				{
					charEquippedItems.Add(bodyItem);
				}
				else
				{
					gtLogger.LogError(string.Format("Unable to load equippedBodyItem index '{0}'", bodyIndex));
				}
			}
			
			// Colours are stored after the attach pass has started; they are used when LoadDone
			// colours the avatar, which happens on a later frame.
			if(charEquippedItems.Count > 0)
				spineCharApplier.ApplyCustomizationItems(charEquippedItems, argFinishCallback);

			// Zero means "not set", so the previous colour stays in place.
			if( LipColor != 0 ) spineCharApplier._colorLips = WELBEREXUtilities.IntegerToColor(LipColor);
			if( EyeColor != 0 ) spineCharApplier._colorEye = WELBEREXUtilities.IntegerToColor(EyeColor);
			if( EyeShadowColor != 0 ) spineCharApplier._colorEyeShadow = WELBEREXUtilities.IntegerToColor(EyeShadowColor);
			if( HairColor != 0 ) spineCharApplier._colorHair = WELBEREXUtilities.IntegerToColor(HairColor);
			if( SkinColor != 0 ) spineCharApplier._colorSkin = WELBEREXUtilities.IntegerToColor(SkinColor);

			// The character outlives scene loads, so the caller owns destroying it.
			GameObject.DontDestroyOnLoad(gameObj);
		}
			
		return gameObj;
	}
	
	public bool SetupNPCCharacter(Npc npc)
	{
		_colorHair = WELBEREXUtilities.IntegerToColor(npc.hairColor);
		_colorEye = WELBEREXUtilities.IntegerToColor(npc.eyeColor);
		_colorEyeShadow = WELBEREXUtilities.IntegerToColor(npc.eyeShadowColor);
		_colorLips = WELBEREXUtilities.IntegerToColor(npc.lipColor);
		_colorSkin = WELBEREXUtilities.IntegerToColor(npc.skinColor);
		return ApplyCustomizationItems(npc.bodyItems);
	}

	/// <summary>
	/// Instantiates the NPC.
	/// </summary>
	public static GameObject InstantiateNPCMechAnimCharacter(Npc npc)
	{
		string prefabPath = string.Empty;
		if( npc.genderId == (uint)Player.eGender.Female ) prefabPath = "Prefabs/NPC_Female_Mecanim";
		else prefabPath = "Prefabs/NPC_Male_Mecanim";

		GameObject obj = (GameObject)Resources.Load<GameObject>(prefabPath);
		// Returns the bare prefab instance; SetupNPCCharacter must be called to colour and dress
		// it.
		GameObject gameObj = (GameObject)GameObject.Instantiate(obj);
		
		return gameObj;
	}
	
	/// <summary>
	/// Init a new NPC character and gather the renderer and other important info
	/// </summary>
	protected virtual void Init()
	{
		skeletonRenderer = gameObject.GetComponent<SkeletonRenderer>();
		
		if (skeletonRenderer == null)
		{
			// On any early return CustomSkin and itemsOnSpine stay null, and later calls that use
			// them will throw.
			gtLogger.LogError("Gameobject of name: " + gameObject.name + " is missing a Spine skeletonRenderer");
			return;
		}
		
		_meshRenderer = this.gameObject.GetComponent<MeshRenderer>();
		
		SkeletonData skelData = null;
		
		if(skeletonRenderer.skeletonDataAsset == null)
		{
			gtLogger.LogError("Could not find SkeletonDataAsset for object [" + this.name + "]");
			return;
		}
		
		skelData = skeletonRenderer.skeletonDataAsset.GetSkeletonData(false);
		
		if(skelData == null)
		{
			gtLogger.LogError("Could not find SkeletonData for object [" + this.name + "]");
			return;
		}
		
		// Retrieve the scale to correctly offset it
		skeletonDataAssetScale = skeletonRenderer.skeletonDataAsset.scale;
		
		SpineSkinData.Instance.RegisterSpineModelData(skelData);
		
		// Retrieve the rotation differences between normal scaling (usually xy) differences and spine xy rotation that
		// we use to retain visual quality in the artist tools. (Should we decide to try and go back to normal otherwise)
		slotRotations = SpineSkinData.Instance.GetSlotRotationsForModelHash(skelData.Hash);
		
		CustomSkin = new Skin("CustomizedSkin" + gameObject.name);
        // Copies the default skin's current attachments into the custom skin so unchanged body
        // parts stay visible once it is set.
        CustomSkin.AttachAll(skeletonRenderer.skeleton, skeletonRenderer.skeleton.data.defaultSkin);

		itemsOnSpine = new Dictionary<string, RegionAttachment>();
	}
	
	/// <summary>
	/// Applies the user customization items.
	/// </summary>
	public bool ApplyCustomizationItems(List<BodyItem> items, Action argLoadCallback = null,  SlotName argIgnoreSlot = null)
	{
		// Cleared here and set again only in LoadDone, so it stays false if a download never
		// succeeds.
		_isReady = false;
		_tattooSlot = argIgnoreSlot;
		_onLoadDone = argLoadCallback;
		customSkinValues = items;
		bool success = AttachCustomizationsToSlots();
		GenericCharController charController = this.GetComponent<GenericCharController>();
		if(charController != null)
		{
			charController.ResetAnimation();
		}
		return success;
	}
	
	/// <summary>
	/// Colors the avatar skin.
	/// </summary>
	public void ColorAvatarSkin(int argSubCatId, Color argColor, bool argSaveColor = true)
	{
		List<SlotName> _skinSlotNameList = new List<SlotName>();
		// If the category is missing the list is null, and the lookup below throws when no cached
		// slots exist.
		StaticDataManager.Instance.ItemCategoryToSlot.TryGetValue(argSubCatId, out _skinSlotNameList);
		
		//Look through our list for the body slot that we are trying to match
		if(!subCategoryToSlots.ContainsKey(argSubCatId))
		{
			for(int i = 0; i < _skinSlotNameList.Count; i++)
			{
				SlotName skinSlot = _skinSlotNameList[i];
				for(int index = 0; index < skeletonRenderer.skeleton.slots.Count; index++)
				{
					if( skinSlot.slotName == skeletonRenderer.skeleton.slots[index].Data.Name )
					{
						//Save the slot for next time as a quick reference
						if( subCategoryToSlots.ContainsKey(argSubCatId) )
							subCategoryToSlots[argSubCatId].Add(skeletonRenderer.skeleton.slots[index]);
						else
							subCategoryToSlots.Add(argSubCatId, new List<Slot>{skeletonRenderer.skeleton.slots[index]});
					}
				}
			}
		}
		
		List<Slot> skinSlotList = new List<Slot>();
		subCategoryToSlots.TryGetValue(argSubCatId, out skinSlotList);
		
		if(skinSlotList != null)
		{	
			List<Slot> shaderIgnoreSlots = new List<Slot>();	
			List<Slot> tintList = new List<Slot>();
			
			//Separate our list out, because animation slots will hide any color attachment we attempt to do to them, so we color them differently
			for(int i = 0; i < skinSlotList.Count; i++)
			{
				string x = skinSlotList[i].Data.Name;
				if(x.StartsWith("Hand"))
				{
					shaderIgnoreSlots.Add(skinSlotList[i]);
				}
				else if(x.StartsWith("Eye"))
				{
					shaderIgnoreSlots.Add(skinSlotList[i]);
				}
				else if(x.StartsWith("Brow"))
				{
					shaderIgnoreSlots.Add(skinSlotList[i]);
				}
				else if(x.StartsWith("Mouth"))
				{
					shaderIgnoreSlots.Add(skinSlotList[i]);
				}
				else
				{
					tintList.Add(skinSlotList[i]);
				}
			}

            for (int i = 0; i < shaderIgnoreSlots.Count; i++)
            {
                SkeletonExtensions.SetColor(shaderIgnoreSlots[i], argColor);
            }

            for (int i = 0; i < tintList.Count; i++)
            {
                Slot slot = tintList[i];

                try
                {
                    if (this.CustomSkin != null && slot.Attachment != null)
                    {
                        Int32 slotIndex = skeletonRenderer.skeleton.data.FindSlotIndex(slot.Data.Name);
                        
                        RegionAttachment attachment = this.CustomSkin.GetAttachment(slotIndex, slot.Attachment.Name) as RegionAttachment;
                        if (attachment != null)
                        {
                            SkeletonExtensions.SetColor(attachment, argColor);
                        }
                        else if (slot.Attachment != null)
                        {
                            SkeletonExtensions.SetColor(slot, argColor);
                        }
                    }
                    else if (slot.Attachment != null)
                    {
                        SkeletonExtensions.SetColor(((RegionAttachment) slot.Attachment), argColor);
                    }

                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
		}
		
		//Save the color we just set for reload / refresh functionality
		if(argSaveColor)
		{
		    // Only eye shadow and body colours are saved here; other categories are saved through
		    // SavePreviousColor elsewhere.
		    if (argSubCatId == (Int32) CustomizationMenu.SubCategories.EyeShadowColor ||
		        argSubCatId == (Int32) CustomizationMenu.SubCategories.BodyColor)
            {
                SavePreviousColor(argSubCatId, argColor);
            }
		}
	}

	public void SetItemToRemove(BodyItem argNewItem)
	{
		_itemsToRemove.Add(argNewItem);
		RemoveBodyItem(true);
		// Replaced rather than cleared, so the list handed to RemoveBodyItem is not emptied while
		// still in use.
		_itemsToRemove = new List<BodyItem>();
	}

	public void SetItemToRemove(List<BodyItem> argRemoveList)
	{
		_itemsToRemove.AddRange(argRemoveList);
		RemoveBodyItem(true);
		_itemsToRemove = new List<BodyItem>();	
	}
	
	/// <summary>
	/// Queues every equipped item that shares a slot with a new item and drops its category from
	/// argEquip. A female player who ends up with no shirt is flagged to get the default bra at the
	/// end of loading.
	/// </summary>
	public void SetItemsToRemove(List<BodyItem> argNewItemList, ref Dictionary<int, int> argEquip)
	{
		bool removedShirt = false;
		bool hasShirt = false;
		List<BodyItem> potentialRemove = new List<BodyItem>();
		//loop through the new items
		for(int i = 0; i < argNewItemList.Count; i++)
		{
			BodyItem newItem = argNewItemList[i];
			if(newItem.textureBundle == null) continue;
			//Compare against what they are wearing
			foreach(KeyValuePair<int, int> item in argEquip)
			{
				//get the body item
				BodyItem currentItem = StaticDataManager.Instance.BodyItem[item.Value];
				// Throws KeyNotFoundException for an equipped id missing from static data.
				if(currentItem.textureBundle == null) continue;
				//loop through currently wear item
				for(int j = 0; j < currentItem.textureBundle.textures.Count; j++)
				{
					//remember if they are wearing a shirt
					if(currentItem.textureBundle.textures[j].slot == "Shirt") 
					{
						// Set when any equipped item has a shirt texture; cleared below if that
						// item is being removed.
						removedShirt = true;
					}
					Texture currentTexture = currentItem.textureBundle.textures[j];
					//loop through new items
					for(int k = 0; k < newItem.textureBundle.textures.Count; k++)
					{
						string newSlot = newItem.textureBundle.textures[k].slot;
						//if the slot they are wearing matches the slot of the new item remove the current item
						if(newSlot == currentTexture.slot)
						{
							_itemsToRemove.Add(currentItem);
							potentialRemove.Add(currentItem);
						}
						//remember if the new item is a "top"
						if(newSlot == "Shirt")
						{
							hasShirt = true;
						}
					}
				}
			}
		}
		
		//remove currently wearing item from equiped items
		for(int i = 0; i < potentialRemove.Count; i++)
		{
			//the bottom and top belong to the same item, check if we are wearing another top
			if(removedShirt)
			{
				for(int j = 0; j < potentialRemove[i].textureBundle.textures.Count; j++)
				{
					Texture currentTexture = potentialRemove[i].textureBundle.textures[j];
					if(currentTexture.slot == "Shirt") removedShirt = false;
				}
			}
			//get all body categories
			ItemCategory itemcat = StaticDataManager.Instance.ItemCategory[(int)potentialRemove[i].itemCategoryId];
			//remove the parent, this way if were removing a bottom we want the whole bottom category (i.e bottom:not skirt or short)
			if(itemcat.bodyEquipCategory)
				argEquip.Remove((int)itemcat.id);
			else
				argEquip.Remove((int)itemcat.parentId);
		}

		// Reads the player's gender even when this component dresses an NPC.
		if(!hasShirt && !removedShirt && WELBEREXGameManager.Instance.Player.Gender == Player.eGender.Female)
			_needToAttachBra = true;
		
		//refresh skin
		skeletonRenderer.skeleton.SetSkin(this.CustomSkin);
	}
	
	public void RemoveTattooItem(int argCategoryId)
	{
		List<SlotName> bodySlotNames = null;

		StaticDataManager.Instance.ItemCategoryToSlot.TryGetValue(argCategoryId, out bodySlotNames);

		if(bodySlotNames != null)
		{
			for(int i = 0; i < bodySlotNames.Count; i++)
			{
				string slot = bodySlotNames[i].slotName;

				Int32 slotIndex = skeletonRenderer.skeleton.data.FindSlotIndex(slot);
				// The attachment name used here is the slot name, which matches how ImageDone
				// names attachments.
				this.CustomSkin.RemoveAttachment(slotIndex, slot);
			}
		
			//refresh skin
			skeletonRenderer.skeleton.SetSkin(this.CustomSkin);
			skeletonRenderer.skeleton.SetSlotsToSetupPose();
			ColorAvatar();
		}
		
		return;
	}

	/// <summary>
	/// Removes the user customization items.
	/// </summary>
	public void RemoveBodyItem(bool argColor = false)
	{
		for(int i = 0; i < _itemsToRemove.Count; ++i)
		{
			BodyItem itemToRemove = _itemsToRemove[i];

			if(itemToRemove.textureBundle == null)
			{
				gtLogger.LogWarning("BodyItem [" + itemToRemove.displayName + "] has no texturebundle, check your static data");
				continue;
			}
			
			List<Texture> itemTextures = itemToRemove.textureBundle.textures;
			
			for( int index = 0; index < itemTextures.Count; ++index )
			{
				Texture slotTexture = itemTextures[index];

				// Slots filled by this batch are skipped so a replaced item does not remove its
				// replacement.
				if(_newSlotsList.Contains(slotTexture.slot))
					continue;

				Int32 slotIndex = skeletonRenderer.skeleton.data.FindSlotIndex(slotTexture.slot);
				this.CustomSkin.RemoveAttachment(slotIndex, slotTexture.slot);
			}
		}
		
		//refresh skin
		skeletonRenderer.skeleton.SetSkin(this.CustomSkin);
		skeletonRenderer.skeleton.SetSlotsToSetupPose();
		if(argColor)
			ColorAvatar();
	}

	/// <summary>
	/// Attachs the customizations to slots.
	/// </summary>
	bool AttachCustomizationsToSlots()
	{
		bool success = true;

		//return if skeleton data is null
		if(skeletonRenderer.skeletonDataAsset == null || skeletonRenderer.skeletonDataAsset.GetSkeletonData(true) == null)
			return false;
		
		SlotName slotname = null;
		for(int bodyItem = 0; bodyItem < customSkinValues.Count; ++bodyItem)
		{
			BodyItem itemToEquip = customSkinValues[bodyItem];
			// Zero and -1 both mean "no tint". A stored tint is saved as the category colour once
			// and then cleared on the shared item object, so it is not reapplied later.
			if( itemToEquip.tint != 0 && itemToEquip.tint != -1 )
			{
				SavePreviousColor((int)itemToEquip.itemCategoryId, WELBEREXUtilities.IntegerToColor(itemToEquip.tint));
				itemToEquip.tint = 0;
			}
			
			if(itemToEquip.textureBundle == null)
			{
				gtLogger.LogWarning("BodyItem [" + itemToEquip.displayName + "] has no texturebundle, check your static data");
				success = false;
				continue;
			}
			else
			{
				//if we are passing in the tattoo slot (meaning we are changing loc in the body shop), do not increment the download count
				//here, we want to do this down the flow as well in ApplyCustomizationItems
				if(_tattooSlot == null && itemToEquip.itemCategoryId != (int)CustomizationMenu.SubCategories.Tattoos)
					downloadCount += itemToEquip.textureBundle.textures.Count;
				for(int i = 0; i < itemToEquip.textureBundle.textures.Count; ++i)
				{
					Texture texAsset = itemToEquip.textureBundle.textures[i];
					ItemCategory itemCategory = null;
					StaticDataManager.Instance.ItemCategory.TryGetValue((int)itemToEquip.itemCategoryId, out itemCategory);
					//we only want to enter here when we are changing the location of a tattoo in body shop
					if(itemToEquip.itemCategoryId == (int)CustomizationMenu.SubCategories.Tattoos)
					{
						int tatSubCat = 0;
						//get the previous tattoo slot (like legs, arms, etc) that the tat was covering
						foreach(KeyValuePair<int, int> item in WELBEREXGameManager.Instance.Player.EquippedBodyItems)
						{
							List<SlotName> slotNameList = null;
							StaticDataManager.Instance.ItemCategoryToSlot.TryGetValue(item.Key, out slotNameList);
							//loop through it and compare the previous id equipped to its new id
							//this way well know if we have chosen a fresh tattoo or wanted to move the tattoo (thus checking for isTattoo)
							if(slotNameList != null && slotNameList.Count > 0 && item.Value == (int)itemToEquip.id && slotNameList[0].slotName == texAsset.slot)
							{
								// Counted only when this texture's slot is the first slot of a
								// category the player already has this tattoo equipped in, so a
								// moved tattoo is requested once for its current place.
								downloadCount++;
								tatSubCat = item.Key;
								GetAsset(texAsset, itemToEquip);
							}
						}
						
						
						if(_tattooSlot != null)
						{
							//if we just picked a brand new tattoo, previous id will be 0, so assign it to its id here 
							if(tatSubCat == 0 && _tattooSlot != null) tatSubCat = (int)_tattooSlot.itemCategoryId;
							//get its old slot
							List<SlotName> tempSlotNameList = new List<SlotName>();
							StaticDataManager.Instance.ItemCategoryToSlot.TryGetValue(tatSubCat, out tempSlotNameList);
							//back up code incase the tat didnt exist in the EquippedBodyItems dict
							if(tempSlotNameList != null)
							{
								// Only the first slot of the category is compared, so a tattoo
								// texture is kept only when its slot leads that category's slot
								// list.
								if(tempSlotNameList[0].slotName == texAsset.slot)
								{
									slotname = tempSlotNameList[0];
								}
								else
								{
									slotname = null;
								}
							}
							
							if((slotname != null && slotname.slotName != texAsset.slot) ||
							   (slotname == null && itemToEquip.itemCategoryId == (int)CustomizationMenu.SubCategories.Tattoos))
							{
								// Clears the requested tattoo slot after the item's last texture
								// has been checked, so later items in the same list are not
								// filtered by it.
								if(i==(itemToEquip.textureBundle.textures).Count-1) _tattooSlot = null;
								continue;
							}
							
							GetAsset(texAsset, itemToEquip);
						}
					}
					else
					{	
						// Any non-tattoo item clears the tattoo slot for the rest of this call.
						_tattooSlot = null;
						GetAsset(texAsset, itemToEquip);
					}					
					
					// The character is hidden while textures download and shown again at the end
					// of LoadDone, so a half-dressed skeleton is never drawn.
					if(_meshRenderer.enabled)
					{
						_meshRenderer.enabled = false;
					}
				}
			}
		}
		return success;
	}
	
	private void GetAsset(Texture texAsset, BodyItem bodyItem)
	{
		 DataContainer data = new DataContainer();
		 data.textureId = texAsset.id;
		 data.slot = texAsset.slot;
		 CIEDebug.Assert(!string.IsNullOrEmpty(texAsset.slot), "No slot given");
		 // Texture offsets are authored in unscaled units; multiplying by the skeleton data asset
		 // scale keeps them in the skeleton's space. Example: offset 20 at scale 0.01 becomes 0.2.
		 data.offsetX = (texAsset.offsetX * skeletonDataAssetScale);
		 data.offsetY = (texAsset.offsetY * skeletonDataAssetScale);
		 data.itemCategoryId = bodyItem.itemCategoryId;
		 // Slots recorded here are protected from RemoveBodyItem until LoadDone clears the list,
		 // so removing a replaced item cannot strip the attachment just downloaded into the same
		 // slot.
		 _newSlotsList.Add(texAsset.slot);
		 ImageCacheManager.Instance.GetImage(texAsset.imageUrl, 
		                                     (int)texAsset.version,
		                                     StaticDataManager.Instance.AssetBaseUrl + texAsset.imageUrl, 
		                                     ImageDone,
		                                     ImageCacheManager.CacheMode.BodyShopMemoryCache,
		                                     false,
		                                     data );
	}
	
	/// <summary>
	/// Attachs the instrument to slot.
	/// </summary>
	/// <param name="skillId">Skill identifier.</param>
	public void AttachInstrumentToSlot(int skillId)
	{
		Skill skill = StaticDataManager.Instance.Skills[(int)skillId];
		int furnitureTextureId =
			WELBEREXUtilities.GetFurnitureTextureId((int)skill.furnitureCategoryId);
		if(furnitureTextureId > 0)
		{
			int bodyItemId = WELBEREXUtilities.GetInstrument2Wear((int)skill.bodyCategoryId, furnitureTextureId);
			if(bodyItemId > 0)
			{
				BodyItem bodyItem = StaticDataManager.Instance.BodyItem[bodyItemId];
				// The instrument stays in customSkinValues until RemoveInstrumentFromSlot, so
				// reapplies meanwhile request it again.
				// Only singing also records it as equipped on the player.
				customSkinValues.Add(bodyItem);
				if (skillId == (Int32) AddTaskBubble.SkillTypes.Vocals &&
					!WELBEREXGameManager.Instance.Player.EquippedBodyItems.ContainsKey((Int32) bodyItem.itemCategoryId))
				{
					WELBEREXGameManager.Instance.Player.EquippedBodyItems.Add((Int32) bodyItem.itemCategoryId, (Int32) bodyItem.id);
				}

				// Runs the full attach pass again, so every item in customSkinValues is
				// re-requested and counted again.
				AttachCustomizationsToSlots();
			}
		}
	}	
	
	/// <summary>
	/// Removes the instrument from slot.
	/// </summary>
	/// <param name="skillId">Skill identifier.</param>
	public void RemoveInstrumentFromSlot(int skillId)
	{
		Skill skill = StaticDataManager.Instance.Skills[(int)skillId];
		int furnitureTextureId =
			WELBEREXUtilities.GetFurnitureTextureId((int)skill.furnitureCategoryId);
		if(furnitureTextureId > 0)
		{
			int bodyItemId = WELBEREXUtilities.GetInstrument2Wear((int)skill.bodyCategoryId, furnitureTextureId);
			if(bodyItemId > 0)
			{
				BodyItem bodyItem = StaticDataManager.Instance.BodyItem[bodyItemId];
				_itemsToRemove.Add(bodyItem);
				RemoveBodyItem(true);
				// Removes only the instrument, leaving anything else still queued.
				_itemsToRemove.Remove(bodyItem);
				customSkinValues.Remove(bodyItem);
			}
		}
	}
	
	/// <summary>
	/// Return function for ImageCacheManager to get our content
	/// </summary>
	public void ImageDone(ImageCacheManager.ImageCacheData imgData)
	{
		DataContainer data = (DataContainer)imgData.data;
		if(imgData.texture != null)
		{
			imgData.texture.wrapMode = TextureWrapMode.Clamp;
			Sprite mySprite = Sprite.Create(imgData.texture, new Rect(0,0,imgData.texture.width,imgData.texture.height), new Vector2(0.5f, 0.5f)); 
			try
			{
				SlotData slotData = skeletonRenderer.skeleton.data.FindSlot(data.slot);
				SpriteAttachmentLoader spriteLoader = new SpriteAttachmentLoader(mySprite, Shader.Find("Spine/Skeleton"));
				RegionAttachment attachment = spriteLoader.NewRegionAttachment( this.CustomSkin, data.slot, string.Empty );
				spriteLoader = null;
				
				RegionAttachment region = attachment;
				
				if(region == null)
				{
					gtLogger.LogError("Couldn't attach skin to spine character, slot (" + data.slot + ") not found");
					return;
				}
				if(data.tint == 0)
				{
					SkeletonExtensions.SetColor(region, Color.white);
				}
				
				// Throws KeyNotFoundException, caught below, when the slot has no entry in the
				// rotation table; the catch counts the texture off the batch.
				region.Rotation = slotRotations[data.slot];			
				// Scale is forced to 1 so the sprite is drawn at its native size relative to the
				// slot.
				region.ScaleX = 1;
				region.ScaleY = 1;
				
				region.X = data.offsetX;
				region.Y = data.offsetY;
				
				region.Path = data.slot;
				
				// UpdateOffset must come after position, rotation and scale are set, or the
				// vertices keep the old values.
				region.UpdateOffset();
				
				// if we have an instrument, we need to change around the slot files to switch out our idle
				if( data.itemCategoryId == (int)AddTaskBubble.SkillTypes.Guitar || data.itemCategoryId == (int)AddTaskBubble.SkillTypes.Keyboard )
				{
					// check and see if it's the idle and overwrite the idle attachment
					if(data.slot.Contains("Idle"))
						slotData.AttachmentName = data.slot;
				} 
				else
				{
					// Setting the slot data's attachment name makes SetSlotsToSetupPose show this
					// attachment in the slot.
					slotData.AttachmentName = data.slot;
				}
				
				this.CustomSkin.AddAttachment(skeletonRenderer.skeleton.data.FindSlotIndex(data.slot), data.slot, region);
				attachList.Add(region);
				// downloadCount counts textures still pending for the current batch. Example: two
				// items with three and two textures add 5; the fifth successful ImageDone brings
				// it to 0 and schedules LoadDone. A failed download never decrements it, so
				// LoadDone waits for the retry; an exception is counted off in the catch.
				downloadCount--;
				// Uses <= 0 rather than == 0 because tattoo downloads are counted separately and
				// the count can already sit below zero.
				if(downloadCount <= 0)
				{
					doApplyCustomization = true;
				}
			}
			catch(Exception e)
			{
				gtLogger.LogError("Failed to attach sprite named: " + imgData.cacheID + " | " + mySprite.name + ", into slot " + data.slot);
				gtLogger.LogException(e, e.Message);
				downloadCount--;
				if(downloadCount <= 0)
				{
					doApplyCustomization = true;
				}
			}
		}
		else
		{
			gtLogger.LogError("Could not download texture id [" + data.textureId + "] image [" + imgData.cacheID + "] From [" + StaticDataManager.Instance.AssetBaseUrl + "] Error: " + imgData.error);
			
			// The error handler is given ImageDone as callback so a retried download is counted
			// against the same batch.
			ImageErrorHandler.Instance.HandleError(imgData, ImageDone, ImageCacheManager.CacheMode.BodyShopMemoryCache, false);
		}
		
	}

	/// <summary>
	/// Finishes applying the customization once all spine assets are downloaded.
	/// </summary>
	private void LoadDone()
	{	
		// Removal runs after all downloads so slots just filled by new textures, listed in
		// _newSlotsList, are skipped.
		if(_itemsToRemove.Count > 0)
		{
			RemoveBodyItem();
			_itemsToRemove = new List<BodyItem>();
		}
		
		// Cleared only after removal, because RemoveBodyItem reads it to skip new slots.
		_newSlotsList = new List<string>();

		// The bra is added after removals so removing an old shirt does not take it away.
		if(_needToAttachBra)
		{
			AttachBra();
			_needToAttachBra = false;
		}
		
		//refresh skin
		skeletonRenderer.skeleton.SetSkin(this.CustomSkin);
		skeletonRenderer.skeleton.SetSlotsToSetupPose();
		
		GenericCharController charController = this.GetComponent<GenericCharController>();
		if(charController != null)
		{
			charController.TriggerBaseDefault();
			charController.ResetAnimation();
		}

		if(_onLoadDone != null)
		{
			_onLoadDone();
			_onLoadDone = null;
		}

		// Colouring runs after the setup pose is reset, which would otherwise restore the slot
		// colours.
		ColorAvatar();

		if(!_meshRenderer.enabled)
			_meshRenderer.enabled = true;

		_isReady = true;
	}

	/// <summary>
	/// Colors the avatar from the stored colors _colorSkin, _colorHair and others
	/// </summary>
	public void ColorAvatar()
	{
		// A transparent black colour means "not set": an unset skin keeps the slots' own colour.
		if(_colorSkin != _colorNone)
			ColorAvatarSkin((int)CustomizationMenu.SubCategories.BodyColor, _colorSkin);
		// Unset lips follow the skin colour, or the default skin colour when the skin is unset or
		// white, and those fallbacks are not saved.
		if(_colorLips != _colorNone)
			ColorAvatarSkin((int)CustomizationMenu.SubCategories.LipColor, _colorLips);
		else if(_colorSkin == _colorNone || _colorSkin == Color.white)
			ColorAvatarSkin((int)CustomizationMenu.SubCategories.LipColor, WELBEREXUtilities.defaultSkinColor, false);
        else
            ColorAvatarSkin((int)CustomizationMenu.SubCategories.LipColor, _colorSkin, false);

        if (_colorEye != _colorNone)
			ColorAvatarSkin((int)CustomizationMenu.SubCategories.EyeColor, _colorEye);
		
		if(_colorEyeShadow != _colorNone)
			ColorAvatarSkin((int)CustomizationMenu.SubCategories.EyeShadowColor, _colorEyeShadow);
		else if(_colorSkin == _colorNone || _colorSkin == Color.white)
			ColorAvatarSkin((int)CustomizationMenu.SubCategories.EyeShadowColor, WELBEREXUtilities.defaultSkinColor, false);
        else
            ColorAvatarSkin((int)CustomizationMenu.SubCategories.EyeShadowColor, _colorSkin, false);

        // Eyebrows and eyelashes always take the hair colour.
        if (_colorHair != _colorNone)
        {
            ColorAvatarSkin((int)CustomizationMenu.SubCategories.HairColor, _colorHair);
		    ColorAvatarSkin((int)CustomizationMenu.SubCategories.EyebrowColor, _colorHair);
		    ColorAvatarSkin((int)CustomizationMenu.SubCategories.EyelashColor, _colorHair);
        }
	}

	/// <summary>
	/// Color the sprites coming downloaded from the server
	/// </summary>
	/// <param name="item">Sprite item to add to the spine skeleton</param>
	/// <param name="c">Color to tint the sprites to</param>
	public void AttachItemsWithSprites(TextureData item, Color c)
	{
		// A missing sprite hides the existing attachment by making it fully transparent instead of
		// detaching it.
		if(item.Sprite == null)
		{				
			//For now, hiding items that do not come with a sprite
			//In this cause a slot was already occupied, make it blank
			
			//this should never happen anymore, as association giving a null sprite are just blanks and should be removed!
			
			if(itemsOnSpine.ContainsKey(item.slot))
			{
				(itemsOnSpine)[item.slot].SetColor(new Color(0,0,0,0));
			}			
			return;
		}
		
		try
		{
			RegionAttachment attachment = skeletonRenderer.skeleton.AttachUnitySprite(item.slot, item.Sprite, "Spine/Bones") as RegionAttachment;
			if(attachment == null)
			{
				gtLogger.LogError("Couldn't attach skin to spine character, slot (" + item.slot + ") not found");
				return;
			}
			attachment.Rotation = slotRotations[item.slot];
			attachment.X = item.offsetX * skeletonDataAssetScale;
			attachment.Y = item.offsetY * skeletonDataAssetScale;
			attachment.UpdateOffset();
			attachment.SetColor(c);
			
			// Store it so we can set the color on the fly later
			if(!itemsOnSpine.ContainsKey(item.slot))
			{
				itemsOnSpine.Add(item.slot, attachment);
			}
			else
			{
				itemsOnSpine[item.slot] = attachment;	
			}
		}
		catch(Exception e)
		{
			Debug.LogException(e);
		}
	}
	
	public void AttachItemsWithSprites(List<ItemSlotData> items, Color c)
	{
		foreach(ItemSlotData item in items)
		{
			// If sprite empty and hiding
			if(item.ItemSubCategoryId == (int)CustomizationMenu.SubCategories.Hair || item.Sprite == null)
			{				
				//For now, hiding items that do not come with a sprite
				//In this cause a slot was already occupied, make it blank
				
				//this should never happen anymore, as association giving a null sprite are just blanks and should be removed!
				
				if(itemsOnSpine.ContainsKey(item.SlotName))
				{
					(itemsOnSpine)[item.SlotName].SetColor(new Color(0,0,0,0));
				}
				continue;
			}
			
			try
			{
				RegionAttachment attachment = skeletonRenderer.skeleton.AttachUnitySprite(item.SlotName, item.Sprite, "Spine/Bones") as RegionAttachment;
				if(attachment == null)
				{
					gtLogger.LogError("Couldn't attach skin to spine character, slot (" + item.SlotName + ") not found");
					continue;
				}
				// Unlike the single-item overload, these attachments keep their default position
				// with no texture offset.
				attachment.Rotation = slotRotations[item.SlotName];
				attachment.UpdateOffset();
				attachment.SetColor(c);
				
				// Store it so we can set the color on the fly later
				if(!itemsOnSpine.ContainsKey(item.SlotName))
				{
					itemsOnSpine.Add(item.SlotName, attachment);
				}
				else
				{
					itemsOnSpine[item.SlotName] = attachment;	
				}
			}
			catch(Exception e)
			{
				Debug.LogException(e);
			}
		}
	}
	
	private List<SlotName> GetSlotNamesForItem(BodyItem bodyItem)
	{
		List<SlotName> returnVal = new List<SlotName>();

		Dictionary<int, List<SlotName>> itemCatToSlot = StaticDataManager.Instance.ItemCategoryToSlot;

		List<SlotName> slotNames = null;
		if(itemCatToSlot.TryGetValue((int)bodyItem.itemCategoryId, out slotNames))
		{
			for(int i = 0; i < slotNames.Count; ++i)
			{
				returnVal.Add(slotNames[i]);
			}
		}
		else
		{
			CIEDebug.Assert(false, string.Format("Unable to get slot names for item '{0}: {1}'. itemCategoryId '{2}'", 
			                                     bodyItem.id, bodyItem.displayName, bodyItem.itemCategoryId));
		}

		return returnVal;
	}
	
	private bool CanColorSkin(int argSubCatId)
	{
		switch(argSubCatId)
		{
			case (int)CustomizationMenu.SubCategories.Lipstick:
				// Lipstick can be coloured only while the player has no lip colour; every other
				// case returns false.
				if(WELBEREXGameManager.Instance.Player.LipColor == 0)
				{
					return true;
				}
				break;
			
			case (int)CustomizationMenu.SubCategories.EyeShadowColor:
				if(WELBEREXGameManager.Instance.Player.EyeShadowColor == 0)
				{
					return false;
				}
				break;
		}
		return false;
	}
	
	public void ClearAllItems()
	{
		foreach(KeyValuePair<string, RegionAttachment> pair in itemsOnSpine)
		{
			RegionAttachment attachment = pair.Value;
			attachment.SetColor(new Color(0,0,0,0));
		}
	}

	public void SaveCategoryColor (CustomizationMenu.SubCategories argSubCat, Color argColor)
	{
		SavePreviousColor((int)argSubCat, argColor);
	}
	
	private void SavePreviousColor(int argSubCategory, Color argNewColor)
	{
		switch(argSubCategory)
		{
			case (int)CustomizationMenu.SubCategories.BodyColor:
				_colorSkin = argNewColor;
				break;
			case (int)CustomizationMenu.SubCategories.Lipstick:
				_colorLips = argNewColor;
				break;
			case (int)CustomizationMenu.SubCategories.Eyes:
			case (int)CustomizationMenu.SubCategories.EyeColor:
				_colorEye = argNewColor;
				break;
			case (int)CustomizationMenu.SubCategories.EyeShadowColor:
				_colorEyeShadow = argNewColor;
				break;
			case (int)CustomizationMenu.SubCategories.HairColor:
				_colorHair = argNewColor;
				break;
		}
	}
	
	// Attaches the default bra from the default skin to the shirt slot.
	private void AttachBra()
	{
		string TopSlot = "Shirt";
		// The default skin's attachment is added under the slot name as its key, matching how
		// downloaded shirts are keyed, so a later removal by slot takes the bra off as well.
		string mySlotAttachmentName = "Clothes/Shirts/Shirt000a"; 
		
		RegionAttachment attachment = (RegionAttachment)this.skeletonRenderer.skeleton.data.defaultSkin.GetAttachment(this.skeletonRenderer.skeleton.data.FindSlotIndex(TopSlot), mySlotAttachmentName);
		this.CustomSkin.AddAttachment(this.skeletonRenderer.skeleton.data.FindSlotIndex(TopSlot), TopSlot, attachment);
	}

	/// <summary>
	/// Per-request context carried through the image cache to ImageDone. The tint field is never
	/// set, so it stays 0 and ImageDone always resets the colour to white.
	/// </summary>
	private sealed class DataContainer
	{
		public int textureId;
		public float offsetX;
		public float offsetY;
		public int tint;
		public string slot = string.Empty;
		public uint itemCategoryId;
	}
}
