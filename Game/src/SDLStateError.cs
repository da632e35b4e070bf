/// <summary>
/// The static data machine's error state: entering it reports the failure through the delegate
/// it was made with.
/// </summary>
public class SDLStateError : State
{
	private StaticDataManager.DownloadDelegate _failure;

	/// <summary>
	/// The callback may be null; Enter then does nothing.
	/// </summary>
	public SDLStateError( StaticDataManager.DownloadDelegate failure )
	{
		_failure = failure;
	}

	public override void Enter( State previousState )
	{
		if( _failure != null )
		{
			_failure();
		}
	}

	public override void Update( float dt )
	{
	}

	public override void Exit( State nextState )
	{
	}
}
