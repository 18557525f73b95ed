/*
 * Runs one level. Start applies the stored steering mode and freezes both time and the car until
 * OK is pressed. Update counts the timer down and fails the level on timeout or when this object
 * drops below a height set per scene, and touching anything tagged Fail does the same. Staying
 * inside a Finish trigger fills a progress bar through repeated complete1 calls until the level
 * completes, unlocks the next level and pays the reward. The failchk, pauschk and compchk flags
 * hold each Android ad request to one per showing of its panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System;

public class GamePlay : MonoBehaviour {

	/// <summary>
	/// Static, so the value survives scene reloads; Start resets both flags for every new level.
	/// </summary>
	public static bool lvlFail = false;
	public static bool lvlComplete;
		public RCCCarControllerV2 steer;
		public GameObject PlayerTank;
	void Awake(){
	}
		
	// Use this for initialization
		void Start () {
		// An unset "control" key reads as an empty string and matches no branch, which leaves the
		// controller flags as the scene set them.
		if(PlayerPrefs.GetString("control")=="simple"){
			PlayerTank.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
			PlayerTank.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;

		}else if(PlayerPrefs.GetString("control")=="tilt"){
			PlayerTank.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = true;
			PlayerTank.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
		}
		else if(PlayerPrefs.GetString("control")=="steering"){
			PlayerTank.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
			PlayerTank.GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
		}
			steer.GetComponent<RCCCarControllerV2>().enabled =false;
		lvlFail = false;
		lvlComplete=false;
		// Time stays frozen until OK runs, and because the countdown subtracts Time.deltaTime, the
		// timer does not move while the objective panel is up or the game is paused.
		Time.timeScale = 0;
		AudioListener.volume = 1;
		if(Application.platform==RuntimePlatform.Android){
			AdsManager.Instance.HideAdmobInterstitial ();
			AdsManager.Instance.hideBanner ();
			AdsManager.Instance.hideLargeNativeAd ();
		}
	}

	public void activateCar(){
	}
		public GameObject gamePnl;
		public GameObject failPnl;
		public GameObject completePnl;
		public GameObject pausePnl;
		public GameObject objectivePnl;
		public GameObject p;
		public Text time;
		public float counter;

		public bool lvlcomp;
		public bool compchk;
		public bool failchk;
		public bool pauschk;

		public Image filImage;
		public int totalCash;
		public Text cashtext;
			
	
		
	// Update is called once per frame
	void Update () {

		counter -= Time.deltaTime;
		time.text = counter.ToString ("f2");

		if (Input.GetKeyDown (KeyCode.Escape)) {
			if (gamePnl.activeInHierarchy == true) {
				Pause ();
			} else if (pausePnl.activeInHierarchy == true) {
				Resume ();
			}
		}
		// Once counter is negative, Failed runs again on every frame; failchk keeps its ad calls
		// to the first run.
		if (counter < 0) {
			Failed ();
		}
		// Falling below the height threshold fails the level: 2820 in Level8, 2880 in Level9 and
		// Level10, and 1677 in any other scene. lvlFail stops this check from firing again after
		// the first fail.
		if (Application.loadedLevelName.Equals ("Level8")) {
			if (this.gameObject.transform.position.y < 2820 && lvlFail == false) {
				lvlFail = true;
				Failed ();
			}
		} else if (Application.loadedLevelName.Equals ("Level9") || Application.loadedLevelName.Equals ("Level10")) {
			if (this.gameObject.transform.position.y < 2880 && lvlFail == false) {
				lvlFail = true;
				Failed ();
			}
		} else if (this.gameObject.transform.position.y < 1677 && lvlFail == false) {
			lvlFail = true;
			Failed ();
		} 
	}

	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Finish") {
			// After 0.5 seconds complete1 runs every 0.1 seconds while the object stays in the
			// trigger. Leaving the trigger cancels those calls and empties the bar, so the player
			// has to stay inside for the whole fill.
			InvokeRepeating ("complete1", 0.5f, 0.1f);

		} else if (col.gameObject.tag == "Fail") {
			Failed ();
		}
	}

	void OnTriggerExit(Collider col){
		if (col.gameObject.tag == "Finish") {
			filImage.fillAmount = 0;
			p.SetActive (false);
			CancelInvoke ("complete1");
		}
	}
		public GameObject CanvasMusic;
	void OnCollisionEnter(Collision other) {
		if (other.gameObject.tag == "Fail") {
			Failed ();
		}
	}

	public void Failed(){  
		failPnl.SetActive(true);
		gamePnl.SetActive(false);

			steer.GetComponent<RCCCarControllerV2>().enabled =false;
		Time.timeScale = 0;
	
		// A missing musicStatus key reads as empty and counts as music on, the same rule MenuUI
		// uses; the scene music is only switched off when it is on.
		if (PlayerPrefs.GetString ("musicStatus") == "ON" || PlayerPrefs.GetString ("musicStatus") == string.Empty) {
			CanvasMusic.GetComponent<AudioSource> ().enabled = false;
		}
		if (failchk == false) {
			if(Application.platform==RuntimePlatform.Android){
			AdsManager.Instance.LevelFailAd ();
			AdsManager.Instance.NativeBanner ();
			}
			failchk = true;
		}

	}
		
	//button function
	public void Restart(){
		
		Application.LoadLevel (Application.loadedLevel); 
		Time.timeScale = 1;
	}

	public void menu(){
		Application.LoadLevel ("Menu");

	}

	public void Pause(){
		gamePnl.SetActive (false);
		pausePnl.SetActive (true);
		Time.timeScale = 0f;
		steer.GetComponent<RCCCarControllerV2>().enabled =false;
		if (PlayerPrefs.GetString ("musicStatus") == "ON" || PlayerPrefs.GetString ("musicStatus") == string.Empty) {
			CanvasMusic.GetComponent<AudioSource> ().enabled = false;
		} 
		// pauschk limits the pause ad to once per pause, and Resume clears it so the next pause
		// requests the ad again.
		if (pauschk == false) {
			if(Application.platform==RuntimePlatform.Android){
			AdsManager.Instance.LevelPauseAD ();
			AdsManager.Instance.NativeBanner ();
			}
			pauschk = true;
		}
	}

	public void Resume(){
		pauschk = false;
		Time.timeScale = 1;
		pausePnl.SetActive (false);
		gamePnl.SetActive (true);
		AudioListener.volume = 1;
		steer.GetComponent<RCCCarControllerV2>().enabled =true;

		if (PlayerPrefs.GetString ("musicStatus") == "ON" || PlayerPrefs.GetString ("musicStatus") == string.Empty) {
			CanvasMusic.GetComponent<AudioSource> ().enabled = true;
		}
		if(Application.platform==RuntimePlatform.Android){
		AdsManager.Instance.hideBanner ();
		AdsManager.Instance.hideLargeNativeAd ();
		}
	}

	public void next(){		
		Application.LoadLevel ("LevelSelection");
	}

	public void complete1(){
		p.SetActive (true);
		// Each call adds 0.05, so about 20 calls fill the bar, roughly 2.4 seconds after entering
		// given the 0.5 s delay and the 0.1 s period. Image clamps fillAmount to the 0..1 range,
		// so the comparison holds once the sum reaches 1.
		filImage.fillAmount += 0.05f;
		if (filImage.fillAmount == 1) {
			p.SetActive (false);
			completePnl.SetActive (true);
			gamePnl.SetActive (false);
			cashtext.text = totalCash.ToString();
			steer.GetComponent<RCCCarControllerV2>().enabled =false;
			Time.timeScale = 0;
			// Each scene from Level1 to Level9 unlocks the next one by storing "unlock" under the
			// following level's status key; Level10 has no case.
			switch (Application.loadedLevelName) {

			case "Level1":
				PlayerPrefs.SetString ("level2Status", "unlock");
				break;

			case "Level2":
				PlayerPrefs.SetString ("level3Status", "unlock");
				break;

			case "Level3":
				PlayerPrefs.SetString ("level4Status", "unlock");
				break;

			case "Level4":
				PlayerPrefs.SetString ("level5Status", "unlock");
				break;

			case "Level5":
				PlayerPrefs.SetString ("level6Status", "unlock");
				break;
			case "Level6":
				PlayerPrefs.SetString ("level7Status", "unlock");
				break;
			case "Level7":
				PlayerPrefs.SetString ("level8Status", "unlock");
				break;
			case "Level8":
				PlayerPrefs.SetString ("level9Status", "unlock");
				break;
			case "Level9":
				PlayerPrefs.SetString ("level10Status", "unlock");
				break;



			}
			// complete1 can run again while the bar stays at 1, so lvlComplete keeps the reward to
			// one payment per level load and compchk does the same for the ad.
			if (lvlComplete == false) {
				lvlComplete = true;
				LevelReward ();
			}

			if (PlayerPrefs.GetString ("musicStatus") == "ON" || PlayerPrefs.GetString ("musicStatus") == string.Empty) {
				CanvasMusic.GetComponent<AudioSource> ().enabled = false;
			}
			if (compchk == false) {
				compchk = true;
				if(Application.platform==RuntimePlatform.Android){
				AdsManager.Instance.LevelCompleteAD ();
				AdsManager.Instance.NativeBanner ();
				}
			}

		}
	}


	public void LevelReward(){	
		// Every listed scene adds the same totalCash to the stored cash, so 500 stored plus a
		// totalCash of 200 stores 700. A scene name outside Level1 to Level10 adds nothing.
		int cash = PlayerPrefs.GetInt ("cash");
		if (Application.loadedLevelName == "Level1") {		
			PlayerPrefs.SetInt ("cash", cash + totalCash);

		} else if (Application.loadedLevelName == "Level2") {			
			PlayerPrefs.SetInt ("cash", cash + totalCash);

		} else if (Application.loadedLevelName == "Level3") {			
			PlayerPrefs.SetInt ("cash", cash  + totalCash);

		} else if (Application.loadedLevelName == "Level4") {		
			PlayerPrefs.SetInt ("cash",cash +  totalCash);

		} else if (Application.loadedLevelName == "Level5") {			
			PlayerPrefs.SetInt ("cash",cash + totalCash);		

		}  else if (Application.loadedLevelName == "Level6") {			
			PlayerPrefs.SetInt ("cash", cash + totalCash);


		} else if (Application.loadedLevelName == "Level7") {
			
			PlayerPrefs.SetInt ("cash", cash + totalCash);

		} else if (Application.loadedLevelName == "Level8") {			
			PlayerPrefs.SetInt ("cash", cash + totalCash);

		} else if (Application.loadedLevelName == "Level9") {			
			PlayerPrefs.SetInt ("cash",cash +  totalCash);

		} else if (Application.loadedLevelName == "Level10") {			
			PlayerPrefs.SetInt ("cash",cash +  totalCash);	
		} 
	}

	public void timescale(){
		Time.timeScale = 0;
	}

	public void soundOff(){
		AudioListener.volume = 0;
	}
		
	/// <summary>
	/// Undoes the freeze from Start: the objective panel closes, the time scale returns to 1 and
	/// the car controller is enabled again.
	/// </summary>
	public void OK(){
		objectivePnl.SetActive (false);
		gamePnl.SetActive (true);
		Time.timeScale = 1;
		steer.GetComponent<RCCCarControllerV2>().enabled =true;

	}
}
