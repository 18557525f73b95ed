/*
 * Turns this object's own AudioSource on or off from a saved sound preference when it wakes.
 */
using UnityEngine;

public class soundController : MonoBehaviour {

    /// <summary>
    /// The key is "SoundStatus" with a capital S. Values other than exactly "ON" or "OFF",
    /// including a missing key, leave the component unchanged.
    /// </summary>
    private void Awake()
    {
        if (PlayerPrefs.GetString("SoundStatus") == "ON")
        {
            GetComponent<AudioSource>().enabled = true;
        }
        
        else if (PlayerPrefs.GetString("SoundStatus") == "OFF")
        {
            GetComponent<AudioSource>().enabled = false;
        }
    }

    // Update is called once per frame
    void Update () {
		
	}

}
