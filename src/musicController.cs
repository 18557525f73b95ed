/*
 * Turns background music on or off from a saved preference when this object wakes.
 */
using UnityEngine;

public class musicController : MonoBehaviour {
    public GameObject music;
    /// <summary>
    /// Only the exact strings "ON" and "OFF" under "musicStatus" act. An unset key or any other
    /// value leaves the AudioSource as it was set in the scene.
    /// </summary>
    private void Awake()
    {
        if (PlayerPrefs.GetString("musicStatus") == "ON")
        {
            music.GetComponent<AudioSource>().enabled = true;
        }
        
        else if (PlayerPrefs.GetString("musicStatus") == "OFF")
        {
            music.GetComponent<AudioSource>().enabled = false;
        }
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
