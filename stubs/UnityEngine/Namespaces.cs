// Stand-in for the Unity engine: UnityEngine.SceneManagement and UnityEngine.Serialization exist only for the game's using lines.
namespace UnityEngine.SceneManagement
{
	internal static class NamespaceMarker
	{
	}
}

namespace UnityEngine.Serialization
{
	internal static class NamespaceMarker
	{
	}
}
