// Stand-in for the ad networks' wrapper (AdMob, Unity Ads, Heyzap, AppLovin). The networks are not
// rebuilt: each call prints one line naming the call and its arguments, and shows nothing.
using System;
using GoogleMobileAds.Api;

public class AdsManager
{
    public static AdsManager Instance = new AdsManager();
    public static bool BannerAtLeft;

    static void Call(string name, params object[] args) => Console.WriteLine($"ads: {name}({string.Join(", ", args)})");

    public void initAdmobBanner(string id) => Call("initAdmobBanner", id);
    public void initAdmobInterstitial(string id) => Call("initAdmobInterstitial", id);
    public void InitUnityadd(string id) => Call("InitUnityadd", id);
    public void InitHeyzap(string id) => Call("InitHeyzap", id);
    public void InitAppLovin(string key) => Call("InitAppLovin", key);
    public void LoadAppLovin() => Call("LoadAppLovin");
    public void LoadApLovinRewardedVideo() => Call("LoadApLovinRewardedVideo");
    public void initSmallNativeAd(string id, int width, int height, AdPosition position) => Call("initSmallNativeAd", id, width, height, position);
    public void initMediumNativeAd(string id, int width, int height, AdPosition position) => Call("initMediumNativeAd", id, width, height, position);
    public void initLargeNativeAd(string id, int width, int height, AdPosition position) => Call("initLargeNativeAd", id, width, height, position);
    public void showBanner() => Call("showBanner");
    public void hideBanner() => Call("hideBanner");
    public void showBannerB() => Call("showBannerB");
    public void hideBannerB() => Call("hideBannerB");
    public void LevelselectionAd() => Call("LevelselectionAd");
    public void ExitAd() => Call("ExitAd");
    public void ShowInterstitail() => Call("ShowInterstitail");
    public void HideAdmobInterstitial() => Call("HideAdmobInterstitial");
    public void RequestRewardBasedVideo(string id) => Call("RequestRewardBasedVideo", id);
    public void ShowRewardBasedVideo() => Call("ShowRewardBasedVideo");
    public void showNativeAds(string size) => Call("showNativeAds", size);
    public void hideSmallNativeAd() => Call("hideSmallNativeAd");
    public void hideMediumNativeAd() => Call("hideMediumNativeAd");
    public void hideLargeNativeAd() => Call("hideLargeNativeAd");
    public void ShowUnityADS() => Call("ShowUnityADS");
    public void heyzapShow() => Call("heyzapShow");
    public void ShowApLovinRewardedVideo() => Call("ShowApLovinRewardedVideo");
    public void showTestSuite() => Call("showTestSuite");
}

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Only Top and Bottom exist here; the Google Mobile Ads AdPosition also has the four corners
    /// and Center.
    /// </summary>
    public enum AdPosition { Top, Bottom }
}
