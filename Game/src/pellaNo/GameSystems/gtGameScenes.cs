using System.Collections.Generic;

namespace pellaNo.GameSystems
{
	/// <summary>
	/// The game's scenes: the location data of each, made from the static data's locations on
	/// first use, with the projects that play in it.
	/// </summary>
	public static class gtGameScenes
	{
		private static Dictionary<uint, LocationData> locationsById;
		private static Dictionary<string, LocationData> locationsByScene;
		private static string defaultScene;

		public static LocationData GetLocationDataFromLocationId(uint locationId)
		{
			LocationData data;
			Locations();
			locationsById.TryGetValue(locationId, out data);
			return data;
		}

		public static LocationData GetLocationDataFromSceneName(string sceneName)
		{
			LocationData data = null;
			if (sceneName != null)
			{
				Locations();
				locationsByScene.TryGetValue(sceneName, out data);
			}
			return data;
		}

		/// <summary>
		/// Adds the project to the projects of the scene's location; a scene with no location
		/// gets one.
		/// </summary>
		public static void RegisterProjectWithScene(string projectName, string sceneName)
		{
			LocationData data = GetLocationDataFromSceneName(sceneName);
			if (data == null)
			{
				data = new LocationData(sceneName);
				locationsByScene[sceneName] = data;
			}

			List<string> projects = new List<string>(data.locationProjects ?? new string[0]);
			if (!projects.Contains(projectName))
			{
				projects.Add(projectName);
				data.locationProjects = projects.ToArray();
			}
		}

		public static void DeRegisterProjectWithScene(string projectName, string sceneName)
		{
			LocationData data = GetLocationDataFromSceneName(sceneName);
			if (data != null && data.locationProjects != null)
			{
				List<string> projects = new List<string>(data.locationProjects);
				projects.Remove(projectName);
				data.locationProjects = projects.ToArray();
			}
		}

		/// <summary>
		/// Forgets the scenes; they are made again from the static data on next use.
		/// </summary>
		public static void ClearInstance()
		{
			locationsById = null;
			locationsByScene = null;
			defaultScene = null;
		}

		/// <summary>
		/// The scene of the first location in the static data.
		/// </summary>
		public static string GetDefaultScene()
		{
			Locations();
			return defaultScene;
		}

		/// <summary>
		/// The scene that loads the game; a restart goes back to it.
		/// </summary>
		public static string GetLoadScene()
		{
			return StateLoad.MAIN_SCENE_NAME;
		}

		private static void Locations()
		{
			if (locationsById != null)
			{
				return;
			}

			locationsById = new Dictionary<uint, LocationData>();
			locationsByScene = new Dictionary<string, LocationData>();
			if (StaticDataManager.Instance.Location == null)
			{
				return;
			}
			foreach (AppProtos.Location location in StaticDataManager.Instance.Location)
			{
				LocationData data = new LocationData(location);
				locationsById[data.locationId] = data;
				if (!string.IsNullOrEmpty(data.GetUnitySceneName()))
				{
					locationsByScene[data.GetUnitySceneName()] = data;
					if (defaultScene == null)
					{
						defaultScene = data.GetUnitySceneName();
					}
				}
			}
		}
	}
}
