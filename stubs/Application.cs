// Stand-in for the Unity engine (not Unity itself): scenes, saved preferences and shipped resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name) { Engine.LoadLevel(name); }
	}

	/// <summary>The player's save: kept in memory, read from PlayerPrefs.txt at first use, written there by Save().</summary>
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					// Reads key=value lines from PlayerPrefs.txt in the working folder, whereas
					// Unity keeps prefs in each platform's own storage.
					if (File.Exists(FileName))
						foreach (string line in File.ReadAllLines(FileName).Where(l => l.Contains("=")))
							values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
				}
				return values;
			}
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			string s;
			int v;
			return Values.TryGetValue(key, out s) && int.TryParse(s, out v) ? v : defaultValue;
		}

		public static void SetInt(string key, int value) { Values[key] = value.ToString(); }

		public static string GetString(string key, string defaultValue = "")
		{
			string s;
			return Values.TryGetValue(key, out s) ? s : defaultValue;
		}

		public static void SetString(string key, string value) { Values[key] = value; }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }

		public static void DeleteAll() { values = new Dictionary<string, string>(); }

		public static void Save() { File.WriteAllLines(FileName, Values.Select(p => p.Key + "=" + p.Value)); }
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public static class Resources
	{
		/// <summary>Loads a file under Resources/ beside the program, named without its extension.</summary>
		public static T Load<T>(string path) where T : Object
		{
			string root = Path.Combine(AppContext.BaseDirectory, "Resources");
			string file = Directory.Exists(root) ? Directory.GetFiles(root, "*", SearchOption.AllDirectories)
				.FirstOrDefault(f => Path.ChangeExtension(Path.GetRelativePath(root, f), null).Replace('\\', '/') == path) : null;
			// Every type except TextAsset gives null in this stub, while Unity also loads other
			// asset types.
			if (file == null || typeof(T) != typeof(TextAsset))
				return null;
			return new TextAsset { name = path, text = File.ReadAllText(file) } as T;
		}
	}
}
