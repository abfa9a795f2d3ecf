/*
 * Starts several ad networks and offers public methods that show AdMob banners, AdMob or Heyzap
 * interstitials, and rewarded videos from AdMob or Unity Ads. Start shows a StartApp splash,
 * requests an AdMob rewarded video and initializes Unity Ads, so later calls may find an ad
 * already loaded. Every show method first checks readiness and does nothing if no ad is ready. The
 * static AdOnce flag, reset to true on each Start, lets AllAds show at most one Unity Ads video
 * per reset.
 */
using UnityEngine;
using Heyzap;
using UnityEngine.Advertisements;

public class AdsManager : MonoBehaviour {

    /// <summary>
    /// Static, so the flag is shared by every AdsManager and survives between instances until the
    /// next Start resets it.
    /// </summary>
    public static bool AdOnce;
    public static bool Adpa;

    

    // Use this for initialization
    void Start () {
        StartApp.StartAppWrapper.showSplash();
        StartApp.StartAppWrapper.loadAd();

        AdOnce = true;
        Adpa = true;

        admob.Admob.Instance().loadRewardedVideo("ca-app-pub-0000000000000000/0000000000");
        // Initialized here so ShowRewardedAd1 can find a video already ready.
        Advertisement.Initialize("0000000");

    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void Medium()
    {
        // Removing the banner under the same name first lets the medium rectangle replace whatever
        // banner is showing.
        admob.Admob.Instance().removeBanner("defaultBanner");

        admob.Admob.Instance().showBannerRelative(admob.AdSize.MediumRectangle, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
    }

    public void RemoveMedium()
    {
        admob.Admob.Instance().removeBanner("defaultBanner");
    }

    public void Banner()
    {
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.BOTTOM_LEFT, 0, "defaultBanner");
    }

    public void AdmobButton()
    {
        if (admob.Admob.Instance().isInterstitialReady())
        {
            admob.Admob.Instance().showInterstitial();
            // A new interstitial is requested right after showing, so a later call can find one
            // ready.
            admob.Admob.Instance().loadInterstitial();
        }
    }

    public void AllAds()
    {
        if (AdOnce == true)
        {
            if(Advertisement.IsReady())
            {
                Advertisement.Show();
                // The flag is cleared only after a successful show, so calls made while no ad is
                // ready are retried on the next call.
                AdOnce = false;
            }
        }
    }

    public void HeyzapButton()
    {
        if (HZInterstitialAd.IsAvailable())
        {
            HZInterstitialAd.Show();
        }
    }

    public void ShowRewardedAd2()
    {
        // Readiness below depends on a load requested earlier, by Start or a previous call, not
        // only this one.
        admob.Admob.Instance().loadRewardedVideo("ca-app-pub-0000000000000000/0000000000");

        if (admob.Admob.Instance().isRewardedVideoReady())
        {
            var options = new ShowOptions { resultCallback = HandleShowResult2 };

            admob.Admob.Instance().showRewardedVideo();

            // Load another ad
            admob.Admob.Instance().loadRewardedVideo("ca-app-pub-0000000000000000/0000000000");
        }
    }

     void HandleShowResult2(ShowResult result2)
    {
        switch (result2)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }


    public void ShowRewardedAd1()
    {
        // The banner is taken down before the Unity Ads video is shown.
        admob.Admob.Instance().removeBanner("defaultBanner");

        Advertisement.Initialize("0000000");

        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult1 };
            // The result of the video reaches HandleShowResult1 when playback ends.
            Advertisement.Show("rewardedVideo", options);
        }
    }

    /// <summary>
    /// Only logs the outcome; nothing here grants a reward.
    /// </summary>
    void HandleShowResult1(ShowResult result1)
    {
        switch (result1)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }
}
