// Stand-in for the Unity engine: UnityEngine.EventSystems and UnityEngine.SocialPlatforms types the game names.
namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
		public bool dragging { get; set; }
	}

	public interface IPointerClickHandler
	{
		void OnPointerClick(PointerEventData eventData);
	}

	public class EventSystem : MonoBehaviour
	{
	}

	public class StandaloneInputModule : MonoBehaviour
	{
	}

	public class TouchInputModule : MonoBehaviour
	{
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface IAchievement
	{
	}

	public interface IAchievementDescription
	{
	}

	public interface IScore
	{
	}
}
