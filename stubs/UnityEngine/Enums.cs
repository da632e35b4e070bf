// Stand-in for the Unity engine: the enums the game names (only their named members, with the engine's values).
namespace UnityEngine
{
	public enum RuntimePlatform
	{
		IPhonePlayer = 8,
		Android = 11,
		WP8Player = 26,
		BlackBerryPlayer = 28
	}

	public enum SystemLanguage
	{
		English = 10
	}

	public enum NetworkReachability
	{
		NotReachable = 0,
		ReachableViaCarrierDataNetwork = 1,
		ReachableViaLocalAreaNetwork = 2
	}

	public enum KeyCode
	{
		Escape = 27,
		A = 97
	}

	public enum Space
	{
		World = 0,
		Self = 1
	}
}
