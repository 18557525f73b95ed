/*
 * Reads the level name chosen in lvlSelection, requests an interstitial ad on Android after 1
 * second, then loads that level after 2 seconds.
 */
using UnityEngine;

public class loading : MonoBehaviour {

	private string levelLoad;
	public lvlSelection lvl;
	// Use this for initialization
	void Start () {

	
		levelLoad = lvl.GetComponent<lvlSelection>().selectedLevel;
		Invoke("adScene",1.0f);
		Invoke ("LoadLevel", 2.0f);
				
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void adScene()
	{
		if(Application.platform==RuntimePlatform.Android){
		AdsManager.Instance.ShowInterstitail ();
		}
	} 

	void LoadLevel()
	{
		
		Application.LoadLevel(levelLoad);

		print ("level");
	}
}
