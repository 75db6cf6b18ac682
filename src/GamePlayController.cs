using UnityEngine;

/// <summary>
/// Gameplay scene controller: shows only the chosen level, then the level-complete or level-failed
/// panel when the level scripts set the flags, and handles those panels' buttons.
/// </summary>
public class GamePlayController : MonoBehaviour
{
    public static bool LevelComplete;
    public static bool isLevelFail;
    // Set by Next so that the main menu opens level selection.
    public static bool isNext;
    public GameObject[] Levels;
    public GameObject LevelCompletePanel;
    public GameObject LevelFailedPanel;
    // Use this for initialization
    void Start()
    {
        LevelComplete = false;
        isLevelFail = false;
        for (int i = 0; i < Levels.Length; i++)
        {
            Levels[i].SetActive(i == MainMenuManager.CurrentLevel - 1);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (LevelComplete)
        {
            LevelCompletePanel.SetActive(true);
            // MainMenuManager.Levels reads this to show Next for unlocked levels.
            if (PlayerPrefs.GetInt("UnLockedLevels", 1) < MainMenuManager.CurrentLevel + 1)
            {
                PlayerPrefs.SetInt("UnLockedLevels", MainMenuManager.CurrentLevel + 1);
            }
        }
        if (isLevelFail)
        {
            LevelFailedPanel.SetActive(true);
        }
    }
    public void Next()
    {
        isNext = true;
        Application.LoadLevel(0);
    }
    public void Restart()
    {
        Application.LoadLevel(1);
    }
    public void Home()
    {
        Application.LoadLevel(0);
    }
}
