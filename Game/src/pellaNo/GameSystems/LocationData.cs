/*
 * Holds serializable per-location settings and the scene component that registers itself as the
 * current location. LocationData can be built from static AppProtos data, copying the id, scene
 * asset, name, level requirement and one entrance cost. Location's Awake removes extra Location
 * objects, publishes itself to gtGameManager.currentLocation, looks up its LocationData by scene
 * name, and derives ownership and phone-call permission. Start ends the scene transition and
 * starts ambient audio. Static helpers walk the parentId hierarchy in StaticDataManager to find
 * root and child locations and to decide whether reaching a target needs travel between roots.
 */
using System.Collections.Generic;
using AppProtos;
using UnityEngine;

using pellaNo.Objects;
using pellaNo.Manager;

namespace pellaNo.GameSystems
{
    /// <summary>
    /// Inspector-editable form of an entrance cost; the AppProtos constructor fills only costType
    /// and amount.
    /// </summary>
    [System.Serializable]
    public class Cost
    {
        public AppProtos.Cost.Type costType;
        public string extra;
        public int amount;
        [HideInInspector]
        public bool showCost;
    }


    [System.Serializable]
    public class LocationData
    {
        [HideInInspector]
        public bool locked = false;
        [HideInInspector]
        public bool isDLCLocation = false;
        [HideInInspector]
        public bool showLocation = false;
        [HideInInspector]
        public bool showEntranceCost = false;
        [HideInInspector]
        public bool showProjects = false;
        [HideInInspector]
        public bool sceneSaveDisabled = false;

        [SerializeField]
        private string stringManagerKey = string.Empty;
        [SerializeField]
        private string unitySceneName = null;
        [SerializeField]
        private string locationName = string.Empty;
        public uint locationId;
        public int levelReq = 0;

        public bool bUseVarLock;
        public string varLock;
        public Cost[] locationEntranceCosts;
        public string[] locationProjects;

        /// <summary>
        /// Starts with empty arrays rather than null, so code that loops over costs or projects has
        /// nothing to check for.
        /// </summary>
        public LocationData()
        {
            locationEntranceCosts = new Cost[0];
            locationProjects = new string[0];
        }

        /// <summary>
        /// This constructor and the string one do not chain to the parameterless one, so they do
        /// not create the empty arrays.
        /// </summary>
        public LocationData(bool _isDLCLocation)
        {
            isDLCLocation = _isDLCLocation;
            unitySceneName = "dlc location";
        }

        public LocationData(string _unitySceneName)
        {
            unitySceneName = _unitySceneName;
        }

        /// <summary>
        /// Entrance costs stay the empty array unless costId resolves in CostById; a match yields
        /// exactly one Cost, with extra left unset.
        /// </summary>
        public LocationData(AppProtos.Location _location) : this()
        {
            locationId = _location.locationId;
            unitySceneName = _location.asset;
            locationName = _location.locationName;
            levelReq = (int)_location.levelReq;
            bUseVarLock = _location.useVarLock;

            AppProtos.Cost cost = null;
            if (StaticDataManager.Instance.CostById.TryGetValue(_location.costId, out cost))
            {
                List<Cost> costList = new List<Cost>();
                Cost new_cost = new Cost();
                new_cost.costType = cost.type;
                new_cost.amount = cost.quantity;
                costList.Add(new_cost);
                locationEntranceCosts = costList.ToArray();
            }
        }

        public string LocationName
        {
            get
            {
                // A localized name is used only when the string manager exists, the key is
                // non-empty and the manager contains it; the lookup itself goes through the key's
                // hash. Otherwise the raw serialized name is returned.
                if(gtScriptableObject<gtStringManager>.Exists() && !string.IsNullOrEmpty(stringManagerKey) && gtScriptableObject<gtStringManager>.Instance.ContainsKey(stringManagerKey))
                {
                    return gtScriptableObject<gtStringManager>.Instance[gtHelpers.Hash(stringManagerKey)];
                }
                else
                {
                    return locationName;
                }
            }
        }

        public string GetUnitySceneName()
        {
            return unitySceneName;
        }
    }

