using System;

namespace zenmetor.Telbeto
{
	/// <summary>
	/// ERROR is pinned to zero, so a default or uninitialised status reads as an error rather than
	/// as not started.
	/// </summary>
	public enum FacebookStatus
	{
		ERROR = 0,
		NOT_STARTED,
		LOGGING_IN,
		COMPLETE
	}

	/**
	* @brief This class represents a wrapped facebook version of our needs.
	*/
	public interface FacebookWrapper
	{
		void Login(System.Action<bool> onFacebookLoggedIn);
		void Logout();
		
		FacebookStatus status{get;}
		string id {get;}
		string name {get;}
		string auth {get;}
	}
}
