// Stand-in for the Facebook SDK for Unity (namespace Facebook.Unity). There is no Facebook here: Init
// completes, nobody is ever logged in, a login answers with an error and a Graph call answers "not logged in".
using System.Collections.Generic;

namespace Facebook.Unity
{
	/// <summary>Called when Init has finished.</summary>
	public delegate void InitDelegate();

	/// <summary>Called when the SDK hides or shows the game.</summary>
	public delegate void HideUnityDelegate(bool isUnityShown);

	/// <summary>Called with the result of a request.</summary>
	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	/// <summary>HTTP method of a Graph call.</summary>
	public enum HttpMethod
	{
		GET,
	}

	/// <summary>The result of a request.</summary>
	public interface IResult
	{
		string Error { get; }
		bool Cancelled { get; }
		IDictionary<string, object> ResultDictionary { get; }
	}

	/// <summary>The result of a login.</summary>
	public interface ILoginResult : IResult
	{
	}

	/// <summary>The result of a Graph call.</summary>
	public interface IGraphResult : IResult
	{
	}

	/// <summary>The access token of the logged-in user.</summary>
	public class AccessToken
	{
		public string TokenString { get; private set; }
		public string UserId { get; private set; }

		/// <summary>The current token: none, as nobody is logged in.</summary>
		public static AccessToken CurrentAccessToken { get; private set; }
	}

	class Result : ILoginResult, IGraphResult
	{
		public Result(string error)
		{
			Error = error;
		}

		public string Error { get; private set; }
		public bool Cancelled { get { return false; } }
		public IDictionary<string, object> ResultDictionary { get { return null; } }
	}

	/// <summary>The SDK's entry point.</summary>
	public static class FB
	{
		/// <summary>Never true here: nobody can log in.</summary>
		public static bool IsLoggedIn
		{
			get { return AccessToken.CurrentAccessToken != null; }
		}

		/// <summary>Initializes the SDK: calls back at once.</summary>
		public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
		{
			if (onInitComplete != null)
			{
				onInitComplete();
			}
		}

		/// <summary>Answers with an error: there is no Facebook to log in to.</summary>
		public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
		{
			if (callback != null)
			{
				callback(new Result("Facebook login is not available."));
			}
		}

		/// <summary>Logs out (nobody is logged in).</summary>
		public static void LogOut()
		{
		}

		/// <summary>Answers with an error: Graph calls need a logged-in user.</summary>
		public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback)
		{
			if (callback != null)
			{
				callback(new Result("Not logged in to Facebook."));
			}
		}
	}
}
