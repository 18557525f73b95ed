using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts from cleared PlayerPrefs, loads a scene from the start's scene list and plays it with
/// typed commands, as a player does.
/// </summary>
public abstract class Play {

	readonly StringWriter output = new StringWriter ();

	protected Play () {
		Game.Register ();
		PlayerPrefs.DeleteAll ();
		Host.Out = output;
	}

	protected void Open (string scene, params string[] commands) {
		Host.Load (scene);
		Do (commands);
	}

	protected void Do (params string[] commands) {
		foreach (string command in commands)
			Host.Run (command);
	}

	protected static GameObject Find (string name) {
		return Host.Objects.Find (o => o.name == name);
	}

	protected static bool Shown (string name) {
		return Find (name).activeSelf;
	}

	protected static T Get<T> (string name) where T : Component {
		return Find (name).GetComponent<T> ();
	}

	protected static string Sprite (string name) {
		return Get<Image> (name).sprite.name;
	}

	protected static bool Sounding (string name) {
		return Get<AudioSource> (name).enabled;
	}

	protected static string Scene {
		get { return Application.loadedLevelName; }
	}

	protected string Printed {
		get { return output.ToString (); }
	}

	protected int Times (string printed) {
		return Regex.Matches (Printed, Regex.Escape (printed)).Count;
	}
}