    /** Base class for Locations.*/
    public class Location : MonoBehaviour
    {
        public string locationAudioName = string.Empty;
        [SerializeField]
        private BoxCollider2D sceneBounds;
        [HideInInspector]
        public bool hasActiveProject = false;
        public bool ownsProperty = false;
        private string sceneName;
        private string locationName;
        private bool isDestroyed = false;

        public LocationData locationData;

        [SerializeField]
        private bool allowPhoneCalls = true;
        public List<FurnitureItem> furnitureItems = new List<FurnitureItem>();

        public string SceneName
        {
            get { return sceneName; }
        }

        public string LocationName
        {
            get { return locationName; }
        }

        public bool AllowsPhoneCalls
        {
            get { return allowPhoneCalls; }
        }

        /// <summary>
        /// Without a BoxCollider2D, a 1x1x1 box centred on this object stands in for the scene
        /// bounds.
        /// </summary>
        public Bounds GetBounds()
        {


            if (sceneBounds != null)
            {
                return sceneBounds.bounds;
            }
            else
            {
                return new Bounds(transform.position, new Vector3(1.0f, 1.0f, 1.0f));
            }
        }
        public BoxCollider2D GetBoundsBoxCollider()
        {
            if (sceneBounds != null)
            {
                return sceneBounds;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Awake re-registers global state on every load, so the order below matters: duplicates go
        /// first, then currentLocation is set before the quest checks and data lookup run.
        /// </summary>
        protected virtual void Awake()
        {
            // Need this check here because this script will get added
            // when we are destroying all Locations scripts
            if (isDestroyed)
            {
                return;
            }

            if (!Application.isPlaying && gtGameManager.instance == null)
            {
                gtGameManager.CreateGameManager();
            }

            // destroy all location and scene bounds components before we save a new one
            Location[] locations = FindObjectsOfType<Location>();
            // This instance is always the one kept; every other Location is flagged so its own
            // Awake returns early, then its whole GameObject is destroyed.
            if (locations != null && locations.Length > 1)
            {
                string locationNames = string.Empty;

                for (int i = 0; i < locations.Length; i++)
                {
                    locationNames += locations[i].gameObject.name + " and ";

                    if (locations[i] != this)
                    {
                        locations[i].isDestroyed = true;
                        Destroy(locations[i].gameObject);
                    }
                }

                // Remove cuts the trailing " and " (five characters) left by the joining loop.
                CIEDebug.Assert(false, "There are multiple location objects in the scene. Remove one of them or it will break things sliently. Their gameobject names: " + locationNames.Remove(locationNames.Length - 5));
            }

            sceneName = Application.loadedLevelName;
            gtGameManager.currentLocation = this;
            // Only a stored value of exactly 1 counts as an active project.
            hasActiveProject = gtVariableTable.GetValue(gtHelpers.Hash("has_project")) == 1 ? true : false;

            if (gtSingleton<QuestDataManager>.Exists())
            {
                gtSingleton<QuestDataManager>.Instance.GoalProgressCheck(gtHelpers.Hash("location"), gtHelpers.Hash(sceneName), 0, 0);
            }
            
            if (gtSingleton<WELBEREXRandomQuestManager>.Instance != null)
            {
                gtSingleton<WELBEREXRandomQuestManager>.Instance.QueryRandomQuest();
            }

            // An empty scene name ends Awake early: locationData is not looked up, phone calls
            // keep their inspector value, and the player animation is not reset.
            if(!string.IsNullOrEmpty(sceneName))
            {
                locationData = gtGameManager.GetLocationDataFromSceneName(sceneName);
            }
            else
            {
                //location name will be used for debugging
                locationName = "--Scene name is empty--";
                gtLogger.LogWarning("game", "The scene that this location is in has no name! Save this scene and add it to the scene list in Unity's build settings");
                return;
            }

            if (locationData != null)
            {
                locationName = locationData.LocationName;
                // Ownership is a membership test of this location's id, cast to int, in the
                // player's owned properties.
                ownsProperty = WELBEREXGameManager.Instance.Player.OwnedProperties.Contains((int)locationData.locationId);
            }
            else
            {
                //locationName will be used for debugging
                locationName = "--No game manager location found: " + sceneName + "--";
                gtLogger.LogWarning("game", "Location : " + sceneName + " couldn't be found in the game manager scene list! Add this scene to the scene list in Unity's build settings");
                allowPhoneCalls = false;
            }

            // Phone calls end up allowed only if the inspector flag was set, LocationData was
            // found, and allowsPhoneCalls reports a finalized player.
            allowPhoneCalls &= allowsPhoneCalls();

            WELBEREXGameManager.Instance.Player.ResetAnimation();
        }

        protected virtual void Start()
        {
            gtGameManager.EndSceneTransition();

            Sound loc_music = gtStaticComponent<AudioManager>.Instance.GetSoundFromName(locationAudioName);
            if (gtStaticComponent<AudioManager>.Exists())
            {
                gtStaticComponent<AudioManager>.Instance.Play(loc_music, gtGameManager.instance.transform.position, AudioResource.MusicType.Ambient, true);
            }

            if (sceneBounds == null)
            {
                // The start screen is exempt from the missing-bounds warning.
                if (gtGameManager.currentLocation.SceneName != "start_screen")
                {
                    gtLogger.LogWarning("objects", "Unable to set scene bounds. Attach a BoxCollider2D to " + this.gameObject.name);
                }
            }
        }

        public virtual void ExitLocation()
        {
        }

        public bool allowsPhoneCalls()
        {
            bool allows_phone = true;
            // True only when a player exists and its IsFinalized flag is true.
            return (WELBEREXGameManager.Instance.Player != null && WELBEREXGameManager.Instance.Player.IsFinalized == allows_phone);
        }

        /// <summary>
        /// Follows parentId links until it reaches an entry whose parent is 0 and returns that
        /// entry. For example, id 12 with parent 5, where 5 has parent 0, returns location 5.
        /// </summary>
        public static AppProtos.Location GetRootLocation(uint locationId)
        {
            AppProtos.Location location = null;
            while(StaticDataManager.Instance.LocationById.TryGetValue(locationId, out location))
            {
                CIEDebug.Assert(location != null, "Location should be valid");
                if(location.parentId == 0)
                {
                    break;
                }
                locationId = location.parentId;
            }
            return location;
        }

        public static List<AppProtos.Location> GetAllRootLocations()
        {
            List<AppProtos.Location> rootLocations = new List<AppProtos.Location>(6); // Approximate we have 6 locations per travel.
            for(int i = 0; i < StaticDataManager.Instance.Location.Count; ++i)
            {
                AppProtos.Location location = StaticDataManager.Instance.Location[i];
                // A root here is a top-level entry that also has an entry cost; a top-level
                // location with costId 0 is left out.
                if(location.parentId == 0 && location.costId != 0)
                {
                    rootLocations.Add(location);
                }
            }
            return rootLocations;
        }

        public static List<AppProtos.Location> GetChildrenLocations(uint locationId)
        {
            List<AppProtos.Location> childLocations = new List<AppProtos.Location>(5); // Approximately we have 5 children locations.
            for(int i = 0; i < StaticDataManager.Instance.Location.Count; ++i)
            {
                // Only direct children match; grandchildren are not collected.
                if (StaticDataManager.Instance.Location[i].parentId == locationId)
                {
                    childLocations.Add(StaticDataManager.Instance.Location[i]);
                }
            }
            return childLocations;
        }

        /// <summary>
        /// Compares the root ancestors of the current and target locations. For example, from a
        /// child of root 5, a target under root 5 needs no travel, while one under root 8 does. An
        /// unknown target root, or no current location data, returns false.
        /// </summary>
        public static bool IsTravelNeeded(uint targetLocationId)
        {
            if (gtGameManager.currentLocation == null || gtGameManager.currentLocation.locationData == null)
            {
                return false;
            }
            AppProtos.Location currentRootLocation = GetRootLocation(gtGameManager.currentLocation.locationData.locationId);
            AppProtos.Location targetRootLocation = GetRootLocation(targetLocationId);
            return currentRootLocation != targetRootLocation && targetRootLocation != null;
        }
    }
}
