/*
 * Menu tests check the main menu on a freshly started host: which panels are shown, level choice
 * and the locked Next button, loading and its ad calls, Back and Escape routing, quitting, the
 * stored music setting, store links, and each ad button. Results are read from object activity,
 * from PlayerPrefs and AudioListener.volume, and from how many printed lines contain a given text.
 */
using UnityEngine;
using Xunit;

public class MenuTests : HostTest
{
    [Fact]
    public void StartSetsUpAdsOnceOpensTheMenuAndChecksMusicOnLaterVisits()
    {
        Assert.True(On("MainMenuPanel"));
        Assert.False(On("LevelsPanel") || On("ExitPanel") || On("PrivacyPanel"));
        // Startup shows the banner once, and the ads are set up only once: visiting the menu again
        // does not print a second initAdmobBanner.
        Assert.Equal(1, Printed("ads: showBanner()"));
        StartLevel(1);
        Run("click GamePlay Home");
        Assert.Equal(1, Printed("ads: initAdmobBanner"));
        Assert.True(On("MainMenuPanel"));
        // Music was never toggled: the later visit shows it on and keeps the volume.
        Assert.True(On("MusicOn"));
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void PlayOpensLevelOne()
    {
        Run("click MainMenu Buttons Play");
        Assert.True(On("LevelsPanel") && On("Level1Image") && On("NextButton"));
        Assert.False(On("MainMenuPanel") || On("Level2Image"));
    }

    [Fact]
    public void ChoosingALevelShowsItsImageAndNextOnlyWhenUnlocked()
    {
        Run("click MainMenu Buttons Play", "click MainMenu Levels 2");
        Assert.True(On("Level2Image"));
        // Level 2 is locked by default, so its image shows but NextButton stays off until level 1
        // is chosen again.
        Assert.False(On("Level1Image") || On("NextButton"));
        Run("click MainMenu Levels 1");
        Assert.True(On("Level1Image") && On("NextButton"));
    }

    [Fact]
    public void NextShowsLoadingRunsAdsAndLoadsTheChosenLevel()
    {
        // The reference is taken before the level loads, because LoadScene clears Engine.roots.
        // activeSelf then shows that the loading image was switched on.
        GameObject loading = Obj("LoadingImage");
        StartLevel(1);
        Assert.True(loading.activeSelf);
        Assert.Equal(1, Printed("ads: LevelselectionAd()"));
        Assert.Equal(1, Printed("scene 1: gameplay"));
        Assert.Equal(1, MainMenuManager.CurrentLevel);
    }

    [Fact]
    public void BackAndEscapeRouteBetweenThePanels()
    {
        // Both routes behave the same: from the menu to the exit panel, back again, and from the
        // levels panel straight back to the menu.
        foreach (string back in new[] { "click MainMenu Buttons Back", "key Escape" })
        {
            Run(back);
            Assert.True(On("ExitPanel"));
            Assert.False(On("MainMenuPanel"));
            Run(back);
            Assert.True(On("MainMenuPanel"));
            Run("click MainMenu Buttons Play", back);
            Assert.True(On("MainMenuPanel"));
            Assert.False(On("LevelsPanel") || On("ExitPanel"));
        }
    }

    [Fact]
    public void YesQuits()
    {
        Run("click MainMenu Buttons Exit", "click MainMenu Buttons Yes");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void MusicOnOffIsStoredAndShownOnTheNextVisit()
    {
        Run("click MainMenu MusicOnOff");
        Assert.True(On("MusicOff"));
        Assert.False(On("MusicOn"));
        // Off mutes AudioListener.volume at once. The choice is kept in PlayerPrefs under "music",
        // with 1 meaning on, and is applied again on the next visit to the menu.
        Assert.Equal(0, AudioListener.volume);
        StartLevel(1);
        Run("click GamePlay Home");
        Assert.True(On("MusicOff"));
        Assert.Equal(0, AudioListener.volume);
        Run("click MainMenu MusicOnOff");
        Assert.True(On("MusicOn"));
        Assert.Equal(1, PlayerPrefs.GetInt("music"));
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void RateUsAndMoreGamesOpenTheirStorePages()
    {
        Run("click MainMenu RateUs", "click MainMenu MoreGames");
        // Application.OpenURL prints "open " followed by the address, so each store page counts as
        // one printed line.
        Assert.Equal(1, Printed("open https://play.google.com/store/apps/details?id="));
        Assert.Equal(1, Printed("open https://play.google.com/store/apps/developer?id="));
    }

    [Fact]
    public void EachAdButtonReachesTheAdNetworks()
    {
        string[,] buttons =
        {
            { "showAdmobBanner", "showBanner" }, { "hideAdmobBanner", "hideBanner" },
            { "showAdmobInterstitial", "ShowInterstitail" }, { "hideInterstitial", "HideAdmobInterstitial" },
            { "requestAdmobRewarded", "RequestRewardBasedVideo" }, { "showAdmobRewarded", "ShowRewardBasedVideo" },
            { "showSmallNativeAd", "showNativeAds(small)" }, { "showmediumNativeAd", "showNativeAds(medium)" },
            { "showlargeNativeAd", "showNativeAds(large)" }, { "hideSmallNativeAd", "hideSmallNativeAd" },
            { "hideMediumNativeAd", "hideMediumNativeAd" }, { "hideLargeNativeAd", "hideLargeNativeAd" },
            { "showUnityAD", "ShowUnityADS" }, { "showHeyzap", "heyzapShow" },
            { "showApplovinAD", "ShowApLovinRewardedVideo" }, { "showTestSuite", "showTestSuite" },
        };
        for (int i = 0; i < buttons.GetLength(0); i++)
        {
            // The count is taken before each click because some texts are printed already, such as
            // showBanner at startup. Each click must add exactly one matching line.
            int before = Printed("ads: " + buttons[i, 1]);
            Run($"click Ads {buttons[i, 0]}");
            Assert.Equal(before + 1, Printed("ads: " + buttons[i, 1]));
        }
    }
}
