/*
 * Points each UI reference atlas at its SD or HD variant and then moves to the download step. For
 * each table entry it loads the Ref atlas from Resources. If found, it sets that atlas's
 * replacement to the same path ending in SD on low-memory devices or HD otherwise. A missing atlas
 * is logged and skipped, and the loop carries on.
 */
using UnityEngine;

using pellaNo.Objects;

//
// Loads the X/SD atlas
//
public class StateUi : State
{
    private sealed class AtlasData
    {
        public AtlasData(string subDir, string name)
        {   
            this.subDir = subDir;
            this.name = name;
        }

        public string subDir;
        public string name;
    }

    private static readonly string atlasRoot = "Prefabs/UI/Atlases/";
    private static readonly AtlasData[] atlases = new AtlasData[]
        {
            new AtlasData("Loading/", "LoadingAtlas"),
            new AtlasData("MainAtlas/", "MainAtlas"),
            new AtlasData("SmartPhone/", "SmartPhoneAtlas"),
            new AtlasData("Tutorial/", "TutorialAtlas")
        };

    public StateUi()
    {
    }

    public override void Enter(State s)
    {
        pellaNo.Objects.gtSingleton<UIBoot>.Instance.IncLoadingProgressForStateChange();

        // Low memory can also be forced by the init reply handled in StateStart, which runs before
        // this state.
        string suffix = DeviceTargetingUtil.DeviceHasLowMemory() ? "SD" : "HD";

        for (int index = 0; index < atlases.Length; ++index)
        {

            // Example: the second entry gives "Prefabs/UI/Atlases/MainAtlas/MainAtlasRef", and on
            // a low-memory device its replacement is "Prefabs/UI/Atlases/MainAtlas/MainAtlasSD".
            string resPath = atlasRoot + atlases[index].subDir + atlases[index].name + "Ref";
            UIAtlas refAtlas = (UIAtlas)Resources.Load(resPath, typeof(UIAtlas));

            if (refAtlas != null)
            {
                resPath = atlasRoot + atlases[index].subDir + atlases[index].name + suffix;
                UIAtlas atlas = (UIAtlas)Resources.Load(resPath, typeof(UIAtlas));

                if (atlas != null)
                {
                    refAtlas.replacement = atlas;
                }
                else
                {
                    gtLogger.LogError("Could not find " + resPath);
                }
            }
            else
            {
                gtLogger.LogError("Could not find " + resPath);
            }
        }

        // The loads are synchronous, so every replacement is set before the switch.
        manager.RequestSwitch((int)BootFSM.StateTransition.GO_DOWNLOAD);
    }

    public override void Update(float dt)
    {
    }

    public override void Exit(State s)
    {
    }
}
