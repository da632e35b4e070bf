// Stand-in for the Unity engine: ScriptableObject, a data object outside the scene tree.
using System;

namespace UnityEngine
{
	/// <summary>A data object that lives outside the scene; CreateInstance fills its saved fields as the engine's serializer does, then calls Awake and OnEnable.</summary>
	public class ScriptableObject : Object
	{
		/// <summary>Makes an instance of T.</summary>
		public static T CreateInstance<T>() where T : ScriptableObject
		{
			T instance = (T)Activator.CreateInstance(typeof(T), true);
			Cloner.FillSerializedFields(instance);
			EnginePlayer.CallMessage(instance, "Awake", null);
			EnginePlayer.CallMessage(instance, "OnEnable", null);
			return instance;
		}
	}
}
