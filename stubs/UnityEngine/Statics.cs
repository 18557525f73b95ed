// A plain stand-in of the Unity engine, not the engine: its static services, on an Android device.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// An unset key reads "" and 0. Load and Save keep the values in a plain file, a line a key:
	/// "key TAB int|string TAB value", as a device keeps them between runs.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object> ();
		static string file;

		public static string GetString (string key)
		{
			return values.TryGetValue (key, out object value) && value is string text ? text : "";
		}

		public static int GetInt (string key)
		{
			return values.TryGetValue (key, out object value) && value is int number ? number : 0;
		}

		public static void SetString (string key, string value)
		{
			values[key] = value;
		}

		public static void SetInt (string key, int value)
		{
			values[key] = value;
		}

		public static void DeleteAll ()
		{
			values.Clear ();
		}

		public static void Load (string path)
		{
			file = path;
			if (!File.Exists (path))
				return;
			foreach (string[] line in File.ReadAllLines (path).Select (l => l.Split ('\t')))
				values[line[0]] = line[1] == "int" ? int.Parse (line[2]) : line[2];
		}

		public static void Save ()
		{
			if (file != null)
				File.WriteAllLines (file, values.Select (v => v.Key + "\t" + (v.Value is int ? "int" : "string") + "\t" + v.Value));
		}
	}

	public static class Application
	{
		public static string bundleIdentifier = "com.example.parking";

		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static int loadedLevel { get { return Host.loaded; } }
		public static string loadedLevelName { get { return Host.Scenes[Host.loaded].name; } }

		/// <summary>
		/// Looks the name up in the scene list without regard to case; the load happens at the end of the frame.
		/// </summary>
		public static void LoadLevel (string name)
		{
			int index = Host.IndexOf (name);
			if (index < 0)
				Debug.Log ("Scene '" + name + "' is not in the build's scene list");
			else
				LoadLevel (index);
		}

		public static void LoadLevel (int index)
		{
			Host.pending = index;
		}

		public static void Quit ()
		{
			Debug.Log ("device: the game closes");
			Host.quit = true;
		}

		public static void OpenURL (string url)
		{
			Debug.Log ("device: opens " + url);
		}
	}

	/// <summary>
	/// Frames run at a fixed step; deltaTime is that step scaled by timeScale.
	/// </summary>
	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime { get { return Host.Step * timeScale; } }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Input
	{
		public static bool GetKeyDown (KeyCode key)
		{
			return Host.down.Contains (key);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Host.Out.WriteLine (message);
		}
	}
}
