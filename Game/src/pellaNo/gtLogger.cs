using System;

using UnityEngine;

/// <summary>
/// The game's one logging class. Each message goes to the engine log as one line, led by its
/// channel in brackets when one is given ("[managers] ..."). The overloads that take a
/// <see cref="BlErrorCode" /> hand the code back, so a caller can log and return it at once.
/// </summary>
public static class gtLogger
{
	/// <summary>
	/// An entry of the debug console's log page.
	/// </summary>
	public class Message
	{
	}

	/// <summary>
	/// Set by DisableWarningLogs; warnings are dropped while it is set.
	/// </summary>
	private static bool warningsDisabled = false;

	/// <summary>
	/// Mutes every later warning; errors and plain messages still go out.
	/// </summary>
	public static void DisableWarningLogs()
	{
		warningsDisabled = true;
	}

	#region Log
	public static void Log(string message)
	{
		Debug.Log(message);
	}

	public static void Log(string channel, object message)
	{
		Debug.Log(Compose(channel, Convert.ToString(message), null));
	}

	public static void Log(string channel, string format, params object[] args)
	{
		Debug.Log(Compose(channel, format, args));
	}

	/// <summary>
	/// Logged as a plain message, marked as a success.
	/// </summary>
	public static void LogSuccess(string message)
	{
		Debug.Log("Success: " + message);
	}
	#endregion

	#region LogWarning
	public static void LogWarning(string message)
	{
		if (!warningsDisabled)
		{
			Debug.LogWarning(message);
		}
	}

	public static void LogWarning(string channel, string format, params object[] args)
	{
		if (!warningsDisabled)
		{
			Debug.LogWarning(Compose(channel, format, args));
		}
	}

	public static BlErrorCode LogWarning(string channel, BlErrorCode errorCode)
	{
		return LogWarning(channel, errorCode, string.Empty);
	}

	public static BlErrorCode LogWarning(string channel, BlErrorCode errorCode, string format, params object[] args)
	{
		if (!warningsDisabled)
		{
			Debug.LogWarning(Compose(channel, CodeMessage(errorCode, format), args));
		}
		return errorCode;
	}
	#endregion

	#region LogError
	public static void LogError(string message)
	{
		Debug.LogError(message);
	}

	public static void LogError(string channel, string format, params object[] args)
	{
		Debug.LogError(Compose(channel, format, args));
	}

	public static BlErrorCode LogError(string channel, BlErrorCode errorCode)
	{
		return LogError(channel, errorCode, string.Empty);
	}

	public static BlErrorCode LogError(string channel, BlErrorCode errorCode, string format, params object[] args)
	{
		Debug.LogError(Compose(channel, CodeMessage(errorCode, format), args));
		return errorCode;
	}
	#endregion

	#region LogException
	public static void LogException(Exception exception)
	{
		Debug.LogException(exception);
	}

	/// <summary>
	/// The message is logged as an error before the exception itself.
	/// </summary>
	public static void LogException(Exception exception, string message)
	{
		Debug.LogError(message);
		Debug.LogException(exception);
	}
	#endregion

	#region Private
	private static string CodeMessage(BlErrorCode errorCode, string message)
	{
		if (string.IsNullOrEmpty(message))
		{
			return errorCode.ToString();
		}
		return errorCode + ": " + message;
	}

	/// <summary>
	/// The text is formatted only when arguments are given, so braces in a plain message are kept.
	/// </summary>
	private static string Compose(string channel, string format, object[] args)
	{
		string text = format;
		if (args != null && args.Length > 0 && format != null)
		{
			text = string.Format(format, args);
		}

		if (string.IsNullOrEmpty(channel))
		{
			return text;
		}
		return "[" + channel + "] " + text;
	}
	#endregion
}
