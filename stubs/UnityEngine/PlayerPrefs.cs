// Stand-in for the Unity engine's PlayerPrefs: kept in memory and written to PlayerPrefs.txt in EngineLoop.dataFolder on every change.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		internal static Dictionary<string, string> s_prefs;

		static string FilePath { get { return Path.Combine(EngineLoop.dataFolder, "PlayerPrefs.txt"); } }

		static Dictionary<string, string> Prefs
		{
			get
			{
				if (s_prefs == null)
				{
					s_prefs = File.Exists(FilePath)
						? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) ?? new Dictionary<string, string>()
						: new Dictionary<string, string>();
				}
				return s_prefs;
			}
		}

		static void Save()
		{
			if (s_prefs == null) return;
			Directory.CreateDirectory(EngineLoop.dataFolder);
			File.WriteAllText(FilePath, JsonSerializer.Serialize(s_prefs));
		}

		/// <summary>
		/// Writes the file on every change, unlike Unity, which writes on Save or quit.
		/// </summary>
		static void Set(string key, string value) { Prefs[key] = value; Save(); }

		public static int GetInt(string key) { return GetInt(key, 0); }
		/// <summary>
		/// Reads a SetString value that parses as a number, where Unity returns the default.
		/// </summary>
		public static int GetInt(string key, int defaultValue) { return Prefs.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : defaultValue; }
		public static void SetInt(string key, int value) { Set(key, value.ToString()); }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Prefs.TryGetValue(key, out string v) ? v : defaultValue; }
		public static void SetString(string key, string value) { Set(key, value ?? ""); }
		public static void DeleteKey(string key) { if (Prefs.Remove(key)) Save(); }
		public static void DeleteAll() { Prefs.Clear(); Save(); }
	}
}
