using AppProtos;
using UnityEngine;

namespace ZenmetorLBCore
{
	/// <summary>
	/// The REST root and payload security under the names some calls use; all of it is
	/// NetworkRestCenter's.
	/// </summary>
	public static class NetworkPayloadUtils
	{
		public static string ProductionRoot
		{
			get
			{
				return NetworkRestCenter.Instance.SERVER_URL;
			}
		}

		/// <summary>
		/// The platform reported to the server: Android and iOS devices name themselves, anything
		/// else is a PC.
		/// </summary>
		public static OsEnum ApplicationOS
		{
			get
			{
				if( Application.platform == RuntimePlatform.Android )
				{
					return OsEnum.Android;
				}
				if( Application.platform == RuntimePlatform.IPhonePlayer )
				{
					return OsEnum.iOS;
				}
				return OsEnum.PC;
			}
		}

		public static PayloadSecurity ConstructPayload()
		{
			return NetworkRestCenter.Instance.CreateNewPayloadSecurity();
		}

		public static void UpdatePayload( PayloadSecurity payloadSecurity )
		{
			NetworkRestCenter.Instance.UpdatePayloadSecurity( payloadSecurity );
		}
	}
}
