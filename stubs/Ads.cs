// Stand-ins for the ad SDKs (AdMob, Heyzap, Unity Ads and StartApp), not the SDKs themselves: no
// network and no real ads. Each logs what it shows or removes; an ad is ready only once the calls that
// the scripts make have loaded one, and each show uses up what was loaded.
using System;
using UnityEngine;

namespace admob
{
    public enum AdSize { Banner, MediumRectangle, SmartBanner }

    public enum AdPosition { TOP_LEFT, TOP_CENTER, TOP_RIGHT, MIDDLE_RIGHT, BOTTOM_LEFT, BOTTOM_CENTER }

    public class Admob
    {
        static Admob instance;
        bool interstitial, rewardedVideo;

        public static Admob Instance() => instance ?? (instance = new Admob());

        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName) =>
            Debug.Log("AdMob: banner " + instanceName + " " + size + " " + position);

        public void removeBanner(string instanceName) => Debug.Log("AdMob: remove banner " + instanceName);

        public void loadInterstitial() => interstitial = true;

        public bool isInterstitialReady() => interstitial;

        public void showInterstitial()
        {
            if (interstitial) Debug.Log("AdMob: interstitial");
            interstitial = false;
        }

        public void loadRewardedVideo(string adUnitId) => rewardedVideo = true;

        public bool isRewardedVideoReady() => rewardedVideo;

        public void showRewardedVideo()
        {
            if (rewardedVideo) Debug.Log("AdMob: rewarded video");
            rewardedVideo = false;
        }
    }
}

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;
        internal static bool started;

        public static void Start(string publisherId, int options) => started = true;
    }

    public static class HZInterstitialAd
    {
        static bool fetched;

        public static void Fetch() => fetched = HeyzapAds.started;

        public static bool IsAvailable() => fetched;

        public static void Show()
        {
            if (fetched) Debug.Log("Heyzap: interstitial");
            fetched = false;
        }
    }
}

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        static bool ready;

        /// <summary>What the next video hands its callback; only a test sets another.</summary>
        public static ShowResult nextResult = ShowResult.Finished;

        public static void Initialize(string gameId, bool testMode = false) => ready = true;

        public static bool IsReady(string placementId = null) => ready;

        public static void Show(string placementId = null, ShowOptions showOptions = null)
        {
            Debug.Log("Unity Ads: " + (placementId ?? "video") + " " + nextResult);
            ready = false;
            showOptions?.resultCallback?.Invoke(nextResult);
        }
    }
}

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void showSplash() => Debug.Log("StartApp: splash");
        public static void loadAd() => Debug.Log("StartApp: ad loaded");
    }
}
