/*
 * Drives the main menu. Start resets the time scale and volume, matches the music and sound
 * buttons and their AudioSources to the stored musicStatus and SoundStatus, and marks the stored
 * control mode with one of three images. Buttons switch between the menu, settings and quit
 * panels, and Escape walks back through them. Choices are written to PlayerPrefs for GamePlay to
 * read, and on Android each panel change also shows or hides ads, with quitchk keeping the quit ad
 * to one request per opening.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuUI : MonoBehaviour {

	public GameObject menuPnl;
	public GameObject settingPnl;
	public GameObject quitPnl;

	public GameObject soundbtn;
	public GameObject musicbtn;
	public Sprite sound_on;
	public Sprite sound_off;
	public Sprite music_on;
	public Sprite music_off;

	public GameObject SoundController;
	public GameObject MusicController;
	public bool quitchk;
	public GameObject img1;
	public GameObject img2;
	public GameObject img3;

	// Use this for initialization
	void Start () {
		// The gameplay panels that lead back here run with the time scale at 0, so it is restored
		// before the menu is used.
		Time.timeScale = 1;
		AudioListener.volume = 1;

		// An unset key reads as an empty string and counts as ON, so on a first launch music and
		// sound both play.
		if (PlayerPrefs.GetString ("musicStatus") == "ON" || PlayerPrefs.GetString ("musicStatus") == string.Empty) {
			musicbtn.GetComponent<Image> ().sprite = music_on;
			MusicController.GetComponent<AudioSource> ().enabled = true;

		}else if ((PlayerPrefs.GetString ("musicStatus") == "OFF" || PlayerPrefs.GetString ("musicStatus") == string.Empty)) {
			musicbtn.GetComponent<Image> ().sprite = music_off;
			MusicController.GetComponent<AudioSource> ().enabled = false;
		}
		if (PlayerPrefs.GetString ("SoundStatus") == "ON" || PlayerPrefs.GetString ("SoundStatus") == string.Empty) {
			soundbtn.GetComponent<Image> ().sprite = sound_on;
			SoundController.GetComponent<AudioSource> ().enabled = true;
		} else if (PlayerPrefs.GetString ("SoundStatus") == "OFF" || PlayerPrefs.GetString ("SoundStatus") == string.Empty) {
			soundbtn.GetComponent<Image> ().sprite = sound_off;
			SoundController.GetComponent<AudioSource> ().enabled = false;
		}

		// With no stored control mode, none of the images changes and each keeps its state from
		// the scene.
		if (PlayerPrefs.GetString ("control") == "simple") {
			img1.SetActive (true);
			img2.SetActive (false);
			img3.SetActive (false);
		} else if (PlayerPrefs.GetString ("control") == "tilt") {
			img1.SetActive (false);
			img2.SetActive (true);
			img3.SetActive (false);
		} else if (PlayerPrefs.GetString ("control") == "steering") {
			img1.SetActive (false);
			img2.SetActive (false);
			img3.SetActive (true);
		}
		if(Application.platform==RuntimePlatform.Android){
		AdsManager.Instance.showBanner ();
		AdsManager.Instance.hideLargeNativeAd ();
		}
	}
	void Update()
	{	if (Input.GetKeyDown (KeyCode.Escape)) {
			// Escape on the menu opens the quit panel; on the quit or settings panel it closes
			// that panel and returns to the menu.
			if (menuPnl.activeInHierarchy == true) {
				Exit ();
			} else if (quitPnl.activeInHierarchy == true) {
				cancel ();
			} else if (settingPnl.activeInHierarchy == true) {
				crossbtn ();
			}
		}
	}
	
	public void play_menu(){

		// Play leads to the vehicle store rather than straight to a level.
		Application.LoadLevel ("Store");
	}

	public void ok(){
	
		Application.Quit ();
	}
	public void cancel(){
		quitchk = false;
		quitPnl.SetActive (false);
		menuPnl.SetActive (true);
		if(Application.platform==RuntimePlatform.Android){
		AdsManager.Instance.hideLargeNativeAd ();

		AdsManager.Instance.showBanner ();
		}
	}

	public void Exit ()
	{
		menuPnl.SetActive (false);
		quitPnl.SetActive (true);
		// cancel clears quitchk, so every new opening of the quit panel requests the ad once.
		if (quitchk == false) {
			if(Application.platform==RuntimePlatform.Android){
			AdsManager.Instance.QuitAD ();
			AdsManager.Instance.NativeBanner ();

			}
			quitchk = true;
		}

	}
	public void Setting(){

		menuPnl.SetActive (false);
		settingPnl.SetActive (true);
		if(Application.platform==RuntimePlatform.Android){
		AdsManager.Instance.NativeBanner ();

		}
	}
	public void crossbtn(){

		settingPnl.SetActive (false);
		menuPnl.SetActive (true);
		if(Application.platform==RuntimePlatform.Android){
		AdsManager.Instance.hideLargeNativeAd ();

		AdsManager.Instance.showBanner ();
		}
	
	}
	public void SimpleButton(){


		img1.SetActive (true);
		img2.SetActive (false);
		img3.SetActive (false);
		// GamePlay.Start maps this stored value to the car controller's steering flags; the three
		// images work as a single-choice marker.
		PlayerPrefs.SetString ("control", "simple");
	}
	public void TiltButton(){

		img1.SetActive (false);
		img2.SetActive (true);
		img3.SetActive (false);
		PlayerPrefs.SetString ("control", "tilt");
	}

	public void SteeringButton(){
		img1.SetActive (false);
		img2.SetActive (false);
		img3.SetActive (true);

		PlayerPrefs.SetString ("control", "steering");
	}

	public void soundController(){

		// Toggles the stored sound state, so ON or unset becomes OFF and OFF becomes ON; the
		// button sprite and the AudioSource follow the new value.
		if (PlayerPrefs.GetString ("SoundStatus") == "ON" || PlayerPrefs.GetString ("SoundStatus") == string.Empty) {
			PlayerPrefs.SetString ("SoundStatus", "OFF");
			soundbtn.GetComponent<Image> ().sprite = sound_off;
			SoundController.GetComponent<AudioSource> ().enabled = false;
		} else if (PlayerPrefs.GetString ("SoundStatus") == "OFF" || PlayerPrefs.GetString ("SoundStatus") == string.Empty) {
			PlayerPrefs.SetString ("SoundStatus", "ON");
			soundbtn.GetComponent<Image> ().sprite = sound_on;
			SoundController.GetComponent<AudioSource> ().enabled = true;
		}
	}

	public void musicController(){
		// An unset key counts as ON and takes the second branch, so the first press stores OFF.
		if (PlayerPrefs.GetString ("musicStatus") == "OFF") {
			PlayerPrefs.SetString ("musicStatus", "ON");
			musicbtn.GetComponent<Image> ().sprite = music_on;
			MusicController.GetComponent<AudioSource> ().enabled = true;
		} else if (PlayerPrefs.GetString ("musicStatus") == "ON" || PlayerPrefs.GetString ("musicStatus") == string.Empty ) {
			PlayerPrefs.SetString ("musicStatus", "OFF");
			musicbtn.GetComponent<Image> ().sprite = music_off;
			MusicController.GetComponent<AudioSource> ().enabled = false;
		}
	}

	public void share(){
		SocialNetworks.ShareURL ("Extreme Impossible army tank parking", "https://play.google.com/store/apps/details?id=com.extreme.impossible.army.tank.parking");
		print ("123");
	}

	public void more(){
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");	
	}
}
