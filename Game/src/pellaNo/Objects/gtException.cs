/*
 * Game exception; the error-code constructor appends the code to the message and logs it under
 * "objects".
 */
using System;

namespace pellaNo.Objects
{
public class gtException : Exception
{
	public gtException(string msg) : base(msg)
	{
	}
	
	public gtException(string msg, BlErrorCode errorC) : base(string.Format("{0}, {1}", msg, errorC))
	{
		gtLogger.LogError( "objects", errorC, string.Empty );
	}
	
	public gtException(string msg, Exception inner) : base(msg, inner)
	{
	}
}
}
