/*
 * Runs the vehicle store. The three entries of Limos are shown one at a time, index 0 to 2 marks
 * the visible entry, and Next and Previous wrap around in both directions. Each step stores
 * SelectedCar as index plus 1 and, for an unowned car1 or car2, shows a price of 4000 or 7000 with
 * the buy button, while entry 0 is always free. buy pays the displayed price from the stored cash,
 * and goNext leaves the store only when the shown vehicle needs no purchase.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class StoreManager : MonoBehaviour {

	public List<GameObject> Limos;
	public GameObject img1;
	public GameObject img2;
	public GameObject img3;
	public GameObject img4;
	public GameObject img5;
	public GameObject BuyBtn;
	public Text priceTxt;
	public Text currentCash;

	public GameObject priceTag;
	public Sprite buySprite;

	public GameObject btnNext;

	private string T_price;
	private int truckPrice;
	private string truck2 = "truck2";
	private string truck3 = "truck3";
	private int value = 1;

	public GameObject notificationPanel;
	public int index;

	void Awake()
	{
		Time.timeScale = 1;
	}

	// Use this for initialization
	void Start () {
		priceTxt.text = "0";
		index = 0;
		if(Application.platform==RuntimePlatform.Android){
		AdsManager.Instance.showBanner ();
		}
	}

	// Update is called once per frame
	void Update () {
		// The label is redrawn every frame, so a purchase shows up at once.
		currentCash.text = PlayerPrefs.GetInt ("cash").ToString();
		if (Input.GetKeyDown (KeyCode.Escape)){
			goBack();
		}

	}


	public void Next()
	{
		if (index == 0) {
			Limos [index].SetActive (false);
			index++;
			Limos [index].SetActive (true);
			PlayerPrefs.SetInt ("SelectedCar", 2);

			if (PlayerPrefs.GetInt ("car1") != 1) {
				BuyBtn.SetActive (true);
				priceTxt.text = "4000";
			} else {
				BuyBtn.SetActive (false);
				priceTxt.text = "0";
			}
		} else if (index == 1) {
			Limos [index].SetActive (false);
			index++;
			Limos [index].SetActive (true);
			PlayerPrefs.SetInt ("SelectedCar", 3);
			if (PlayerPrefs.GetInt ("car2") != 1) {
				BuyBtn.SetActive (true);
				priceTxt.text = "7000";
				} else {
					BuyBtn.SetActive (false);
					priceTxt.text = "0";
				}
			}else if(index == 2)
			{
				
				Limos [index].SetActive (false);
				index = 0;
				Limos [index].SetActive (true);
			PlayerPrefs.SetInt ("SelectedCar", 1);
				BuyBtn.SetActive (false);
				priceTxt.text = "0";
			}
	}

	public void Previous()
	{	
		if(index == 0)
		{	
			
			Limos[index].SetActive(false);
			index = 2;
			Limos[index].SetActive(true);
			PlayerPrefs.SetInt ("SelectedCar", 3);
			if (PlayerPrefs.GetInt ("car2") != 1) {
				BuyBtn.SetActive (true);
				priceTxt.text = "7000";
			} else {
				BuyBtn.SetActive (false);
				priceTxt.text = "0";
			}
		}else if(index == 2)
		{
			Limos[index].SetActive(false);
			index--;
			Limos[index].SetActive(true);
			PlayerPrefs.SetInt ("SelectedCar", 2);
			if (PlayerPrefs.GetInt ("car1") != 1) {
				BuyBtn.SetActive (true);
				priceTxt.text = "4000";
			} else {
				BuyBtn.SetActive (false);
				priceTxt.text = "0";
			}
		}
		else if(index == 1)
		{
			Limos[index].SetActive(false);
			index--;
			Limos[index].SetActive(true);
			PlayerPrefs.SetInt ("SelectedCar", 1);
			BuyBtn.SetActive (false);
			priceTxt.text = "0";
		}
	}

	public void buy()
	{	
		// The price is read back from the label, so it is whatever Next or Previous last wrote
		// there.
		truckPrice = int.Parse (priceTxt.text);

		if (PlayerPrefs.GetInt ("cash") >= truckPrice) {			
			// Ownership is stored under "car" plus index, the same key Next and Previous read:
			// buying entry 1 with 5000 cash stores car1 = 1 and leaves 1000.
			PlayerPrefs.SetInt ("car" + index, 1);
			priceTxt.text = "0";
			BuyBtn.SetActive (false);
			btnNext.SetActive (true);
			PlayerPrefs.SetInt ("cash", (PlayerPrefs.GetInt("cash")-truckPrice));
			Debug.Log (PlayerPrefs.GetInt ("cash"));
			} else {
				notificationPanel.SetActive(true);
				// Without enough cash the notice appears, and HideNotification closes it 2 seconds
				// later.
				Invoke("HideNotification",2.0f);
			}
		Debug.Log ( PlayerPrefs.GetInt ("car" + index));
		}

	public void goNext()
	{
		if (BuyBtn.activeSelf == false) {
			Application.LoadLevel ("LevelSelection");
		}
		// LoadLevel takes effect after this frame, so SelectedTruck is written on every press,
		// even when the level is not loaded.
		PlayerPrefs.SetInt ("SelectedTruck", index);
	}

	public void goBack()
	{
		Application.LoadLevel ("Menu");
	}

	public void HideNotification()
	{
		notificationPanel.SetActive (false);
	}
}
