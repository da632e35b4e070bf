/// <summary>
/// Pass-through boot state: on entry it prompts nothing and immediately requests the localization
/// step.
/// </summary>
public class StateLoginPrompt : State
{
    public StateLoginPrompt()
    {
    }

    public override void Enter(State prevState)
    {
        manager.RequestSwitch((int)BootFSM.StateTransition.GO_LOAD_LOCALIZATION);
    }

    public override void Update(float dt)
    {
    }

    public override void Exit(State nextState)
    {
    }
}
