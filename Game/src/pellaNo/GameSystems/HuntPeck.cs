/*
 * Places one instance of a hunt prefab under this object and, when Clickable, turns a tap on it
 * into a timed reward roll. Start first adopts a matching child or instantiates the prefab, then
 * caches the hunt's Animator. In play mode it also fetches per-hunt save data from the shared
 * HuntPeckManager and registers ActivateHunt as the touch-up callback. ActivateHunt checks the
 * cooldown stored in that save data, plays the "special" animation, rolls each reward entry
 * independently and plays the configured sound.
 */
using System;
using pellaNo.Objects;
using pellaNo.Rendering;
using pellaNo.Manager;
using UnityEngine;


namespace pellaNo.GameSystems
{
    /// <summary>
    /// Start also runs in the editor, so an instantiated hunt scene can end up saved as a child;
    /// that is why Start looks for an existing child before creating one.
    /// </summary>
    [ExecuteInEditMode]
    public class HuntPeck : MonoBehaviour
    {
        public string AudioClipName = string.Empty;
        public FlashScene HuntPrefab;
        public bool Clickable = false;
        public HuntRewardValues[] Rewards;
        public int CooldownInSeconds;

        private FlashScene hunt;
        private SHuntSaveData saveData;
        private Animator animator;

        public HuntPeck()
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
                // Child "Foo(Clone)" matches prefab "Foo.bl2d" because both reduce to "Foo"; the
                // "HuntAndPeck" tag, set in CreateHuntScene, must also be present.
                if (go.name.Replace("(Clone)", string.Empty) == HuntPrefab.name.Replace(".bl2d", string.Empty) && go.tag == "HuntAndPeck")
                {
                    if (hunt == null)
                    {
                        bFoundHunt = true;
                        hunt = go.gameObject.GetComponent<FlashScene>();
                    }
                    else
                    {
                        // Only the first match is kept. DestroyImmediate removes the child at
                        // once, shifting later children down, so i is stepped back to recheck this
                        // index.
                        DestroyImmediate(go);
                        --i;
                    }

                }
            }

            if (!bFoundHunt)
            {
                CreateHuntScene();
            }

            animator = hunt.GetComponent<Animator>();

            if (Clickable)
            {
                if (Application.isPlaying)
                {
                    // The id hashes "LocationName:objectName", so each hunt object keeps its own
                    // cooldown per location.
                    int huntId = gtHelpers.Hash(string.Format("{0}:{1}", gtGameManager.currentLocation.LocationName, gameObject.name));
                    saveData = gtSingleton<HuntPeckManager>.Instance.GetHuntSaveData(huntId);
                }
                hunt.IsTouchable = true;
                hunt.AddCallback(ETouchEvent_Type.Up, ActivateHunt);
            }
        }

        public void Update()
        {
        }

        public void ActivateHunt(gtEvent e)
        {
            // With a 60-second cooldown, a tap at time 1000 stores 1060; taps are ignored until
            // the clock reaches 1060.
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
                animator.Play("special");
            }
        }

        protected void CreateHuntScene()
        {
            hunt = (FlashScene)Instantiate(HuntPrefab);
            hunt.Start();
            hunt.AttachToMarker(gameObject.GetComponent<Marker>(), hunt.FindMarkerByName("_placement_marker"));
            hunt.tag = "HuntAndPeck";
        }

        /* Rewards */
        private void GenerateRewards()
        {
            // Rewards spawn at the hunt's own position unless the scene has a "_rewards_spawn"
            // marker.
            Vector2 spawnPos = hunt.transform.position;
            Marker rewardsSpawnPoint = hunt.FindMarkerByName("_rewards_spawn");
            if (rewardsSpawnPoint != null)
            {
                spawnPos = rewardsSpawnPoint.transform.position;
            }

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
            // Range(0, 100) yields 0..99, so a Chance of 30 passes for 30 of 100 values; the
            // integer Range excludes its upper bound, hence Max + 1 to make Max reachable.
            int val = UnityEngine.Random.Range(0, 100);
            if (val < reward.Chance)
            {
                return UnityEngine.Random.Range(reward.Min, reward.Max + 1);
            }
            return 0;
        }


    }
}
