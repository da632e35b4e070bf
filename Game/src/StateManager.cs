using System.Collections.Generic;

/// <summary>
/// A small state machine. SetDefaultState enters its state at once, and RequestSwitch switches at
/// once, because the static data machine is never updated. A switch asked for while another is
/// being made (from an Enter or Exit) is made as soon as that one is finished, so Exit and Enter
/// calls never nest. Each state entered is logged.
/// </summary>
public class StateManager
{
	private List<State> _states = new List<State>();
	private State _currentState = null;
	private bool _switching = false;
	private Queue<int> _pendingSwitches = new Queue<int>();

	public StateManager()
	{
	}

	public void AddState( State state )
	{
		state.manager = this;
		_states.Add( state );
	}

	/// <summary>
	/// Makes the state current and enters it, with no previous state.
	/// </summary>
	public void SetDefaultState( State state )
	{
		_switching = true;
		_currentState = state;
		gtLogger.Log( GetType().Name + ": " + state.GetType().Name );
		state.Enter( null );
		_switching = false;

		RunPendingSwitches();
	}

	/// <summary>
	/// Switches the current state along its transition with this id. An id the current state has
	/// no transition for is logged and ignored.
	/// </summary>
	public void RequestSwitch( int transition )
	{
		_pendingSwitches.Enqueue( transition );
		if( _switching == false )
		{
			RunPendingSwitches();
		}
	}

	public void Update( float dt )
	{
		if( _currentState != null )
		{
			_currentState.Update( dt );
		}
	}

	private void RunPendingSwitches()
	{
		while( _pendingSwitches.Count > 0 )
		{
			int transition = _pendingSwitches.Dequeue();
			State prevState = _currentState;
			State nextState = (prevState != null) ? prevState.GetTransition( transition ) : null;
			if( nextState == null )
			{
				gtLogger.LogError( GetType().Name + ": no transition " + transition + " from " + ((prevState != null) ? prevState.GetType().Name : "no state") );
				continue;
			}

			_switching = true;
			prevState.Exit( nextState );
			_currentState = nextState;
			gtLogger.Log( GetType().Name + ": " + nextState.GetType().Name );
			nextState.Enter( prevState );
			_switching = false;
		}
	}
}
