/*
 * Reads and writes persistent values in Unity PlayerPrefs, adding PermDataPrefix to every key so
 * callers pass bare names. Nothing here calls PlayerPrefs.Save; gtDevice.CreateDeviceID does that
 * after storing the device id.
 */
using System;
using UnityEngine;

namespace pellaNo.Utilities{
	public class PermData {
		const string PermDataPrefix = "blperm_";

		public static bool VarExists(string varName)
		{
			return ( PlayerPrefs.HasKey(PermDataPrefix + varName) );
		}

		/// <summary>
		/// The value is stored as the same bits in an int: 4000000000 is kept as -294967296, and
		/// GetUInt casts it back.
		/// </summary>
		public static void SetUInt(string varName, UInt32 val)
		{
			PlayerPrefs.SetInt(PermDataPrefix + varName, (int)val);
		}

		public static void SetInt(string varName, int val)
		{
			PlayerPrefs.SetInt(PermDataPrefix + varName, val);
		}

		public static void SetFloat(string varName, float val)
		{
			PlayerPrefs.SetFloat(PermDataPrefix + varName, val);
		}

		public static void SetString(string varName, string val) {
			PlayerPrefs.SetString(PermDataPrefix + varName, val);
		}

		public static string GetString(string varName){
			return PlayerPrefs.GetString(PermDataPrefix + varName);
		}

		public static UInt32 GetUInt(string varName)
		{
			return (UInt32)PlayerPrefs.GetInt(PermDataPrefix + varName);
		}

		public static int GetInt(string varName) {
			return PlayerPrefs.GetInt(PermDataPrefix + varName);
		}

		public static float GetFloat(string varName)
		{
			return PlayerPrefs.GetFloat(PermDataPrefix + varName);
		}
	}

}
