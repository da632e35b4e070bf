/*
 * Places a character display prefab under its GameObject and keeps it in sync, both in the editor
 * (because of ExecuteInEditMode) and during play. Start and Update compare the serialized settings
 * with the live instance, destroying it when the project flag changes and calling PlaceNPC
 * whenever no instance exists. PlaceNPC reuses or instantiates the instance, gates project NPCs on
 * the active project, and seeds customization randomization. It then either attaches the instance
 * to a Marker on this object or parents it here. lastSeed, mySeed and lastUUID hold the last
 * applied state, so Update only reapplies randomization or renaming when a value changes.
 */
using UnityEngine;
using System;
using pellaNo;
using pellaNo.Objects;
using pellaNo.Manager;
using pellaNo.Rendering;

namespace pellaNo.GameSystems
{
[ExecuteInEditMode]
public class CharacterFactoryComponent : MonoBehaviour
{

	[SerializeField, HideInInspector]
    private string markerAttachedTo = null;
    
    
	/// <summary>
	/// Not serialized, so it starts false after each load; if IsProjectNPC is true, the first
	/// Update sees a change and rebuilds the instance.
	/// </summary>
	private bool wasProjectNPC;
    
    [HideInInspector]
    public string MarkerName
    {
        get { return markerAttachedTo; }
    }

    

	
    [HideInInspector, SerializeField]
    private bool hasMarker;

    [SerializeField, HideInInspector]
    private bool attachedToMarker;

	private string lastUUID;
    [HideInInspector]
    public GameObject displayPrefabInstance;


    [SerializeField, HideInInspector]
    private int lastSeed = 0;
    [HideInInspector]
    public string NPC_Name_Source;
    [HideInInspector]
    public int NPC_FameCount_Source;
    public bool onRight = false;
    
    [HideInInspector]
    public string ProjectName;
    [HideInInspector]
    public bool AlwaysShow = false;
    [HideInInspector]
    public bool IsProjectNPC = false;
    [HideInInspector]
    public string NPCUniqueId;
    [HideInInspector]
    public GameObject DisplayPrefab = null;
    [HideInInspector]
    public bool RandomizePrefab = false;
    [HideInInspector]
    public bool RandomizePrefabColors = false;
    [HideInInspector]
    public int AppearenceSeed = 0;
    [HideInInspector]
    public bool PreserveScale;

	/// <summary>
	/// Hashes NPCUniqueId on each read.
	/// </summary>
	int UniqueIdHash { get { return gtHelpers.Hash(NPCUniqueId); } }

	/// <summary>
	/// A seed of 0 means no seed has been chosen yet; PlaceNPC then generates one and stores it
	/// here.
	/// </summary>
	int mySeed { get { return AppearenceSeed; } set { AppearenceSeed = value; } }

    // Use this for initialization
	public void Start ()
    {
		//try to set marker name
		if(this.gameObject != null)
		{
			// The marker name is always this object's own name.
			markerAttachedTo = this.gameObject.name;
			hasMarker = true;
		}
		else
		{
			markerAttachedTo = string.Empty;
			hasMarker = false;
		}

        if (DisplayPrefab != null)
        {
            // The prefab is reloaded by name through the asset bundle manager; when that succeeds,
            // any existing instance is destroyed so the checks below place a new copy built from
            // the loaded prefab.
            var tmpPrefabRef = AssetBundleManager.LoadFile<GameObject>(DisplayPrefab.name);
            
            if(tmpPrefabRef != null)
            {
                DisplayPrefab = tmpPrefabRef;
                if(displayPrefabInstance != null)
                {
                    displayPrefabInstance.transform.SetParent(null);
                    // In edit mode Destroy cannot be used, so DestroyImmediate is used instead.
                    if(Application.isPlaying)
                        Destroy(displayPrefabInstance);
                    else
                        DestroyImmediate(displayPrefabInstance);
                }
                displayPrefabInstance = null;
            }
        }

        if (DisplayPrefab != null && hasMarker && displayPrefabInstance == null)
        {
            PlaceNPC();
        }
        else if (DisplayPrefab != null && !hasMarker && displayPrefabInstance == null && !attachedToMarker)
        {
            PlaceNPC();
        }
    }

