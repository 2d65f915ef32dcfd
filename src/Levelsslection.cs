/*
 * Drives a level select screen with twenty level buttons. On Start it reads the saved "Unlocked"
 * count from PlayerPrefs and hides one lock overlay per unlocked level, and it also hides the
 * first purchase object once that count reaches 19. A button press passes its level number as a
 * string to ButtonClick, which records it in the static LevelSelected, loads the scene at build
 * index 3 and, unless "Removeads" is set, asks AdsManager for an interstitial. The back button
 * returns to build index 1. The static Instance points at whichever object ran Awake most
 * recently.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Levelsslection : MonoBehaviour
{

    /// <summary>
    /// Backing field for Instance. It is null until an Awake runs, and each later Awake overwrites
    /// it, so only the most recent object is reachable.
    /// </summary>
    private static Levelsslection instance;

    public static Levelsslection Instance
    {
        get
        {
            return instance;
        }
    }




    /// <summary>
    /// Level number chosen in ButtonClick, from 1 to 20. Because it is static it is not tied to
    /// this object and keeps its value across the scene load that follows. It holds 0 until a
    /// button is first pressed.
    /// </summary>
    public static int LevelSelected;
    public GameObject loadinglevelsscren;
    public InappPurchases inapp;


    /// <summary>
    /// Lock overlays, one per level starting at level 1. Element i is hidden when the saved count
    /// is at least i + 1. Start reads only indices 0 to 18, so no overlay for level 20 is handled
    /// here, and an element is read only once its threshold is reached.
    /// </summary>
    [SerializeField]
    private GameObject[] LockedeBtn;

    // Use this for initialization




    void Awake()
    {
        // Set in Awake so the reference exists before any Start method asks for it.
        instance = this;
    }
    void Start()
    {

        // PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh install this check and the
        // ones below hide nothing. At 19 or more, the first entry of inapp's list is hidden.
        if (PlayerPrefs.GetInt("Unlocked") >= 19)
        {
            inapp.inapp[0].SetActive(false);

        }


        // Each check hides one more overlay as the count rises. For example, with "Unlocked" at 5,
        // LockedeBtn[0] through [4] are hidden and levels 6 onward keep their overlays. Nothing
        // here reactivates an overlay.
        if (PlayerPrefs.GetInt("Unlocked") >= 1)
        {
            LockedeBtn[0].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 2)
        {
            LockedeBtn[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 3)
        {
            LockedeBtn[2].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 4)
        {
            LockedeBtn[3].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 5)
        {
            LockedeBtn[4].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 6)
        {
            LockedeBtn[5].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 7)
        {
            LockedeBtn[6].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 8)
        {
            LockedeBtn[7].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 9)
        {
            LockedeBtn[8].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 10)
        {
            LockedeBtn[9].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 11)
        {
            LockedeBtn[10].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 12)
        {
            LockedeBtn[11].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 13)
        {
            LockedeBtn[12].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 14)
        {
            LockedeBtn[13].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 15)
        {
            LockedeBtn[14].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 16)
        {
            LockedeBtn[15].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 17)
        {
            LockedeBtn[16].SetActive(false);
        }
        if (PlayerPrefs.GetInt("Unlocked") >= 18)
        {
            LockedeBtn[17].SetActive(false);
        }
        // This is the last threshold, so any count above 19 behaves the same as 19.
        if (PlayerPrefs.GetInt("Unlocked") >= 19)
        {
            LockedeBtn[18].SetActive(false);
        }

    }

    /// <summary>
    /// The button name is compared as exact text, so "01" or " 1" matches no branch and the call
    /// does nothing. Every matching branch runs the same three steps with its own number. Only "5"
    /// also prints the name to the console.
    /// </summary>
    public void ButtonClick(string btnname)
    {
        if (btnname == "1")
        {
            LevelSelected = 1;
            // Build index 3 refers to a position in the build settings, so reordering the scenes
            // changes which one loads. LevelSelected is assigned first so its value is ready when
            // that scene starts.
            Application.LoadLevel(3);
            // The load call returns and the rest of the branch still runs, so the ad request
            // follows it. A missing "Removeads" key reads as 0 and shows the ad; any other value
            // skips it.
            if (PlayerPrefs.GetInt("Removeads", 0) == 0)
            {
               
                    AdsManager.Instance.ShowInterstitial();
                
            }
        }
        else if (btnname == "2")
        {
            LevelSelected = 2;
            Application.LoadLevel(3);
            if (PlayerPrefs.GetInt("Removeads", 0) == 0)
            {
               AdsManager.Instance.ShowInterstitial();
            }

        }
        else if (btnname == "3")
        {
            LevelSelected = 3;
            Application.LoadLevel(3);
            if (PlayerPrefs.GetInt("Removeads", 0) == 0)
            {
              AdsManager.Instance.ShowInterstitial();
            }
        }
        else if (btnname == "4")
        {
            LevelSelected = 4;
            Application.LoadLevel(3);
            if (PlayerPrefs.GetInt("Removeads", 0) == 0)
            {
              AdsManager.Instance.ShowInterstitial();
            }
        }
        else if (btnname == "5")
        {
            print(btnname);
            LevelSelected = 5;

            Application.LoadLevel(3);
            if (PlayerPrefs.GetInt("Removeads", 0) == 0)
            {
            AdsManager.Instance.ShowInterstitial();
            }
        }
        else if (btnname == "6")
        {
            LevelSelected = 6;

            Application.LoadLevel(3);
            if (PlayerPrefs.GetInt("Removeads", 0) == 0)
            {
              AdsManager.Instance.ShowInterstitial();
            }

        }
        else if (btnname == "7")
        {
            LevelSelected = 7;
            Application.LoadLevel(3);
            if (PlayerPrefs.GetInt("Removeads", 0) == 0)
            {
             AdsManager.Instance.ShowInterstitial();
            }

        }
        else if (btnname == "8")
        {
            LevelSelected = 8;
            Application.LoadLevel(3);
            if (PlayerPrefs.GetInt("Removeads", 0) == 0)
            {
            AdsManager.Instance.ShowInterstitial();
            }
        }
        else if (btnname == "9")
        {
            LevelSelected = 9;  
            Application.LoadLevel(3);
            if (PlayerPrefs.GetInt("Removeads", 0) == 0)
            {
            AdsManager.Instance.ShowInterstitial();
            }

        }
        else if (btnname == "10")
        {
            LevelSelected = 10;
            Application.LoadLevel(3);
            if (PlayerPrefs.GetInt("Removeads", 0) == 0)
            {
                AdsManager.Instance.ShowInterstitial();
            }
        }
        else if (btnname == "11")
        {
            LevelSelected = 11;
            Application.LoadLevel(3);
            if (PlayerPrefs.GetInt("Removeads", 0) == 0)
            {
                AdsManager.Instance.ShowInterstitial();
            }
        }
        else if (btnname == "12")
        {
            LevelSelected = 12;
          
            Application.LoadLevel(3);
            if (PlayerPrefs.GetInt("Removeads", 0) == 0)
            {
                AdsManager.Instance.ShowInterstitial();
            }

        }
        else if (btnname == "13")
        {
            LevelSelected = 13;
            Application.LoadLevel(3);
            if (PlayerPrefs.GetInt("Removeads", 0) == 0)
            {
                AdsManager.Instance.ShowInterstitial();
            }
        }
        else if (btnname == "14")
        {
            LevelSelected = 14;
          
            Application.LoadLevel(3);
            if (PlayerPrefs.GetInt("Removeads", 0) == 0)
            {
                AdsManager.Instance.ShowInterstitial();
            }

        }
        else if (btnname == "15")
        {
            LevelSelected = 15;
            Application.LoadLevel(3);
            if (PlayerPrefs.GetInt("Removeads", 0) == 0)
            {
                AdsManager.Instance.ShowInterstitial();
            }
        }
        else if (btnname == "16")
        {
            LevelSelected = 16;
            Application.LoadLevel(3);
            if (PlayerPrefs.GetInt("Removeads", 0) == 0)
            {
                AdsManager.Instance.ShowInterstitial();
            }
        }
        else if (btnname == "17")
        {
            LevelSelected = 17;
            Application.LoadLevel(3);
            if (PlayerPrefs.GetInt("Removeads", 0) == 0)
            {
                AdsManager.Instance.ShowInterstitial();
            }
        }
        else if (btnname == "18")
        {
            LevelSelected = 18;
            Application.LoadLevel(3);

            if (PlayerPrefs.GetInt("Removeads", 0) == 0)
            {
                AdsManager.Instance.ShowInterstitial();
            }
        }
        else if (btnname == "19")
        {
            LevelSelected = 19;
            Application.LoadLevel(3);

            if (PlayerPrefs.GetInt("Removeads", 0) == 0)
            {
                AdsManager.Instance.ShowInterstitial();
            }
        }
        else if (btnname == "20")
        {
            LevelSelected = 20;
            Application.LoadLevel(3);

            if (PlayerPrefs.GetInt("Removeads", 0) == 0)
            {
                AdsManager.Instance.ShowInterstitial();
            }

        }

    }
    /// <summary>
    /// Returns to build index 1 and resets Time.timeScale, which is global and would otherwise
    /// carry a pause into the next scene.
    /// </summary>
    public void bckbtnlvl()
    {

        Application.LoadLevel(1);
        Time.timeScale = 1f;

    }

    // Update is called once per frame
    void Update()
    {

    }
}
