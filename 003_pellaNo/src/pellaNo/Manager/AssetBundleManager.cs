using System.Collections.Generic;

using UnityEngine;

namespace pellaNo.Manager
{
	/// <summary>
	/// The downloaded asset bundles. A file found in one of them is used in place of the one
	/// shipped in Resources; the bundle added last wins.
	/// </summary>
	public static class AssetBundleManager
	{
		private static List<AssetBundle> bundles = new List<AssetBundle>();

		/// <summary>
		/// The asset of that name and type from the bundles, or null.
		/// </summary>
		public static T LoadFile<T>(string name) where T : Object
		{
			for (int i = bundles.Count - 1; i >= 0; --i)
			{
				T asset = bundles[i].LoadAsset(name) as T;
				if (asset != null)
				{
					return asset;
				}
			}
			return null;
		}

		public static void UnloadAll()
		{
			for (int i = 0; i < bundles.Count; ++i)
			{
				bundles[i].Unload(false);
			}
			bundles.Clear();
		}
	}
}
