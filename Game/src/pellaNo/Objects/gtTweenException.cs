/*
 * Tween exception; its message is the error code, a colon, then the text, and it logs the code.
 */
namespace pellaNo.Objects
{
public class gtTweenException : gtException
{
	public gtTweenException(string msg, BlErrorCode errorC ) : base(string.Format("{0}: {1}", errorC, msg))
	{
		gtLogger.LogError( "objects", errorC, string.Empty );
	}
}
}
