using System.Collections.Generic;

using UnityEngine;

using pellaNo.Web;

namespace pellaNo.Manager
{
	/// <summary>
	/// The downloaded asset bundles. A file found in one of them is used in place of the one
	/// shipped in Resources; the bundle added last wins.
	/// </summary>
	public static class AssetBundleManager
	{
		private class SBundle
		{
			public gtBundleDef def;
			public AssetBundle bundle;
		}

		private static List<SBundle> bundles = new List<SBundle>();

		/// <summary>
		/// A bundle already added under the url replaces the earlier one.
		/// </summary>
		public static void AddBundle(gtBundleDef bundleDef, AssetBundle bundle)
		{
			if (bundleDef == null || bundle == null)
			{
				return;
			}
			SBundle old = bundles.Find(b => b.def.url == bundleDef.url);
			if (old != null)
			{
				old.bundle.Unload(false);
				bundles.Remove(old);
			}
			bundles.Add(new SBundle { def = bundleDef, bundle = bundle });
		}

		public static bool HasBundle(string url, int version)
		{
			return bundles.Exists(b => b.def.url == url && b.def.version == version);
		}

		/// <summary>
		/// The asset of that name and type from the bundles, or null.
		/// </summary>
		public static T LoadFile<T>(string name) where T : Object
		{
			for (int i = bundles.Count - 1; i >= 0; --i)
			{
				T asset = bundles[i].bundle.LoadAsset(name) as T;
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
				bundles[i].bundle.Unload(false);
			}
			bundles.Clear();
		}
	}
}
