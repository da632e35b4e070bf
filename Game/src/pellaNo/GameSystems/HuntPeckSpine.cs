/*
 * A Spine-animated variant of the hunt interaction: it places one SpineScene hunt under this
 * object and, when Clickable, turns a tap into a cooldown-gated reward roll. Start first gives the
 * current location's 2D bounds a matching 3D BoxCollider child if none exists. It then adopts or
 * instantiates the hunt scene, caches its SkeletonAnimation, and in play mode loads per-hunt save
 * data from HuntPeckManager and registers ActivateHunt for touch-up. On activation it plays the
 * click animation and then returns to idle, rolls each reward entry, stamps the next available
 * time and plays the sound.
 */
using System;
using pellaNo.Objects;
using pellaNo.Rendering;
using pellaNo.Manager;
using UnityEngine;


namespace pellaNo.GameSystems
{
    /// <summary>
    /// Because Start also runs in the editor, created hunt scenes can persist as children, so Start
    /// reuses an existing child before instantiating.
    /// </summary>
    [ExecuteInEditMode]
    public class HuntPeckSpine : MonoBehaviour
    {
        public string masteryName = string.Empty;
        public string AudioClipName = string.Empty;
        public SpineScene HuntPrefab;
        public bool Clickable = false;
        public int masteryAddAmount = 0;
        public int CooldownInSeconds;
        public string ClickAnimationName = "walk";
        public string IdleAnimationName = "Pug_Idle_1";
        public HuntRewardValues[] Rewards;

        private SpineScene hunt;
        private SHuntSaveData saveData;
        private SkeletonAnimation animator;

        public HuntPeckSpine()
        {
        }

        public static void CreateManager()
        {
            // if no manager exists, create one
            if (!gtSingleton<HuntPeckManager>.Exists())
            {
                gtSingleton<HuntPeckManager>.Create();
            }
        }

        public void Start()
        {
            //Hunt and peck now has collider in case the user clicks on the area instead
            if (gtGameManager.currentLocation != null)
            {
            
                var boundsCollider = gtGameManager.currentLocation.GetBoundsBoxCollider();
                if (boundsCollider != null)
                {
                    var boxCollider = boundsCollider.GetComponentInChildren<BoxCollider>();
                    // GetComponentInChildren also checks the bounds object itself. The new
                    // collider copies the 2D box's offset and size, and zeroed local position and
                    // rotation keep it aligned with that box.
                    if (boxCollider == null)
                    {
                        var neweOBJ = new GameObject("Collider");
                        neweOBJ.layer = LayerMask.NameToLayer("SceneBounds");
                        boxCollider = neweOBJ.AddComponent<BoxCollider>();
                        boxCollider.center = boundsCollider.offset;
                        boxCollider.size = boundsCollider.size;
                        neweOBJ.transform.parent = boundsCollider.transform;
                        neweOBJ.transform.localPosition = Vector3.zero;
                        neweOBJ.transform.localRotation = Quaternion.identity;

                    }

                }
            }

            if (HuntPrefab == null)
            {
                gtLogger.LogError("game", "Hunt UI Prefab is missing on {0}, please set a prefab for this hunt.", gameObject.name);
                return;
            }
            CreateManager();
            bool bFoundHunt = false;
            for (int i = 0; i < transform.childCount; ++i)
            {
                GameObject go = transform.GetChild(i).gameObject;
                // "Foo(Clone)" and "Foo.bl2d" both reduce to "Foo"; the child must also carry the
                // "HuntAndPeck" tag that CreateHuntScene assigns.
                if (go.name.Replace("(Clone)", string.Empty) == HuntPrefab.name.Replace(".bl2d", string.Empty) && go.tag == "HuntAndPeck")
                {
                    // remove potential duplicates
                    if (hunt == null)
                    {
                        bFoundHunt = true;
                        hunt = go.gameObject.GetComponent<SpineScene>();
                    }
                    else
                    {
                        // Destroying immediately shifts the remaining children down one index, so
                        // i is decremented to test the child that moved into this slot.
                        DestroyImmediate(go);
                        --i;
                    }

                }
            }

            if (!bFoundHunt)
            {
                CreateHuntScene();
            }

            animator = hunt.GetComponent<SkeletonAnimation>();

            if (Clickable)
            {
                if (Application.isPlaying)
                {
                    // Hashing "LocationName:objectName" gives each hunt object its own save record
                    // per location.
                    int huntId = gtHelpers.Hash(string.Format("{0}:{1}", gtGameManager.currentLocation.LocationName, gameObject.name));
                    saveData = gtSingleton<HuntPeckManager>.Instance.GetHuntSaveData(huntId);
                }
                hunt.IsTouchable = true;
                hunt.AddCallback(ETouchEvent_Type.Up, ActivateHunt);
            }
        }

