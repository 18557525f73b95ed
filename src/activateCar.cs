/*
 * Activates one of three tank objects, chosen by the saved SelectedCar integer, when this
 * component wakes.
 */
using UnityEngine;

public class activateCar : MonoBehaviour {
    public GameObject Tank1;
    public GameObject Tank2;
    public GameObject Tank3;
	// Use this for initialization
	void Start () {
		
	}
    /// <summary>
    /// Each branch sets all three tanks so that only one stays active; a value of 2 leaves only
    /// Tank2 on. Any other value, including the 0 that GetInt returns for a missing key, changes
    /// nothing and keeps the scene's own active states.
    /// </summary>
    private void Awake()
    {
        if (PlayerPrefs.GetInt("SelectedCar") == 1)
        {
            Tank1.SetActive(true);
            Tank2.SetActive(false);
            Tank3.SetActive(false);
        }
       else if (PlayerPrefs.GetInt("SelectedCar") == 2)
        {
            Tank1.SetActive(false);
            Tank2.SetActive(true);
            Tank3.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("SelectedCar") == 3)
        {
            Tank1.SetActive(false);
            Tank2.SetActive(false);
            Tank3.SetActive(true);
        }
    }

}
