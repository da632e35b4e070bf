// Stand-in for the Unity engine: AssetBundle. A downloaded bundle holds no assets: the stand-in cannot read real ones.
namespace UnityEngine
{
	/// <summary>A downloaded bundle of assets (empty here).</summary>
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
