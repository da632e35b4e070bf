// Stand-in for the Unity engine: Resources, loading the text assets shipped under the Resources folders (EnginePlayer.ResourcesFolders).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	/// <summary>Loads shipped files by path without extension. Only TextAssets exist; anything else is null.</summary>
	public static class Resources
	{
		static readonly string[] extensions = { ".txt", ".json", ".bytes", ".xml", ".csv" };

		public static Object Load(string path)
		{
			return Load(path, typeof(Object));
		}

		/// <summary>
		/// The prefab at path (EnginePlayer.Prefabs, else the placeholder file "path.prefab", see PrefabReader),
		/// as the GameObject or its component of the type asked; else the file at path as a TextAsset when the type accepts one; else null.
		/// </summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			Object prefab = LoadPrefab(path);
			if (prefab != null)
			{
				GameObject go = prefab as GameObject ?? ((Component)prefab).gameObject;
				if (systemTypeInstance.IsInstanceOfType(go))
					return go;
				if (systemTypeInstance.IsInstanceOfType(prefab))
					return prefab;
				return go.GetComponent(systemTypeInstance);
			}
			if (!systemTypeInstance.IsAssignableFrom(typeof(TextAsset)))
				return null;
			foreach (string folder in EnginePlayer.ResourcesFolders)
			{
				foreach (string ext in extensions)
				{
					string file = Path.Combine(folder, path + ext);
					if (File.Exists(file))
						return new TextAsset(Path.GetFileName(path), File.ReadAllBytes(file));
				}
			}
			return null;
		}

		static Object LoadPrefab(string path)
		{
			Object prefab;
			if (EnginePlayer.Prefabs.TryGetValue(path, out prefab) && prefab != null)
			{
				GameObject asset = prefab as GameObject ?? ((Component)prefab).gameObject;
				if (!asset.isAsset)
				{
					// The host made it inactive so that nothing ran; as an asset it is active for its copies.
					asset.MakeAsset();
					asset.SetActiveRaw(true);
				}
				return prefab;
			}
			foreach (string folder in EnginePlayer.ResourcesFolders)
			{
				string file = Path.Combine(folder, path + ".prefab");
				if (!File.Exists(file))
					continue;
				return PrefabReader.Read(path, file);
			}
			return null;
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path, typeof(T)) as T;
		}

		/// <summary>Every asset of type T in the folder at path and below.</summary>
		public static T[] LoadAll<T>(string path) where T : Object
		{
			List<T> found = new List<T>();
			if (!typeof(T).IsAssignableFrom(typeof(TextAsset)))
				return found.ToArray();
			foreach (string folder in EnginePlayer.ResourcesFolders)
			{
				string dir = Path.Combine(folder, path);
				if (!Directory.Exists(dir))
					continue;
				foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
				{
					if (Array.IndexOf(extensions, Path.GetExtension(file).ToLowerInvariant()) >= 0)
						found.Add((T)(Object)new TextAsset(Path.GetFileNameWithoutExtension(file), File.ReadAllBytes(file)));
				}
			}
			return found.ToArray();
		}

		/// <summary>An engine built-in asset: a blank one of the type asked for (e.g. the Arial font).</summary>
		public static Object GetBuiltinResource(Type type, string path)
		{
			Object asset = (Object)Activator.CreateInstance(type, true);
			asset.name = Path.GetFileNameWithoutExtension(path);
			return asset;
		}

		/// <summary>Nothing to unload; returns a finished operation.</summary>
		public static AsyncOperation UnloadUnusedAssets()
		{
			return new AsyncOperation { isDone = true };
		}
	}
}
