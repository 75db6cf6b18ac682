/*
 * Runs the main menu: it switches the panels in Panels by index, selects a level through Levels,
 * keeps the music setting in PlayerPrefs and loads the gameplay scene. Buttons is the single entry
 * for UI actions and also serves Escape and Start, so banner state changes follow whichever panel
 * is shown. CurrentLevel is static, so the chosen level stays readable after the scene load in
 * NextButtonFunction.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenuManager : MonoBehaviour
{
    //Main Menu Panel --->0
    //Levels Panel ----->1
    //ExitGame Panel ------>2
    //PrivacyPanel -------->3
    public GameObject[] Panels;
    //Level Description Image
    public GameObject[] DescriptionImages;

    //Sound/Music
    public GameObject[] Sound;
    //NextButton
    public GameObject NextButton;
    ///Loading image
    public GameObject LoadingImage;
    public Text DescriptionText;
    public static int CurrentLevel;
    public AudioSource AS;
    // Use this for initialization
    void Start()
    {
        AdsManager.Instance.showBannerB();
        AdsManager.Instance.hideBanner();
        // "Mus" marks a first launch: on it the flag is set and MusicCheck is skipped, so the
        // icons keep their scene defaults; later launches restore them from "music".
        if (PlayerPrefs.GetInt("Mus", 0) == 0)
        {
            PlayerPrefs.SetInt("Mus", 1);
        }
        else
        {
            MusicCheck();
        }
        CurrentLevel = 1;
        LoadingImage.SetActive(false);
        // Restores full game speed for the menu, whatever timeScale the previous scene left.
        Time.timeScale = 1;
        // A set isNext reopens the level panel directly; Buttons("Play") clears it again.
        if (GamePlayController.isNext)
        {
            Buttons("Play");
        }
        else
        {
            Buttons("MainMenu");
        }
        // GetInt defaults to 0 here, so a missing "music" key leaves the volume unchanged.
        if (PlayerPrefs.GetInt("music") == 1)
        {
            AudioListener.volume = 1;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Reapplied every frame so the screen never dims while the menu is open.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // Escape follows the same mapping as the Back button: the main menu opens the exit panel,
        // and the levels or exit panel returns to the main menu.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (Panels[0].activeSelf)
            {
                Buttons("Exit");

            }
            else if (Panels[1].activeSelf)
            {
                Buttons("MainMenu");
            }
            else if (Panels[2].activeSelf)
            {
                Buttons("MainMenu");
            }
        }
    }
    public void NextButtonFunction()
    {
        AdsManager.Instance.LevelselectionAd();
        AdsManager.Instance.showBannerB();
        AdsManager.Instance.hideBanner();
        LoadingImage.SetActive(true);
        // Loads the scene at build index 1 after requesting an ad and showing the loading image.
        Application.LoadLevel(1);  
      
    }
    public void Levels(int level)
    {
        // Level numbers are 1-based: level 3 shows DescriptionImages[2] and hides every other; a
        // level outside the array hides them all.
        for (int i = 0; i < DescriptionImages.Length; i++)
        {
            if (i == level - 1)
            {
                DescriptionImages[i].SetActive(true);
            }
            else
            {
                DescriptionImages[i].SetActive(false);
            }
        }
        CurrentLevel = level;
        // Next appears only for unlocked levels; with "UnLockedLevels" at 2 (default 1), level 2
        // shows it and level 3 hides it.
        if (PlayerPrefs.GetInt("UnLockedLevels", 1) >= level)
        {
            NextButton.SetActive(true);
        }
        else
        {
            NextButton.SetActive(false);
        }
    }
    public void Buttons(string name)
    {
        // The names are distinct, so at most one branch runs per call; Back re-enters with Exit or
        // MainMenu.
        if (name == "Play")
        {
            AdsManager.Instance.hideBanner();
            AdsManager.Instance.showBannerB();
            DescriptionImages[0].SetActive(true);
            DescriptionText.text = " ";
            CurrentLevel = 1;
            NextButton.SetActive(true);
            // Cleared so a later return to this scene opens the main menu instead of the level
            // panel.
            GamePlayController.isNext = false;
            for (int i = 0; i < Panels.Length; i++)
            {
                if (i == 1)//levels panel
                {
                    Panels[i].SetActive(true);
                }
                else
                {
                    Panels[i].SetActive(false);
                }
            }
           
        }
        if (name == "MainMenu")
        {
            for (int i = 0; i < Panels.Length; i++)
            {
                if (i == 0)//mainspanel
                {
                    Panels[i].SetActive(true);
                    AdsManager.Instance.showBanner();
                    AdsManager.Instance.hideBannerB();
                }
                else
                {
                    Panels[i].SetActive(false);
                }
            }
        }
        if(name == "Back")
        {
            if (Panels[0].activeSelf)
            {
                Buttons("Exit");

            }
            else if (Panels[1].activeSelf)
            {
                Buttons("MainMenu");
            }
            else if (Panels[2].activeSelf)
            {
                Buttons("MainMenu");
            }
        }
        if (name == "Exit")
        {
            for (int i = 0; i < Panels.Length; i++)
            {
                if (i == 2)//exitpanel
                {
                    Panels[i].SetActive(true);
                    AdsManager.Instance.hideBanner();
                    AdsManager.Instance.showBannerB();
                    AdsManager.Instance.ExitAd();
                }
                else
                {
                    // Only panels before the exit panel touch the banners, so none undoes its choice.
                    Panels[i].SetActive(false);
                    if (i < 2)
                    {
                        AdsManager.Instance.showBanner();
                        AdsManager.Instance.hideBannerB();
                    }
                }
            }
        }
        if(name== "Yes")
        {
            // Yes confirms the exit panel and quits the application.
            Application.Quit();
        }
      
    }

    public void MusicOnOff()
    {
        // Sound[0] being active means music is on, so a press flips it to off and back; the new
        // state is saved before the volume is applied.
        if (Sound[0].activeSelf)
        {
            PlayerPrefs.SetInt("music", 0);
            Sound[0].SetActive(false);
            Sound[1].SetActive(true);
        }
        else
        {
            PlayerPrefs.SetInt("music", 1);
            Sound[0].SetActive(true);
            Sound[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("music") == 0)
        {
            AudioListener.volume = 0;
        }
        if (PlayerPrefs.GetInt("music") == 1)
        {
            AudioListener.volume = 1;
        }
    }
    void MusicCheck()
    {
        // Missing "music" is treated as on, for the icons and the volume alike.
        if (PlayerPrefs.GetInt("music", 1) == 1)
        {
            Sound[0].SetActive(true);
            Sound[1].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("music", 1) == 0)
        {
            Sound[1].SetActive(true);
            Sound[0].SetActive(false);
        }
        if (PlayerPrefs.GetInt("music", 1) == 0)
        {
            AudioListener.volume = 0;
        }
        if (PlayerPrefs.GetInt("music", 1) == 1)
        {
            AudioListener.volume = 1;
        }
    }
    public void RateUs()
    {
        // Opens a fixed store page URL; MoreGames does the same for another page.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.bridgeconstruction.realsim3d");
    }
    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Valdarix+Gamers");
    }
}
