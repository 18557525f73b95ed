// A plain stand-in of the Unity player, not the engine: the build's scene list, the frame loop, and a host
// that plays the game from typed commands, one a line (the README lists them).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public const float Step = 0.02f;
		public static readonly List<(string name, Action build)> Scenes = new List<(string name, Action build)> ();
		public static readonly List<GameObject> Objects = new List<GameObject> ();
		public static TextWriter Out = Console.Out;
		internal static int loaded = -1, pending = -1;
		internal static bool quit;
		internal static List<KeyCode> down = new List<KeyCode> ();
		static List<KeyCode> pressed = new List<KeyCode> ();
		static readonly List<(MonoBehaviour target, string method, double due, float repeat)> invokes = new List<(MonoBehaviour, string, double, float)> ();
		static double clock;

		public static int IndexOf (string name)
		{
			return Scenes.FindIndex (s => string.Equals (s.name, name, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// The old scene's objects and pending invokes go; the new scene's objects are built and woken, and its
		/// first frame runs, as frames run on while a player looks.
		/// </summary>
		public static void Load (string name)
		{
			Load (IndexOf (name));
		}

		static void Load (int index)
		{
			pending = -1;
			quit = false;
			Objects.Clear ();
			invokes.Clear ();
			loaded = index;
			Debug.Log ("[scene " + Scenes[index].name + " loaded]");
			Scenes[index].build ();
			Frame ();
		}

		public static void Play (TextReader input)
		{
			string line;
			while ((line = input.ReadLine ()) != null && Run (line)) {
			}
		}

		/// <summary>
		/// Plays one typed command; false once the player or the game has quit. A tap, a key or a touch
		/// happens within one frame, after the frame's Start calls and before its Update calls.
		/// </summary>
		public static bool Run (string line)
		{
			string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			string arg = words.Length == 2 ? words[1] : null;
			switch (words.Length > 0 ? words[0] : "") {
			case "click" when arg != null:
				Frame (() => Click (arg));
				break;
			case "key" when arg == "escape":
				pressed.Add (KeyCode.Escape);
				Frame ();
				break;
			case "wait" when Number (arg, out float seconds):
				for (int i = 0; i < Math.Round (seconds / Step); i++)
					Frame ();
				break;
			case "enter" when arg != null:
				Frame (() => Touch (arg, "OnTriggerEnter"));
				break;
			case "exit" when arg != null:
				Frame (() => Touch (arg, "OnTriggerExit"));
				break;
			case "hit" when arg != null:
				Frame (() => Touch (arg, "OnCollisionEnter"));
				break;
			case "move" when words.Length == 4 && Number (words[1], out float x) && Number (words[2], out float y) && Number (words[3], out float z):
				Frame (() => Move (new Vector3 (x, y, z)));
				break;
			case "show" when arg == null:
				Show ();
				break;
			case "quit" when arg == null:
				return false;
			case "":
				break;
			default:
				Debug.Log ("unknown command: " + line.Trim ());
				break;
			}
			return !quit;
		}

		static bool Number (string word, out float value)
		{
			return float.TryParse (word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
		}

		/// <summary>
		/// Awake once per script when its object is first active, Start before a script's first Update while
		/// it is enabled, Update on every enabled script of an active object, invokes on scaled time, and a
		/// requested scene load at the end.
		/// </summary>
		static void Frame (Action input = null)
		{
			down = pressed;
			pressed = new List<KeyCode> ();
			Awaken ();
			foreach (MonoBehaviour script in Scripts ().Where (s => s.enabled && !s.started)) {
				script.started = true;
				script.Send ("Start");
			}
			if (input != null)
				input ();
			foreach (MonoBehaviour script in Scripts ().Where (s => s.enabled))
				script.Send ("Update");
			clock += Time.deltaTime;
			foreach (var call in invokes.Where (c => c.due <= clock + 1e-6).ToArray ()) {
				if (!invokes.Remove (call))
					continue;
				if (call.repeat > 0)
					invokes.Add ((call.target, call.method, call.due + call.repeat, call.repeat));
				call.target.Send (call.method);
			}
			if (pending >= 0)
				Load (pending);
		}

		static MonoBehaviour[] Scripts ()
		{
			return Objects.Where (o => o.activeSelf).SelectMany (o => o.components).OfType<MonoBehaviour> ().ToArray ();
		}

		static void Awaken ()
		{
			foreach (MonoBehaviour script in Scripts ().Where (s => !s.awoken)) {
				script.awoken = true;
				script.Send ("Awake");
			}
		}

		internal static void Schedule (MonoBehaviour target, string method, float delay, float repeat)
		{
			invokes.Add ((target, method, clock + delay, repeat));
		}

		internal static void Cancel (MonoBehaviour target, string method)
		{
			invokes.RemoveAll (c => c.target == target && c.method == method);
		}

		/// <summary>
		/// A tap on a button: the public method of that name on each enabled script of an active object.
		/// </summary>
		static void Click (string method)
		{
			MonoBehaviour[] scripts = Scripts ().Where (s => s.enabled && s.GetType ().GetMethod (method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes) != null).ToArray ();
			if (scripts.Length == 0)
				Debug.Log ("no button here calls " + method);
			foreach (MonoBehaviour script in scripts)
				script.Send (method);
		}

		static GameObject Vehicle ()
		{
			GameObject vehicle = GameObject.FindGameObjectsWithTag ("Player").FirstOrDefault ();
			if (vehicle == null)
				Debug.Log ("there is no vehicle here");
			return vehicle;
		}

		/// <summary>
		/// The vehicle's scripts get the message with the zone's Collider, or for a collision a Collision.
		/// </summary>
		static void Touch (string tag, string message)
		{
			GameObject vehicle = Vehicle ();
			GameObject zone = GameObject.FindGameObjectsWithTag (tag).FirstOrDefault ();
			if (zone == null)
				Debug.Log ("nothing here is tagged " + tag);
			if (vehicle == null || zone == null)
				return;
			object with = message == "OnCollisionEnter" ? new Collision { gameObject = zone } : zone.GetComponent<Collider> ();
			foreach (MonoBehaviour script in vehicle.components.OfType<MonoBehaviour> ())
				script.Send (message, with);
		}

		static void Move (Vector3 position)
		{
			GameObject vehicle = Vehicle ();
			if (vehicle != null)
				vehicle.transform.position = position;
		}

		static void Show ()
		{
			Debug.Log (string.Format (CultureInfo.InvariantCulture, "scene {0}, time scale {1}, volume {2}", Application.loadedLevelName, Time.timeScale, AudioListener.volume));
			foreach (GameObject o in Objects.Where (o => o.activeSelf)) {
				List<string> parts = o.components.Select (Describe).Where (p => p != null).ToList ();
				if (!o.transform.position.Equals (new Vector3 ()))
					parts.Add ("at " + o.transform.position);
				Debug.Log (o.name + (o.tag == "Untagged" ? "" : " [" + o.tag + "]") + (parts.Count > 0 ? ": " + string.Join (", ", parts) : ""));
			}
		}

		static string Describe (Component component)
		{
			switch (component) {
			case UI.Text text:
				return "text \"" + text.text + "\"";
			case UI.Image image:
				return "image " + (image.sprite == null ? "none" : image.sprite.name) + " fill " + image.fillAmount.ToString (CultureInfo.InvariantCulture);
			case UI.Button button:
				return button.interactable ? "button" : "button not interactable";
			case Behaviour behaviour:
				return component.GetType ().Name + (behaviour.enabled ? " on" : " off");
			default:
				return null;
			}
		}
	}
}
