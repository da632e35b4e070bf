using System;
using UnityEngine;

#pragma warning disable 618
namespace pellaNo.Utilities {
	public static class gtPlayerPrefs {

		//-------------------------------------------
		// Save an array of bytes as base64 to player prefs
		//
		public static BlErrorCode SaveBytes(string key, byte[] bytes) {
			// key is used unprefixed. Base64 grows the data by about 4/3: 3 bytes become 4
			// characters.
			PlayerPrefs.SetString(key, Convert.ToBase64String(bytes));
			return BlErrorCode.kSuccess;
		}

		//--------------------------------------------
		// Read an array of bytes as base64 to player prefs
		//
		public static BlErrorCode ReadBytes(string key, out byte[] outData) {
			if (!PlayerPrefs.HasKey(key)) {
				outData = null;
				return BlErrorCode.kItemNotFound;
			}

			// Throws FormatException if the stored string is not valid base64.
			outData = Convert.FromBase64String(PlayerPrefs.GetString(key));
			return BlErrorCode.kSuccess;
		}

	}
}