    // Update is called once per frame
	public void Update () 
    {
		// A change to the project flag throws away the current instance; the placement checks that
		// follow recreate it only if the project gating in PlaceNPC now allows it.
		if(IsProjectNPC != wasProjectNPC)
		{
			if(displayPrefabInstance != null)
			{
				displayPrefabInstance.transform.SetParent(null);
				if(Application.isPlaying)
					Destroy(displayPrefabInstance);
				else
					DestroyImmediate(displayPrefabInstance);
				displayPrefabInstance = null;
			}
			wasProjectNPC = IsProjectNPC;
		}
        if(!RandomizePrefab)
        {
            // When randomization is off, the seed is forced back to 0, so turning it on later
            // makes PlaceNPC pick a fresh seed.
            mySeed = 0;
        }
        if (DisplayPrefab != null && hasMarker && displayPrefabInstance == null)
        {
            PlaceNPC();
        }
        if (DisplayPrefab != null && !hasMarker && displayPrefabInstance == null && !attachedToMarker)
        {
            PlaceNPC();
        }
        
		// Keeps the instance's name equal to NPCUniqueId, because PlaceNPC finds existing
		// instances among the children by that name.
		if(NPCUniqueId != lastUUID && displayPrefabInstance != null)
		{
			displayPrefabInstance.name = NPCUniqueId;
            lastUUID = NPCUniqueId;
		}

        // Editing the seed while randomization is on reapplies it; RandomizeDisplayPrefab updates
        // lastSeed, so this runs once per change.
        if (lastSeed != mySeed && RandomizePrefab)
        {
            RandomizeDisplayPrefab(mySeed);
        }
    }

    public void Print()
    {

        if(DisplayPrefab != null)
        {
            gtLogger.Log("game", "--------------------------------------------------------");
			gtLogger.Log("game", "This Object's  Unique ID is: {0}", NPCUniqueId);
			gtLogger.Log("game", "This Object's Display Prefab is {0}", DisplayPrefab.name);
		
			if(displayPrefabInstance != null)
			{
				gtLogger.Log("game", "This Object is currently Instantiated the scene.");
			}
			else
			{
				gtLogger.Log("game", "This Object is currently not Instantiated in the scene.");
			}

			if(RandomizePrefab)
			{
				gtLogger.Log("game", "If this Object has Customizations, they will be randomized using the random seed {0}", mySeed);
			}
			else
			{
				gtLogger.Log("game", "This Object is using the Customizationa in my prefab.");
			}
			gtLogger.Log("game", "--------------------------------------------------------");

			if(hasMarker)
			{
				gtLogger.Log("game", "This Object has a marker named: {0}", markerAttachedTo);
				if(isAttachedToMarker())
				{
					gtLogger.Log("game", "This Object is attached to marker {0}", markerAttachedTo);
				}
				else
				{
					gtLogger.Log("game", "this Object is detached from marker {0}", markerAttachedTo);
				}
			
				gtLogger.Log("game", "--------------------------------------------------------");
			}

			if(IsProjectNPC)
			{
				gtLogger.Log("game", "This Object is a project NPC {0}.", IsProjectNPC);
				if(string.IsNullOrEmpty(ProjectName))
				{
					// This message is logged when ProjectName is empty, the case where
					// CanShowProjectNpc accepts any active project.
					gtLogger.Log("game", "This Object is connected to any active Project");
				}
				else
				{
					gtLogger.Log("game", "This Object is connected to a Project called {0}.",ProjectName);
				}
				gtLogger.Log("game", "--------------------------------------------------------");
			}
        }
        else
        {
            gtLogger.Log("game", "This Object is missing a display prefab.");
        }

    }

	public bool CanShowProjectNpc()
	{
		// With no ProjectManager, project NPCs are never shown; with an empty ProjectName, any
		// project passes.
		if(!gtStaticComponent<pellaNo.Manager.ProjectManager>.Exists())
		return false;
		
		if(string.IsNullOrEmpty(ProjectName))
		return true;
		
		return gtStaticComponent<pellaNo.Manager.ProjectManager>.Instance.IsActiveProject(ProjectName);
	}

