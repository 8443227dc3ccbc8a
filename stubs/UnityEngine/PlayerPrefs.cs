// Stand-in for the Unity engine: saved values, kept in memory for the run. Not Unity's own code.
using System.Collections.Generic;

namespace UnityEngine {

public static class PlayerPrefs {
	static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

	public static int GetInt(string key) { object v; return prefs.TryGetValue(key, out v) && v is int ? (int)v : 0; }
	public static string GetString(string key) { object v; return prefs.TryGetValue(key, out v) && v is string ? (string)v : ""; }
	public static void SetInt(string key, int value) { prefs[key] = value; }
	public static void SetString(string key, string value) { prefs[key] = value; }
	public static void DeleteAll() { prefs.Clear(); }
}
}
