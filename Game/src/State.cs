using System.Collections.Generic;

/// <summary>
/// One state of a StateManager. A state can only switch along the transitions added to it; the
/// manager field is set when the state is added to its manager.
/// </summary>
public abstract class State
{
	/// <summary>
	/// The machine this state belongs to; states ask it for their switches.
	/// </summary>
	public StateManager manager = null;

	private Dictionary<int, State> _transitions = new Dictionary<int, State>();

	/// <summary>
	/// Registers the state that the transition id leads to from this state; a second call with the
	/// same id replaces the target.
	/// </summary>
	public void AddTransition( int transition, State to )
	{
		_transitions[transition] = to;
	}

	/// <summary>
	/// The state the transition id leads to from here, or null when none was added.
	/// </summary>
	public State GetTransition( int transition )
	{
		State to = null;
		_transitions.TryGetValue( transition, out to );
		return to;
	}

	public abstract void Enter( State prevState );
	public abstract void Update( float dt );
	public abstract void Exit( State nextState );
}
