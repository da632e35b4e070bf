/*
 * Records the application-load analytics event and then loads the main scene by name.
 */
using UnityEngine;

public class StateLoad : State
{
    public const string MAIN_SCENE_NAME = "loadscene";

    public StateLoad()
    {
    }

    public override void Enter(State s)
    {
        pellaNo.Objects.gtSingleton<UIBoot>.Instance.IncLoadingProgressForStateChange();
        WELBEREXAnalyticsManager.Instance.ApplicationLoad();
        // The scene must be included in the build settings for loading by name to work.
        Application.LoadLevel(MAIN_SCENE_NAME);
    }

    public override void Update(float dt)
    {
    }

    public override void Exit(State s)
    {
    }
}
