// Stand-in for the Unity engine: AssetBundle. The stand-in never makes one (WWW.assetBundle is null).
namespace UnityEngine
{
	/// <summary>A downloaded bundle of assets.</summary>
	public class AssetBundle : Object
	{
		public Object mainAsset { get; internal set; }

		public Object LoadAsset(string name)
		{
			return null;
		}

		public AssetBundleRequest LoadAllAssetsAsync()
		{
			return new AssetBundleRequest { isDone = true };
		}

		public void Unload(bool unloadAllLoadedObjects)
		{
			destroyed = true;
		}
	}

	/// <summary>Assets being loaded from a bundle.</summary>
	public class AssetBundleRequest : AsyncOperation
	{
		public Object[] allAssets { get; internal set; } = new Object[0];
	}

	/// <summary>Bundle dependencies.</summary>
	public class AssetBundleManifest : Object
	{
		public string[] GetDirectDependencies(string assetBundleName)
		{
			return new string[0];
		}
	}
}
