/// <summary>
/// Placeholder prompt: it passes straight through to the Main state.
/// </summary>
public class StateLoginPrompt : State
{
    public StateLoginPrompt()
    {
    }

    public override void Enter(State prevState)
    {
        manager.RequestSwitch((int)BootFSM.StateType.Main);
    }

    public override void Update(float dt)
    {
    }

    public override void Exit(State nextState)
    {
    }
}
