/*
 * Sets up and runs the game from the command line. Main registers every scene builder and loads
 * saved preferences. It then loads the menu and plays commands typed on standard input until input
 * ends or the game quits, and saves the preferences last. Each scene builder creates objects,
 * which enter the current scene as they are constructed, attaches scripts to them and fills the
 * scripts' fields before the scene's first frame. Only then do Awake and Start see those fields.
 * Small helpers build the recurring shapes: hidden objects, labels, images, sprites, audio
 * objects, disabled opponents and checkpoints.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: it lists the scenes in build order and builds each one's objects as loading the scene does, with
/// the fields its scripts read. Objects are named after the fields that hold them; sprites are blank
/// placeholders named like their fields.
/// </summary>
public static class Game {

	/// <summary>
	/// Copied into every level's GamePlay.counter at the start of the level.
	/// </summary>
	public const int Counter = 120;
	/// <summary>
	/// Copied into every level's GamePlay.totalCash.
	/// </summary>
	public const int Reward = 1000;

	static void Main () {
		// This must come before any load: Load looks the name up in Scenes, and a missing name
		// gives index -1, which makes the list indexer throw.
		Register ();
		// The path is remembered for Save below; a missing file leaves every key unset.
		PlayerPrefs.Load ("playerprefs.txt");
		Host.Load ("Menu");
		// Returns at the end of input, on a quit command, or once the game itself calls
		// Application.Quit.
		Host.Play (Console.In);
		// Runs only when Play returns normally; an exception thrown while playing skips the save.
		PlayerPrefs.Save ();
	}

	public static void Register () {
		// Clearing first keeps a repeated call from appending a second copy of every scene.
		Host.Scenes.Clear ();
		// The order sets the build indexes that Application.loadedLevel reports and LoadLevel(int)
		// takes: Menu 0, Store 1, LevelSelection 2, Level1 to Level10 at 3 to 12.
		Host.Scenes.Add (("Menu", Menu));
		Host.Scenes.Add (("Store", Store));
		Host.Scenes.Add (("LevelSelection", LevelSelection));
		for (int n = 1; n <= 10; n++) {
			// A C# for loop shares one variable across its iterations, so capturing n directly
			// would build level 11 for every entry; each lambda captures its own copy.
			int level = n;
			Host.Scenes.Add (("Level" + n, () => Level (level)));
		}
	}

	static void Menu () {
		MenuUI menu = new GameObject ("MenuUI").AddComponent<MenuUI> ();
		menu.menuPnl = new GameObject ("menuPnl");
		// Hidden objects' scripts get no messages and are not found by tag until something
		// activates them.
		menu.settingPnl = Hidden ("settingPnl");
		menu.quitPnl = Hidden ("quitPnl");
		menu.soundbtn = Picture ("soundbtn").gameObject;
		menu.musicbtn = Picture ("musicbtn").gameObject;
		menu.sound_on = Art ("sound_on");
		menu.sound_off = Art ("sound_off");
		menu.music_on = Art ("music_on");
		menu.music_off = Art ("music_off");
		menu.SoundController = Sound ("SoundController");
		menu.MusicController = Music ("MusicController");
		menu.img1 = Hidden ("img1");
		menu.img2 = Hidden ("img2");
		menu.img3 = Hidden ("img3");
		new GameObject ("adInitialize").AddComponent<adInitialize> ().stateText = Label ("stateText");
	}

	static void Store () {
		StoreManager store = new GameObject ("StoreManager").AddComponent<StoreManager> ();
		// Only the first car starts active, and the camera below circles that one.
		store.Limos = new List<GameObject> { new GameObject ("Limo1"), Hidden ("Limo2"), Hidden ("Limo3") };
		store.BuyBtn = Hidden ("BuyBtn");
		store.notificationPanel = Hidden ("notificationPanel");
		store.priceTxt = Label ("priceTxt");
		store.currentCash = Label ("currentCash");
		store.btnNext = new GameObject ("btnNext");
		GameObject camera = new GameObject ("Camera");
		// With the target at the origin, this puts the camera 10 units behind it and 3 units
		// above.
		camera.transform.position = new Vector3 (0, 3, -10);
		camera.AddComponent<Camera_Rotate> ().target = store.Limos[0];
	}

	static void LevelSelection () {
		lvlSelection selection = new GameObject ("lvlSelection").AddComponent<lvlSelection> ();
		selection.next = Art ("next");
		selection.locker = Art ("locker");
		for (int n = 1; n <= 10; n++) {
			// The field names are built from n, so they are set by reflection.
			Set (selection, "glowImg" + n, Hidden ("glowImg" + n));
			Set (selection, "lvl" + n, new GameObject ("lvl" + n));
		}
		selection.lok = Hidden ("lok");
		selection.nxt = Picture ("nxt").gameObject;
		selection.lvlPnl = new GameObject ("lvlPnl");
		selection.loadPnl = Hidden ("loadPnl");
		// The loading script holds a reference back to the selection script and stays idle while
		// loadPnl is hidden.
		selection.loadPnl.AddComponent<loading> ().lvl = selection;
		lvlScrol scroll = new GameObject ("lvlScrol").AddComponent<lvlScrol> ();
		scroll.anim = scroll.gameObject.AddComponent<Animator> ();
		scroll.nextbtns = new GameObject ("nextbtns");
		scroll.nextbtns.AddComponent<Button> ();
		scroll.backbtns = new GameObject ("backbtns");
		scroll.backbtns.AddComponent<Button> ().interactable = false;
		scroll.levelScrol = new GameObject ("levelScrol");
		// Adding a RectTransform replaces the object's default Transform, so the position is set
		// on the transform the object keeps.
		scroll.levelScrol.AddComponent<RectTransform> ().position = new Vector3 (0, -30.8f, 0);
	}

	/// <summary>
	/// The vehicle starts 5 above the scene's fall height; the checkpoints stand ahead of it at that height.
	/// </summary>
	static void Level (int n) {
		// Level 8 gives 2825, levels 9 and 10 give 2885, and levels 1 to 7 give 1682.
		float height = (n == 8 ? 2820 : n >= 9 ? 2880 : 1677) + 5;
		// Host commands such as move, enter and hit act on the first active object tagged Player.
		GameObject vehicle = new GameObject ("PlayerTank") { tag = "Player" };
		vehicle.transform.position = new Vector3 (0, height, 0);
		GamePlay play = vehicle.AddComponent<GamePlay> ();
		play.steer = vehicle.AddComponent<RCCCarControllerV2> ();
		play.PlayerTank = vehicle;
		HoMoveStart opponents = vehicle.AddComponent<HoMoveStart> ();
		vehicle.AddComponent<AudioSource> ();
		vehicle.AddComponent<soundController> ();
		activateCar tanks = new GameObject ("activateCar").AddComponent<activateCar> ();
		tanks.Tank1 = new GameObject ("Tank1");
		tanks.Tank2 = Hidden ("Tank2");
		tanks.Tank3 = Hidden ("Tank3");
		play.objectivePnl = new GameObject ("objectivePnl");
		play.gamePnl = Hidden ("gamePnl");
		play.failPnl = Hidden ("failPnl");
		play.completePnl = Hidden ("completePnl");
		play.pausePnl = Hidden ("pausePnl");
		play.p = Hidden ("p");
		play.time = Label ("time");
		play.cashtext = Label ("cashtext");
		play.filImage = Picture ("filImage");
		// A new Image starts full at 1, so the bar has to be emptied explicitly.
		play.filImage.fillAmount = 0;
		play.counter = Counter;
		play.totalCash = Reward;
		play.CanvasMusic = Music ("CanvasMusic");
		// Each zone is tagged with its own name and carries a Collider, which an enter or exit
		// command passes to the vehicle's scripts.
		foreach (string zone in new[] { "Finish", "Fail", "opponent1", "opponent2" })
			new GameObject (zone) { tag = zone }.AddComponent<Collider> ();
		opponents.car1 = Opponent ("car1");
		opponents.car2 = Opponent ("car2");
		GameObject respawn = new GameObject ("respawn");
		Playerrespawn points = respawn.AddComponent<Playerrespawn> ();
		// Tagged Respawn, 20 and 200 units ahead along z.
		Checkpoint ("checkpoint1", height, 20);
		Checkpoint ("checkpoint2", height, 200);
		points.playerCar = vehicle;
		respawn.AddComponent<Respon> ().car = vehicle;
	}

	static GameObject Hidden (string name) {
		GameObject hidden = new GameObject (name);
		hidden.SetActive (false);
		return hidden;
	}

	static Text Label (string name) {
		return new GameObject (name).AddComponent<Text> ();
	}

	static Image Picture (string name) {
		return new GameObject (name).AddComponent<Image> ();
	}

	static Sprite Art (string name) {
		return new Sprite { name = name };
	}

	/// <summary>
	/// GetField finds only public instance fields; a misspelled name returns null, and SetValue on
	/// it then throws.
	/// </summary>
	static void Set (MonoBehaviour script, string field, object value) {
		script.GetType ().GetField (field).SetValue (script, value);
	}

	static GameObject Sound (string name) {
		GameObject sound = new GameObject (name);
		sound.AddComponent<AudioSource> ();
		sound.AddComponent<soundController> ();
		return sound;
	}

	static GameObject Music (string name) {
		GameObject music = new GameObject (name);
		music.AddComponent<AudioSource> ();
		// The music controller's music field points at its own object.
		music.AddComponent<musicController> ().music = music;
		return music;
	}

	static GameObject Opponent (string name) {
		GameObject opponent = new GameObject (name);
		// Disabled, so frames skip the opponent's Start and Update until something enables it.
		opponent.AddComponent<hoMove> ().enabled = false;
		return opponent;
	}

	static void Checkpoint (string name, float height, float z) {
		GameObject checkpoint = new GameObject (name) { tag = "Respawn" };
		checkpoint.transform.position = new Vector3 (0, height, z);
	}
}