        private void DrawBounds(Rect bounds, Vector3 origin, float z, Color color)
        {
            // The four corners are offset by origin at depth z; the lines run bottom-left to
            // top-left to top-right to bottom-right and back to close the outline.
            Vector3 vect4_1 = new Vector3(bounds.max.x, bounds.max.y, z) + origin;
            Vector3 vect4_2 = new Vector3(bounds.min.x, bounds.max.y, z) + origin;
            Vector3 vect4_3 = new Vector3(bounds.max.x, bounds.min.y, z) + origin;
            Vector3 vect4_4 = new Vector3(bounds.min.x, bounds.min.y, z) + origin;
            Debug.DrawLine(vect4_4, vect4_2, color);
            Debug.DrawLine(vect4_2, vect4_1, color);
            Debug.DrawLine(vect4_1, vect4_3, color);
            Debug.DrawLine(vect4_3, vect4_4, color);
        }

        public void Update()
        {
        }

        public void ActivateHunt(gtEvent e)
        {
            // The saved value is an absolute time in seconds since 1970, so a stamp of 1060 blocks
            // taps until the clock reaches 1060.
            if (saveData.NextAvailable > gtHelpers.SecondsSince1970(false))
            {
                return;
            }

            PlayAnimation();
            GenerateRewards();
            saveData.NextAvailable = gtHelpers.SecondsSince1970(false) + (uint)CooldownInSeconds;

            if (gtStaticComponent<AudioManager>.Exists())
            {
                AppProtos.Sound sound = gtStaticComponent<AudioManager>.Instance.GetSoundFromName(AudioClipName);

                gtStaticComponent<AudioManager>.Instance.Play(sound, transform.position);
            }
        }

        public void PlayAnimation()
        {
            if (animator != null)
            {
                // The click animation plays once on track 0 and replaces whatever is running; the
                // idle animation is queued behind it and loops, so the character settles back to
                // idle.
                animator.state.SetAnimation(0, ClickAnimationName, false);
                animator.state.AddAnimation(0, IdleAnimationName, true, 0f);
            }
        }

        protected void CreateHuntScene()
        {
            hunt = (SpineScene)Instantiate(HuntPrefab);
            hunt.Start();
            hunt.AttachToMarker(gameObject.GetComponent<Marker>(), hunt.FindMarkerByName("_placement_marker"));
            hunt.tag = "HuntAndPeck";
        }

        /* Rewards */
        private void GenerateRewards()
        {
            // Every reward spawns at the hunt scene's root position; no spawn marker is consulted
            // here.
            Vector2 spawnPos = hunt.transform.position;

            for (int i = 0; i < Rewards.Length; ++i)
            {
                int reward = GetHuntReward(Rewards[i]);
                if (reward > 0)
                {
                    if (gtStaticComponent<gtRewardManager>.Instance != null)
                    {
                        gtStaticComponent<gtRewardManager>.Instance.GenerateReward(spawnPos, Rewards[i].Type, reward);
                    }
                }
            }
        }

        private int GetHuntReward(HuntRewardValues reward)
        {
            // Values 0..99 mean Chance reads as a percentage; Max + 1 is needed because integer
            // Range excludes its upper bound, so Min 2 and Max 5 can give 2 to 5.
            int val = UnityEngine.Random.Range(0, 100);
            if (val < reward.Chance)
            {
                return UnityEngine.Random.Range(reward.Min, reward.Max + 1);
            }
            return 0;
        }


    }
}
