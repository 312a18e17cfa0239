// Stand-in for the engine's PlayerPrefs (UnityEngine): kept in memory until Player.Reset.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// No HasKey, DeleteKey, floats or Save, unlike Unity's PlayerPrefs.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static string GetString(string key) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
	}
}
