namespace pellaNo.Utilities {
	using System;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using UnityEngine;
	public static class gtConvert {

		//--------------------------------------------------------------------------------------
		// Converts a string to the appropriate color
		//
		// The Color value should have the following format '#RRGGBBAA'
		//   '#' is optional
		//   'RR' is an 8 bit number that represents the 'R' value of the color, the amount of red
		//   'GG' is an 8 bit number that represents the 'G' value of the color, amount of green
		//   'BB' is an 8 bit number that represents the 'B' value of the color, amount of blue
		//
		//   AA is optional ( default to 100% opaque)
		//   'AA' is an 8 bit number that represents the alpha value of the color, opacity, 0xFF
		//   is 100% opaque

		public static Color ConvertStringToColor(string strColor) {
			// Input without '#' is also accepted, and the length check runs after the '#' is
			// removed.
			if (!String.IsNullOrEmpty(strColor) && strColor[0] == '#') {
				strColor = strColor.Remove(0,1);
			}

			// Anything other than 6 or 8 hex digits falls back to white.
			if (String.IsNullOrEmpty(strColor) || (strColor.Length != 6 && strColor.Length != 8)) {
				gtLogger.LogError("game", "The string color {0} is an invalid format", strColor);
				return Color.white;
			}

			char[] colorMag = strColor.ToCharArray(0,6);
			char[] alphaVal = new char[] {'f', 'f'};
			if (strColor.Length == 8) {
				alphaVal = strColor.ToCharArray(6,2);
			}

			Color ret = new Color();
			// Two hex digits form one byte scaled to 0..1. For example, "#FF8000" gives r=1,
			// g=128/255≈0.502, b=0, a=1.
			ret.r = ((Hex(colorMag[0])<<4) | Hex(colorMag[1])) / 255.0f;
			ret.g = ((Hex(colorMag[2])<<4) | Hex(colorMag[3])) / 255.0f;
			ret.b = ((Hex(colorMag[4])<<4) | Hex(colorMag[5])) / 255.0f;
			ret.a = ((Hex(alphaVal[0])<<4) | Hex(alphaVal[1])) / 255.0f;

			return ret;
		}

		//--------------------------------------------------------------------------------------
		// Returns the value of a hex character
		//
		// @params hexVal - [in] The hex character to convert to a number
		// @returns [out] The value of the hex character
		private static char Hex(char hexVal) {
			if (hexVal >= '0' && hexVal <= '9') return (char)(hexVal - '0');
			if (hexVal >= 'a' && hexVal <= 'f') return (char)(hexVal - 'a' + 10);
			if (hexVal >= 'A' && hexVal <= 'F') return (char)(hexVal - 'A' + 10);
			gtLogger.LogError("game", "Invalid Hex character: {0}", hexVal);
			// An invalid digit counts as 15, so a bad string still yields a colour rather than
			// failing.
			return (char)15; // return 'F'
		}

		//--------------------------------------------------------------------------------------
		// Returns a json_parser value. If it does not exist, it returns the default value.
		public static T ConvertJsonValue<T>(this Dictionary<string, object> parsedJson, string key,
		                                    [Optional] T defaultVal) {
			// If the key is missing and no default is passed, the result is default(T).
			if (!parsedJson.ContainsKey(key)) {
				return defaultVal;
			}

			// JSON numbers can arrive as another numeric type such as long, and unboxing that
			// straight to int would throw. Other types must match exactly.
			if (typeof(T) == typeof(int)) {
				return (T)(object)(Convert.ToInt32(parsedJson[key]));
			}

			return (T)(parsedJson[key]);
		}

	}
}