    public void PlaceNPC()
    {
		// Without a unique id nothing is placed, so Update keeps calling this each frame until an
		// id is set.
		if(string.IsNullOrEmpty(NPCUniqueId))
		{
			return;
		}



        //need to make sure display prefab isn't null
        if (DisplayPrefab != null)
        {
			// A project NPC is placed only when there is a current location that has an active
			// project, and CanShowProjectNpc accepts it; in every other case the method returns
			// with no instance.
			if(IsProjectNPC)
			{
				if(gtGameManager.currentLocation != null)
				{
					if(gtGameManager.currentLocation.hasActiveProject)
					{
						if(!CanShowProjectNpc())
						{
							return;
						}
					}
					else
					{
						return;
					}
				}
				else
				{
					return;
				}
			}

			// Adopts an earlier copy among the children with a matching name, a Spine or Flash
			// scene component, and the "FactoryCharacter" tag. The first match becomes the
			// instance and later ones are destroyed; because DestroyImmediate removes the child
			// from the list at once, i-- keeps the loop from skipping the next child.
			for(int i = 0; i < this.transform.childCount; i++)
			{
				GameObject child = transform.GetChild(i).gameObject;
				if(child.name == NPCUniqueId)
				{
					if(child.GetComponent<FlashScene>() != null || child.GetComponent<SpineScene>() != null)
					{
						if(child.tag == "FactoryCharacter")
						{
							if(displayPrefabInstance == null)
							{
								displayPrefabInstance = child;
							}
							else
							{
								DestroyImmediate(child);
								i--;
							}
						}
					}
				}
			}
			
			if(displayPrefabInstance == null)
			{
            	// Created at this object's position with no parent; the attach calls below move it
            	// into place.
            	displayPrefabInstance = (GameObject) Instantiate(DisplayPrefab, this.transform.position, Quaternion.identity);
            	displayPrefabInstance.name = NPCUniqueId;
            	displayPrefabInstance.tag = "FactoryCharacter";
			}
        }
        else
        {
            throw new gtException("Your NPC DEF is null. It cannot be null", BlErrorCode.kBadData);
        }
		
        //here we do the remap. We need to know if we are a flash scene or a spine scene
        SpineScene spineScene = displayPrefabInstance.GetComponent<SpineScene>();
        FlashScene flashScene = displayPrefabInstance.GetComponent<FlashScene>();

        if (spineScene)
        {
            // The scale is saved before Start and the attach calls, so PreserveScale can put it
            // back afterwards.
            Vector3 localScale = spineScene.transform.localScale;
            spineScene.Start();
            if (RandomizePrefab)
            {
                // The first placement with seed 0 reseeds the random generator and records its
                // seed as mySeed, so later placements reproduce the same look. For example, once
                // mySeed is 1234, every PlaceNPC seeds with 1234 before randomizing.
                if (mySeed == 0)
                {
                    gtHelpers.Random_Seed();
                    mySeed = UnityEngine.Random.seed;
                    RandomizeDisplayPrefab(mySeed);
                }
                else
                {
                    UnityEngine.Random.seed = mySeed;
                    RandomizeDisplayPrefab(mySeed);
                }
            }
            else
            {
                UnityEngine.Random.seed = 0;
            }

            // The global generator is reseeded after the seeded customization work.
            gtHelpers.Random_Seed();
            
            
            Marker thisMarker = this.gameObject.GetComponent<Marker>();
            if (thisMarker != null)
            {
                SetMarkerAttachment(thisMarker);
            }
            else
            {
                // Without a Marker, the instance is attached to this transform and hasMarker is
                // cleared; Start will set it again on the next run.
                spineScene.AttachToParent(transform, false, 0, false, true);
                hasMarker = false;
            }

            if(!Application.isPlaying)
            {
                // In edit mode, Update is called by hand so the customization shows up right away.
                spineScene.Update();
            }

            if (PreserveScale)
            {
                spineScene.transform.localScale = localScale;
            }
        }
        else if (flashScene)
        {
            Vector3 localScale = flashScene.transform.localScale;
            flashScene.Start();
            if (RandomizePrefab)
            {
                if (mySeed == 0)
                {
                    gtHelpers.Random_Seed();
                    mySeed = UnityEngine.Random.seed;
                    RandomizeDisplayPrefab(mySeed);
                }
                else
                {
                    UnityEngine.Random.seed = mySeed;
                    RandomizeDisplayPrefab(mySeed);
                }
            }
            else
            {
                UnityEngine.Random.seed = 0;
            }

            gtHelpers.Random_Seed();

            Marker thisMarker = this.gameObject.GetComponent<Marker>();
            if (thisMarker != null)
            {
                SetMarkerAttachment(thisMarker);
            }
            else
            {
                flashScene.AttachToParent(transform, false, 0, false, true);
                hasMarker = false;
            }

            if(!Application.isPlaying)
            {
                // The Flash scene must be marked dirty before the manual Update so it redraws.
                flashScene.isDirty = true;
                flashScene.Update();
            }

            if (PreserveScale)
            {
                flashScene.transform.localScale = localScale;
            }
        }
        

    }

