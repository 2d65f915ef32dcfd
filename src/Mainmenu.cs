/*
 * Runs the main menu. OnPlay opens the "LevelsMenu" scene, the rate button opens this app's store
 * page, and Start hides the first purchase object when "Removeads" is 1 or more. Escape toggles a
 * quit panel. Opening it pauses time, mutes audio and hides gameoneadd. Closing it with Escape or
 * onno restores all three, and onyes quits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Mainmenu : MonoBehaviour {
    public InappPurchases inapp;
    public GameObject quitpanel;
    public GameObject gameoneadd;
    public void OnPlay()
    {
        SceneManager.LoadScene("LevelsMenu");
    }
    public void onyes()
    {
        Application.Quit();
    }
    public void onno()
    {
        quitpanel.SetActive(false);
        Time.timeScale = 1;
        AudioListener.volume = 1;
      gameoneadd.SetActive(true);
    }
    public void onrateus()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier);
    }
    public void gametourest()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.busgame");
    }
    public void gametruckcar()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.truckgame");
    }

    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt("Removeads")>=1)
        {
            inapp.inapp[0].SetActive(false);

        }


    }

    // Update is called once per frame
    void Update()
    {
        // Setting Time.timeScale to 0 does not stop Update or input, so a second Escape still
        // reaches the else branch and closes the panel. The splash ad is requested only when the
        // panel opens, and only when "Removeads" is unset or 0.
        if (Input.GetKeyDown(KeyCode.Escape)   && quitpanel.activeSelf == false)
        {
            if (PlayerPrefs.GetInt("Removeads", 0) == 0)
            {
                

                    AdsManager.Instance.ShowStartappSplash();
                
            }
            quitpanel.SetActive(true);
            gameoneadd.SetActive(false);

            Time.timeScale = 0;
            // Global mute; the close branch and onno restore it to 1.
            AudioListener.volume = 0;
        }
        else if (Input.GetKeyDown(KeyCode.Escape) && quitpanel.activeSelf == true)
        {

            quitpanel.SetActive(false);
           gameoneadd.SetActive(true);
            Time.timeScale = 1;
            AudioListener.volume = 1;
        }

    }
}
