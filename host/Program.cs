// The start: plays Unity's part. It builds the scenes the way the scene files would hold them, loads
// one, then reads commands from standard input (see README.md) and saves the player's prefs at the end.
using System;
using System.Linq;
using UnityEngine;

namespace Host
{
	public static class Program
	{
		public static void Main()
		{
			Start();
			string line;
			while ((line = Console.ReadLine()) != null)
				Command(line);
			PlayerPrefs.Save();
		}

		/// <summary>Registers the scenes, builds the kept objects and loads the map.</summary>
		public static void Start()
		{
			Engine.RegisterScene("Map", Scenes.Map);
			Engine.RegisterScene("InGame", Scenes.InGame);
			Scenes.Kept();
			Load("Map");
		}

		public static void Command(string line)
		{
			string[] words = line.Trim().Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				return;
			switch (words[0])
			{
				case "load":
					if (words.Length > 2)
						MironoLevelParserXML.currentLevel = int.Parse(words[2]);
					Load(words[1]);
					break;
				case "click":
					Target(words[1], go => { Engine.Send(go, "OnMouseDown", null); Engine.Send(go, "OnMouseUpAsButton", null); });
					break;
				case "send":
					Target(words[1], go => go.SendMessage(words[2], words.Length > 3 ? words[3] : null));
					break;
				case "wait":
					Engine.Run(float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture));
					break;
				case "look":
					foreach (GameObject go in Engine.Objects.Where(g => g.transform.parent == null))
						Look(go, 0);
					break;
				default:
					Console.WriteLine("Unknown command: " + line);
					break;
			}
		}

		/// <summary>Loads a scene and runs its first frame, so its scripts have started.</summary>
		static void Load(string scene)
		{
			Application.LoadLevel(scene);
			Engine.Run(Engine.FrameTime);
		}

		static void Target(string name, Action<GameObject> act)
		{
			GameObject go = GameObject.Find(name);
			if (go == null)
				Console.WriteLine("No active object named " + name);
			else
				act(go);
		}

		static void Look(GameObject go, int depth)
		{
			if (!go.activeSelf)
				return;
			TextMesh text = go.GetComponent<TextMesh>();
			Vector3 scale = go.transform.localScale;
			Console.WriteLine(new string(' ', depth * 2) + go.name
				+ (text != null && !string.IsNullOrEmpty(text.text) ? " \"" + text.text + "\"" : "")
				+ (Vector3.Distance(scale, Vector3.one) > 0.001f ? " scale " + scale : ""));
			foreach (Transform child in go.transform)
				Look(child.gameObject, depth + 1);
		}
	}
}
