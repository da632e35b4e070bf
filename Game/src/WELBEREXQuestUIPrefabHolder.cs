// Settings for instantiating a UI prefab based on mission trigger
using pellaNo.Objects;

public class WELBEREXQuestUIPrefabHolder : gtComponent
{
    public UnityEngine.GameObject objectForQuestUI;

    /// <summary>
    /// Destroys the UI manager singleton together with this component, pairing with the Create in
    /// OnAwake.
    /// </summary>
    public override void DestroyComponent()
    {
        WELBEREXQuestUIManager.Destroy();
        base.DestroyComponent();
    }

    protected override void OnAwake()
    {
        // The singleton is created on awake, before any Initialize call can register quest
        // callbacks.
        WELBEREXQuestUIManager.Create();
        base.OnAwake();
    }
}
