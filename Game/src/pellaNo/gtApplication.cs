/*
 * A settings object for the application's name, version, bundle id and build type, reached only
 * through static getters and setters. Each static call goes through the private Instance property,
 * which calls the inherited Create() whenever the inherited instance field is null. The first get
 * or set therefore also brings the object into being. GetAssetName supplies the asset name
 * "AppSettings" to the base class.
 */
using UnityEngine;
using pellaNo.Objects;

namespace pellaNo
{
		public class gtApplication : gtScriptableObject < gtApplication >
		{
			public enum EBuildType
			{
				Debug = 0,
				Release,
				Distribution
			};

			[HideInInspector]
			public string   appName = "AppName";
			[HideInInspector]
			public string   appVersion = "0.0.0";
			[HideInInspector]
			public string   bundleIdString;
			[HideInInspector]
			public EBuildType buildType;

			#region Static Functions
			const string appSettingsAssetName = "AppSettings";

			/// <summary>
			/// Lazily calls Create() on first use, so callers never have to set anything up
			/// beforehand; if Create() leaves instance null, the null is returned.
			/// </summary>
			private static gtApplication Instance
			{
				get
				{
					if( instance == null )
					{
						Create();
					}
					return instance;
				}
			}
			#endregion

			/// <summary>
			/// Hands out the shared instance through an out parameter, again creating it on first
			/// access.
			/// </summary>
			public static void SetApplication( out gtApplication app)
			{
				app = Instance;
			}

			public static void SetAppName( string appName )
			{
				Instance.appName = appName;
			}

			public static void SetAppVersion( string appVersion )
			{
				Instance.appVersion = appVersion;
			}

			public static string GetAppName(){
				return Instance.appName;
			}

			public static string GetAppVersion(){
				return Instance.appVersion;
			}

			public static void SetBundleId( string bundleIdString )
			{
				Instance.bundleIdString = bundleIdString;
			}

			public static string GetBundleId()
			{
				return Instance.bundleIdString;
			}

			public static gtApplication.EBuildType GetApplicationBuildType()
			{
				return Instance.buildType;
			} 

			#region ScriptableObject Functions
			protected override string GetAssetName()
			{
				return appSettingsAssetName;
			}
			#endregion
	}
}
