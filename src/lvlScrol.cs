/*
 * Pages a level list between two positions. nextbtn moves the level panel to x -1993 and backbtn
 * moves it back to x 0, with y kept at -30.8 in both cases. Each method also turns on the other
 * direction's button and turns off its own, so only the opposite move can be pressed.
 */
using UnityEngine;
using UnityEngine.UI;

public class lvlScrol : MonoBehaviour {
    public Animator anim;
    public GameObject nextbtns;
    public GameObject backbtns;
    public GameObject levelScrol;
    /// <summary>
    /// nextbtn and backbtn set these to mark which page was chosen last; exactly one of them is
    /// true after either call.
    /// </summary>
    public bool lvlscrolbool;
    public bool lvlscrolbool2;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    public void nextbtn()
    {
        lvlscrolbool = true;
        lvlscrolbool2 = false;
         
        if (lvlscrolbool)
        {
            // The panel's local position is replaced outright, not offset, so pressing nextbtn
            // twice still leaves it at x -1993.
            levelScrol.GetComponent<RectTransform>().localPosition = new Vector3(-1993f, -30.8f, 0f);
            
        }
        nextbtns.GetComponent<Button>().interactable = false;
        backbtns.GetComponent<Button>().interactable = true;
    }
    public void backbtn()
    {
        lvlscrolbool = false;
        lvlscrolbool2 = true;
        if (lvlscrolbool2)
        {
            // Returns the panel to x 0, its first page.
            levelScrol.GetComponent<RectTransform>().localPosition = new Vector3(0f, -30.8f, 0f);
            
        }
        nextbtns.GetComponent<Button>().interactable = true;
        backbtns.GetComponent<Button>().interactable = false;
    }
}
