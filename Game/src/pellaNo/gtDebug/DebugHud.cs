using UnityEngine;

namespace pellaNo.gtDebug
{
	/// <summary>
	/// The debug overlay that the game manager makes from its prefab in debug builds.
	/// </summary>
	public class DebugHud : MonoBehaviour
	{
	}
}
