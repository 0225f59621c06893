// Stand-in for the game engine's application services: scene loading, opening links (logged,
// nothing opens), saved preferences in a plain text file, and resources from the output's
// Resources folder or the host's registered prefabs.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName = "";

		// The scene is loaded after the current frame.
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
		public static void OpenURL(string url) { Debug.Log("[open] " + url); }
		public static void Quit() { Debug.Log("[quit]"); }
	}

	// One key a line: KEY=123 for an int, KEY="text" for a string; the file is playerprefs.txt in
	// the working folder, or the path in PLAYERPREFS.
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;

		static string FilePath { get { return Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt"; } }

		static Dictionary<string, string> Values()
		{
			if (values != null) return values;
			values = new Dictionary<string, string>();
			if (File.Exists(FilePath))
				foreach (string line in File.ReadAllLines(FilePath))
				{
					int eq = line.IndexOf('=');
					if (eq > 0) values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
				}
			return values;
		}

		static void Set(string key, string value)
		{
			Values()[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in values) lines.Add(kv.Key + "=" + kv.Value);
			File.WriteAllLines(FilePath, lines);
		}

		public static bool HasKey(string key) { return Values().ContainsKey(key); }

		public static int GetInt(string key)
		{
			string v;
			int i;
			return Values().TryGetValue(key, out v) && int.TryParse(v, out i) ? i : 0;
		}

		public static string GetString(string key)
		{
			string v;
			return Values().TryGetValue(key, out v) && v.Length > 1 && v[0] == '"' && v[v.Length - 1] == '"' ? v.Substring(1, v.Length - 2) : "";
		}

		public static void SetInt(string key, int value) { Set(key, value.ToString()); }
		public static void SetString(string key, string value) { Set(key, "\"" + value + "\""); }
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			GameObject prefab;
			if (Engine.prefabs.TryGetValue(path, out prefab)) return prefab;
			Object asset;
			if (loaded.TryGetValue(path, out asset)) return asset;
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			if (File.Exists(file + ".png")) asset = new Texture2D { name = path };
			else if (File.Exists(file + ".xml")) asset = new TextAsset { name = path, text = File.ReadAllText(file + ".xml") };
			else if (File.Exists(file + ".txt")) asset = new TextAsset { name = path, text = File.ReadAllText(file + ".txt") };
			if (asset != null) loaded[path] = asset;
			return asset;
		}
	}
}
