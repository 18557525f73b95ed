/*
 * Runs a ten-level selection screen that reads PlayerPrefs strings named levelNStatus, where
 * "unlock" marks level N as available. On start it highlights and selects the highest-numbered
 * unlocked level. Each level button highlights its own level and then either selects it or shows
 * the lock overlay. nextButton swaps the level panel for the loading panel, and Escape or back
 * loads the store scene. On Android, start also shows the banner and hides the large native ad
 * through AdsManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class lvlSelection : MonoBehaviour {
    /// <summary>
    /// Sprite placed on the nxt button's Image each time an unlocked level is clicked; clicking a
    /// locked level does not change that image.
    /// </summary>
    public Sprite next;
    public Sprite locker;
    /// <summary>
    /// Highlight objects for levels 1 to 10. Start and every level button switch exactly one of
    /// them on and the other nine off.
    /// </summary>
    public GameObject glowImg1;
    public GameObject glowImg2;
    public GameObject glowImg3;
    public GameObject glowImg4;
    public GameObject glowImg5;
    public GameObject glowImg6;
    public GameObject glowImg7;
    public GameObject glowImg8;
    public GameObject glowImg9;
    public GameObject glowImg10;
    /// <summary>
    /// Lock overlay: hidden when the highlighted level is unlocked and shown when it is locked.
    /// </summary>
    public GameObject lok;
    public GameObject nxt;
    public GameObject lvl1;
    public GameObject lvl2;
    public GameObject lvl3;
    public GameObject lvl4;
    public GameObject lvl5;
    public GameObject lvl6;
    public GameObject lvl7;
    public GameObject lvl8;
    public GameObject lvl9;
    public GameObject lvl10;
    /// <summary>
    /// Holds "levelN" for the level last chosen while unlocked. A click on a locked level leaves
    /// the earlier value in place.
    /// </summary>
    public string selectedLevel;
    /// <summary>
    /// Panels swapped by nextButton: the level list is hidden and the loading panel is shown.
    /// </summary>
    public GameObject lvlPnl;
    public GameObject loadPnl;
    private void Start() {
        // Global listener volume and time scale are reset to 1 each time this screen starts.
        AudioListener.volume = 1;
        Time.timeScale = 1f;

        // Level 1 is written as unlocked on every start, so the first block below always runs and
        // some level is always selected and highlighted.
        PlayerPrefs.SetString("level1Status", "unlock");
        
        if (PlayerPrefs.GetString("level1Status")=="unlock")
        {
            lok.SetActive(false);
            selectedLevel = "level1";
            glowImg1.SetActive(true);
            glowImg2.SetActive(false);
            glowImg3.SetActive(false);
            glowImg4.SetActive(false);
            glowImg5.SetActive(false);
            glowImg6.SetActive(false);
            glowImg7.SetActive(false);
            glowImg8.SetActive(false);
            glowImg9.SetActive(false);
            glowImg10.SetActive(false);
        }
        // These checks are separate ifs in ascending order, so each unlocked level overwrites the
        // previous one. For example, with levels 1, 2 and 4 unlocked, selectedLevel ends as
        // "level4" and only glowImg4 is on, even though level 3 is locked.
        if (PlayerPrefs.GetString("level2Status") == "unlock")
        {
            lok.SetActive(false);
            selectedLevel = "level2";
            glowImg1.SetActive(false);
            glowImg2.SetActive(true);
            glowImg3.SetActive(false);
            glowImg4.SetActive(false);
            glowImg5.SetActive(false);
            glowImg6.SetActive(false);
            glowImg7.SetActive(false);
            glowImg8.SetActive(false);
            glowImg9.SetActive(false);
            glowImg10.SetActive(false);
        }
        // Like every block here, this one sets all ten glow images, so whichever block runs last
        // decides the highlight.
        if (PlayerPrefs.GetString("level3Status") == "unlock")
        {
            lok.SetActive(false);
            selectedLevel = "level3";
            glowImg1.SetActive(false);
            glowImg2.SetActive(false);
            glowImg3.SetActive(true);
            glowImg4.SetActive(false);
            glowImg5.SetActive(false);
            glowImg6.SetActive(false);
            glowImg7.SetActive(false);
            glowImg8.SetActive(false);
            glowImg9.SetActive(false);
            glowImg10.SetActive(false);
        }
        if (PlayerPrefs.GetString("level4Status") == "unlock")
        {
            lok.SetActive(false);
            selectedLevel = "level4";
            glowImg1.SetActive(false);
            glowImg2.SetActive(false);
            glowImg3.SetActive(false);
            glowImg4.SetActive(true);
            glowImg5.SetActive(false);
            glowImg6.SetActive(false);
            glowImg7.SetActive(false);
            glowImg8.SetActive(false);
            glowImg9.SetActive(false);
            glowImg10.SetActive(false);
        }
        if (PlayerPrefs.GetString("level5Status") == "unlock")
        {
            lok.SetActive(false);
            selectedLevel = "level5";
            glowImg1.SetActive(false);
            glowImg2.SetActive(false);
            glowImg3.SetActive(false);
            glowImg4.SetActive(false);
            glowImg5.SetActive(true);
            glowImg6.SetActive(false);
            glowImg7.SetActive(false);
            glowImg8.SetActive(false);
            glowImg9.SetActive(false);
            glowImg10.SetActive(false);
        }
        if (PlayerPrefs.GetString("level6Status") == "unlock")
        {
            lok.SetActive(false);
            selectedLevel = "level6";
            glowImg1.SetActive(false);
            glowImg2.SetActive(false);
            glowImg3.SetActive(false);
            glowImg4.SetActive(false);
            glowImg5.SetActive(false);
            glowImg6.SetActive(true);
            glowImg7.SetActive(false);
            glowImg8.SetActive(false);
            glowImg9.SetActive(false);
            glowImg10.SetActive(false);
        }
        if (PlayerPrefs.GetString("level7Status") == "unlock")
        {
            lok.SetActive(false);
            selectedLevel = "level7";
            glowImg1.SetActive(false);
            glowImg2.SetActive(false);
            glowImg3.SetActive(false);
            glowImg4.SetActive(false);
            glowImg5.SetActive(false);
            glowImg6.SetActive(false);
            glowImg7.SetActive(true);
            glowImg8.SetActive(false);
            glowImg9.SetActive(false);
            glowImg10.SetActive(false);
        }
        if (PlayerPrefs.GetString("level8Status") == "unlock")
        {
            lok.SetActive(false);
            selectedLevel = "level8";
            glowImg1.SetActive(false);
            glowImg2.SetActive(false);
            glowImg3.SetActive(false);
            glowImg4.SetActive(false);
            glowImg5.SetActive(false);
            glowImg6.SetActive(false);
            glowImg7.SetActive(false);
            glowImg8.SetActive(true);
            glowImg9.SetActive(false);
            glowImg10.SetActive(false);
        }
        if (PlayerPrefs.GetString("level9Status") == "unlock")
        {
            lok.SetActive(false);
            selectedLevel = "level9";
            glowImg1.SetActive(false);
            glowImg2.SetActive(false);
            glowImg3.SetActive(false);
            glowImg4.SetActive(false);
            glowImg5.SetActive(false);
            glowImg6.SetActive(false);
            glowImg7.SetActive(false);
            glowImg8.SetActive(false);
            glowImg9.SetActive(true);
            glowImg10.SetActive(false);
        }
        // An unlocked level 10 always wins because its block runs last.
        if (PlayerPrefs.GetString("level10Status") == "unlock")
        {
            lok.SetActive(false);
            selectedLevel = "level10";
            glowImg1.SetActive(false);
            glowImg2.SetActive(false);
            glowImg3.SetActive(false);
            glowImg4.SetActive(false);
            glowImg5.SetActive(false);
            glowImg6.SetActive(false);
            glowImg7.SetActive(false);
            glowImg8.SetActive(false);
            glowImg9.SetActive(false);
            glowImg10.SetActive(true);
        }
        // Application.platform is Android only in the Android player, so in the editor and on
        // other platforms this screen does not touch AdsManager.
        if (Application.platform == RuntimePlatform.Android)
        {
            AdsManager.Instance.showBanner();
            AdsManager.Instance.hideLargeNativeAd();
        }

    }


    /// <summary>
    /// Unity maps the Android back button to KeyCode.Escape, so pressing back on a device also
    /// returns to the store scene.
    /// </summary>
    void Update() {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            back();
        }
    }

    public void back() {

        // The store scene is loaded by name, so a scene called "store" must be part of the build.
        Application.LoadLevel("store");

    }

    /// <summary>
    /// Every level button follows this pattern. The clicked level is highlighted whether it is
    /// locked or not, and then its status decides the rest: if unlocked, nxt gets the next sprite,
    /// lok is hidden and selectedLevel is updated. If locked, only lok is shown.
    /// </summary>
    public void Level1Button()
    {
        glowImg1.SetActive(true);
        glowImg2.SetActive(false);
        glowImg3.SetActive(false);
        glowImg4.SetActive(false);
        glowImg5.SetActive(false);
        glowImg6.SetActive(false);
        glowImg7.SetActive(false);
        glowImg8.SetActive(false);
        glowImg9.SetActive(false);
        glowImg10.SetActive(false);
        // With level 1 always unlocked by Start, this branch is taken in normal use.
        if (PlayerPrefs.GetString("level1Status") == "unlock")
        {
            nxt.GetComponent<Image>().sprite = next;
            lok.SetActive(false);
            selectedLevel = "level1";
        }

        else
        {
            // When the level is locked, selectedLevel and the nxt sprite keep the values from the
            // last unlocked choice.
            lok.SetActive(true);
        }

       

    }

    /// <summary>
    /// For example, if "level2Status" is unset, GetString returns an empty string. Level 2 is then
    /// highlighted, lok appears, and selectedLevel stays at its earlier value, such as "level1".
    /// </summary>
    public void Level2Button()
    {
        glowImg1.SetActive(false);
        glowImg2.SetActive(true);
        glowImg3.SetActive(false);
        glowImg4.SetActive(false);
        glowImg5.SetActive(false);
        glowImg6.SetActive(false);
        glowImg7.SetActive(false);
        glowImg8.SetActive(false);
        glowImg9.SetActive(false);
        glowImg10.SetActive(false);
        if (PlayerPrefs.GetString("level2Status") == "unlock")
        {
            nxt.GetComponent<Image>().sprite = next;
            lok.SetActive(false);
            selectedLevel = "level2";
        }
        else
        {
            lok.SetActive(true);
        }

       



    }


    /// <summary>
    /// Same pattern for level 3, keyed on "level3Status".
    /// </summary>
    public void Level3Button()
    {
        glowImg1.SetActive(false);
        glowImg2.SetActive(false);
        glowImg3.SetActive(true);
        glowImg4.SetActive(false);
        glowImg5.SetActive(false);
        glowImg6.SetActive(false);
        glowImg7.SetActive(false);
        glowImg8.SetActive(false);
        glowImg9.SetActive(false);
        glowImg10.SetActive(false);
        if (PlayerPrefs.GetString("level3Status") == "unlock")
        {
            nxt.GetComponent<Image>().sprite = next;
            lok.SetActive(false);
            selectedLevel = "level3";
        }
        else
        {
            lok.SetActive(true);
        }
      



    }
    /// <summary>
    /// Same pattern for level 4, keyed on "level4Status".
    /// </summary>
    public void Level4Button()
    {
        glowImg1.SetActive(false);
        glowImg2.SetActive(false);
        glowImg3.SetActive(false);
        glowImg4.SetActive(true);
        glowImg5.SetActive(false);
        glowImg6.SetActive(false);
        glowImg7.SetActive(false);
        glowImg8.SetActive(false);
        glowImg9.SetActive(false);
        glowImg10.SetActive(false);
        if (PlayerPrefs.GetString("level4Status") == "unlock")
        {
            nxt.GetComponent<Image>().sprite = next;
            lok.SetActive(false);
            selectedLevel = "level4";
        }
        else
        {
            lok.SetActive(true);
        }
       



    }
    /// <summary>
    /// Same pattern for level 5; only the exact string "unlock" counts as unlocked, so any other
    /// value shows the lock.
    /// </summary>
    public void Level5Button()
    {
        glowImg1.SetActive(false);
        glowImg2.SetActive(false);
        glowImg3.SetActive(false);
        glowImg4.SetActive(false);
        glowImg5.SetActive(true);
        glowImg6.SetActive(false);
        glowImg7.SetActive(false);
        glowImg8.SetActive(false);
        glowImg9.SetActive(false);
        glowImg10.SetActive(false);
        if (PlayerPrefs.GetString("level5Status") == "unlock")
        {
            nxt.GetComponent<Image>().sprite = next;
            lok.SetActive(false);
            selectedLevel = "level5";
        }
        else
        {
            lok.SetActive(true);
        }
        
      



    }
    /// <summary>
    /// Same pattern for level 6, keyed on "level6Status".
    /// </summary>
    public void Level6Button()
    {
        glowImg1.SetActive(false);
        glowImg2.SetActive(false);
        glowImg3.SetActive(false);
        glowImg4.SetActive(false);
        glowImg5.SetActive(false);
        glowImg6.SetActive(true);
        glowImg7.SetActive(false);
        glowImg8.SetActive(false);
        glowImg9.SetActive(false);
        glowImg10.SetActive(false);
        if (PlayerPrefs.GetString("level6Status") == "unlock")
        {
            nxt.GetComponent<Image>().sprite = next;
            lok.SetActive(false);
            selectedLevel = "level6";
        }
        else
        {
            lok.SetActive(true);
        }
       

    }
    /// <summary>
    /// Same pattern for level 7, keyed on "level7Status".
    /// </summary>
    public void Level7Button()
    {
        glowImg1.SetActive(false);
        glowImg2.SetActive(false);
        glowImg3.SetActive(false);
        glowImg4.SetActive(false);
        glowImg5.SetActive(false);
        glowImg6.SetActive(false);
        glowImg7.SetActive(true);
        glowImg8.SetActive(false);
        glowImg9.SetActive(false);
        glowImg10.SetActive(false);
        if (PlayerPrefs.GetString("level7Status") == "unlock")
        {
            nxt.GetComponent<Image>().sprite = next;
            lok.SetActive(false);
            selectedLevel = "level7";
        }
        else
        {
            lok.SetActive(true);
        }
       

    }
    /// <summary>
    /// Same pattern for level 8, keyed on "level8Status".
    /// </summary>
    public void Level8Button()
    {
        glowImg1.SetActive(false);
        glowImg2.SetActive(false);
        glowImg3.SetActive(false);
        glowImg4.SetActive(false);
        glowImg5.SetActive(false);
        glowImg6.SetActive(false);
        glowImg7.SetActive(false);
        glowImg8.SetActive(true);
        glowImg9.SetActive(false);
        glowImg10.SetActive(false);
        if (PlayerPrefs.GetString("level8Status") == "unlock")
        {
            nxt.GetComponent<Image>().sprite = next;
            lok.SetActive(false);
            selectedLevel = "level8";
        }
        else
        {
            lok.SetActive(true);
        }
       


    }
    /// <summary>
    /// Same pattern for level 9, keyed on "level9Status".
    /// </summary>
    public void Level9Button()
    {
        glowImg1.SetActive(false);
        glowImg2.SetActive(false);
        glowImg3.SetActive(false);
        glowImg4.SetActive(false);
        glowImg5.SetActive(false);
        glowImg6.SetActive(false);
        glowImg7.SetActive(false);
        glowImg8.SetActive(false);
        glowImg9.SetActive(true);
        glowImg10.SetActive(false);
        if (PlayerPrefs.GetString("level9Status") == "unlock")
        {
            nxt.GetComponent<Image>().sprite = next;
            lok.SetActive(false);
            selectedLevel = "level9";
        }
        else
        {
            lok.SetActive(true);
        }
       

    }
    /// <summary>
    /// Same pattern for level 10, keyed on "level10Status".
    /// </summary>
    public void Level10Button()
    {
        glowImg1.SetActive(false);
        glowImg2.SetActive(false);
        glowImg3.SetActive(false);
        glowImg4.SetActive(false);
        glowImg5.SetActive(false);
        glowImg6.SetActive(false);
        glowImg7.SetActive(false);
        glowImg8.SetActive(false);
        glowImg9.SetActive(false);
        glowImg10.SetActive(true);
        if (PlayerPrefs.GetString("level10Status") == "unlock")
        {
            nxt.GetComponent<Image>().sprite = next;
            lok.SetActive(false);
            selectedLevel = "level10";
        }
        else
        {
            lok.SetActive(true);
        }
       

    }

    /// <summary>
    /// This swaps the panels without checking the highlighted level. After clicking a locked level,
    /// the loading panel still opens with selectedLevel naming the last unlocked choice.
    /// </summary>
    public void nextButton()
    {
        lvlPnl.SetActive(false);
        loadPnl.SetActive(true);
    }



}
