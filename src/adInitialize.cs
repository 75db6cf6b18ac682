/*
 * Configures ad networks through the AdsManager singleton, using IDs and native-ad sizes set in
 * the Inspector. Awake does the setup once per application run, guarded by the static
 * initializeOnce. Because that flag survives scene loads, returning to a scene holding this
 * component does not repeat the setup. The public methods are thin wrappers for UI events, each
 * forwarding one call to AdsManager.
 */
using UnityEngine;

public class adInitialize : MonoBehaviour
{
        
	[SerializeField]
	 string AppLovin_sdk_Key = "YOUR_APPLOVIN_SDK_KEY";

	[SerializeField]    
	string BannerId;
	[SerializeField]
    string InterstitialId;
	[SerializeField]
	string unityid;
	[SerializeField]
    string heyzappid;
    [SerializeField]
    string admobRewardedVideo;
	public string smallNativeID;
	public string mediumNativeID;
	public string largeNativeID;

	/// <summary>
	/// Each pair is passed as width then height with its position, e.g. 280 by 80 for the small
	/// native slot.
	/// </summary>
	public int smallheight = 80;
	public int smallwidth = 280;

	public int mediumheight = 132;
	public int mediumwidth = 280;

	public int largeheight = 250;
	public int largewidth = 280;

	public GoogleMobileAds.Api.AdPosition smallNativePosition;
	public GoogleMobileAds.Api.AdPosition mediumNativePosition;
	public GoogleMobileAds.Api.AdPosition largeNativePosition;

    public static  bool initializeOnce=true;
    private void Awake()
    {
        // Runs on every Awake, even when the setup is skipped, so a scene with this component
        // starts at normal speed.
        Time.timeScale = 1;
       if (initializeOnce)
        {
        initializeOnce = false;
        AdsManager.BannerAtLeft = true;
        AdsManager.Instance.initAdmobBanner(BannerId);
        AdsManager.Instance.initAdmobInterstitial(InterstitialId);
        AdsManager.Instance.InitUnityadd(unityid);
        AdsManager.Instance.InitHeyzap(heyzappid);
        AdsManager.Instance.InitAppLovin(AppLovin_sdk_Key);
        AdsManager.Instance.LoadAppLovin();
        AdsManager.Instance.LoadApLovinRewardedVideo();
        AdsManager.Instance.initSmallNativeAd(smallNativeID,smallwidth,smallheight,smallNativePosition);
        AdsManager.Instance.initMediumNativeAd(mediumNativeID,mediumwidth,mediumheight,mediumNativePosition);
        AdsManager.Instance.initLargeNativeAd(largeNativeID,largewidth,largeheight,largeNativePosition);

        }
    }

    public void hideInterstitial()
    {
        AdsManager.Instance.HideAdmobInterstitial();
    }

    /// <summary>
    /// Uses the serialized rewarded-video ID, which Awake does not pass to AdsManager.
    /// </summary>
    public void requestAdmobRewarded()
    {
        AdsManager.Instance.RequestRewardBasedVideo(admobRewardedVideo);
    }

    public void showAdmobRewarded()
    {
        AdsManager.Instance.ShowRewardBasedVideo();
    }
	public void showSmallNativeAd()
	{
		// Passes the size name as a string; the medium and large wrappers below differ only in
		// that name.
		AdsManager.Instance.showNativeAds("small");
	}
	
	public void showmediumNativeAd()
	{
		AdsManager.Instance.showNativeAds("medium");
	}
	
	public void showlargeNativeAd()
	{
		AdsManager.Instance.showNativeAds("large");
	}
    public void showAdmobBanner()
    {
        AdsManager.Instance.showBanner();
    }
	public void hideSmallNativeAd()
	{
		AdsManager.Instance.hideSmallNativeAd();
	}
	
	public void hideMediumNativeAd()
	{
		AdsManager.Instance.hideMediumNativeAd();
	}
	
	/// <summary>
	/// Unlike the other hide wrappers, this one also logs to the console.
	/// </summary>
	public void hideLargeNativeAd()
	{
		AdsManager.Instance.hideLargeNativeAd();
		print ("hide large native ad");
	}
    public void hideAdmobBanner()
    {
        AdsManager.Instance.hideBanner();
    }

    public void showAdmobInterstitial()
    {
        AdsManager.Instance.ShowInterstitail();
    }

    public void showApplovinAD()
    {
        AdsManager.Instance.ShowApLovinRewardedVideo();
    }

    public void showUnityAD()
    {
        AdsManager.Instance.ShowUnityADS();
    }
    public void showHeyzap()
    {
        AdsManager.Instance.heyzapShow();
    }

    public void showTestSuite()
    {
        AdsManager.Instance.showTestSuite();
    }
}