    /// <summary>
    /// Sets the global random seed before the scene draws its customizations, so the same seed
    /// gives the same look. lastSeed is recorded only when a Spine or Flash scene is present; for
    /// example, with mySeed 42 and lastSeed 0, Update calls this, lastSeed becomes 42, and the
    /// calls stop.
    /// </summary>
    public void RandomizeDisplayPrefab(int seed)
    {
        this.mySeed = seed;
        if (displayPrefabInstance != null)
        {
            SpineScene spineScene = displayPrefabInstance.GetComponent<SpineScene>();
            FlashScene flashScene = displayPrefabInstance.GetComponent<FlashScene>();
            UnityEngine.Random.seed = seed;
            if (spineScene != null)
            {
                lastSeed = seed;
                spineScene.RandomizeCustomizations(RandomizePrefabColors);
            }
            else if (flashScene != null)
            {
                lastSeed = seed;
                flashScene.RandomizeCustomizations(RandomizePrefabColors);
            }

            
            gtHelpers.Random_Seed();
        }
    }
    
    public bool ApplyCustomizationToPrefab(string custID)
    {
        return ApplyCustomizationToPrefab(displayPrefabInstance, custID);
    }
    

    /// <summary>
    /// Returns true only when the instance's Spine or Flash scene accepts custID; in edit mode the
    /// scene is also restarted and updated so the change is visible.
    /// </summary>
    public static bool ApplyCustomizationToPrefab(GameObject displayPrefabInstance, string custID)
    {
        if (displayPrefabInstance != null)
        {
            SpineScene spineScene = displayPrefabInstance.GetComponent<SpineScene>();
            FlashScene flashScene = displayPrefabInstance.GetComponent<FlashScene>();
            

            if (spineScene != null)
            {
                bool success = spineScene.SelectCustomization(custID);
                if (success)
                {
                    if (!Application.isPlaying)
                    {
                        spineScene.Start();
                        spineScene.Update();
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (flashScene != null)
            {
                bool success = flashScene.SelectCustomization(custID);
                if (success)
                {
                    if (!Application.isPlaying)
                    {
                        flashScene.Start();
                        flashScene.isDirty = true;
                        flashScene.Update();
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }

            // This line runs only when the instance has neither scene component.
            gtHelpers.Random_Seed();
        }
        return false;
    }



    public GameObject GetDisplayObjectInstance()
    {
        if(displayPrefabInstance != null)
        {
            return displayPrefabInstance;
        }
        gtLogger.LogWarning("game", "WARNING; Tried to get a CharactorDisplayObject when it was null");
		return null;
    }


    /// <summary>
    /// The attachment flag counts only while hasMarker is set.
    /// </summary>
    public bool isAttachedToMarker()
    {
        if (hasMarker)
        {
            return attachedToMarker;
        }
        else
        {
            return false;
        }
    }

    public void SetMarkerAttachment(Marker newMarker)
    {
        if(newMarker == null)
        {
            return;
        }

        if (displayPrefabInstance != null)
        {
            SpineScene spineScene = displayPrefabInstance.GetComponent<SpineScene>();
            FlashScene flashScene = displayPrefabInstance.GetComponent<FlashScene>();

            if (spineScene != null)
            {
                // The instance's own "_placement_marker" is aligned to newMarker.
                spineScene.AttachToMarker(newMarker, spineScene.FindMarkerByName("_placement_marker"),
                                      true, 1, true, false);
                attachedToMarker = true;
            }
            else if (flashScene != null)
            {
                flashScene.AttachToMarker(newMarker, flashScene.FindMarkerByName("_placement_marker"),
                                      true, 1, true, true);
                attachedToMarker = true;
            }
            else
            {
                // An instance with no scene component cannot be attached, so both marker flags are
                // cleared.
                this.hasMarker = false;
                this.attachedToMarker = false;
            }
        }
        else
        {
            this.attachedToMarker = false;
        }
    }
}
}
