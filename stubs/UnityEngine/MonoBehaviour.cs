// Stand-in for the Unity engine: MonoBehaviour, the base of the game's scripts, with coroutines and Invoke.
using System.Collections;

namespace UnityEngine
{
	/// <summary>Base of scripts: the player calls Awake, OnEnable, Start, Update, LateUpdate, OnDisable and OnDestroy by name.</summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		/// <summary>Starts a coroutine; its first step runs at once.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return EnginePlayer.StartCoroutine(this, routine);
		}

		/// <summary>Stops a coroutine started by this behaviour.</summary>
		public void StopCoroutine(Coroutine routine)
		{
			EnginePlayer.StopCoroutines(this, routine, null);
		}

		/// <summary>Stops the coroutine running this enumerator.</summary>
		public void StopCoroutine(IEnumerator routine)
		{
			EnginePlayer.StopCoroutines(this, null, routine);
		}

		/// <summary>Stops every coroutine of this behaviour.</summary>
		public void StopAllCoroutines()
		{
			EnginePlayer.StopCoroutines(this, null, null);
		}

		/// <summary>Calls the named method after time seconds.</summary>
		public void Invoke(string methodName, float time)
		{
			EnginePlayer.ScheduleInvoke(this, methodName, time);
		}
	}
}
