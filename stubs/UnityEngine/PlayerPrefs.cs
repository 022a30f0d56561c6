// Stand-in of Unity's engine: PlayerPrefs, saved to the file that the PLAYERPREFS_FILE setting names.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs;

		static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";

		static PlayerPrefs() => Load();

		public static int GetInt(string key) => prefs.TryGetValue(key, out object v) && v is int i ? i : 0;

		public static float GetFloat(string key) => prefs.TryGetValue(key, out object v) && v is float f ? f : 0;

		public static void SetInt(string key, int value) => prefs[key] = value;

		public static void SetFloat(string key, float value) => prefs[key] = value;

		// One line a key: name, type and value.
		public static void Save() => File.WriteAllLines(FilePath, prefs.Select(p =>
			p.Key + "\t" + (p.Value is int ? "int" : "float") + "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));

		// Host-side: reads the saved file back, as the game's start does.
		public static void Load()
		{
			prefs = new Dictionary<string, object>();
			if (!File.Exists(FilePath)) return;
			foreach (string[] line in File.ReadAllLines(FilePath).Select(l => l.Split('\t')))
				prefs[line[0]] = line[1] == "int" ? (object)int.Parse(line[2], CultureInfo.InvariantCulture) : float.Parse(line[2], CultureInfo.InvariantCulture);
		}
	}
}
