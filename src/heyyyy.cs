/*
 * Starts Heyzap and fetches an interstitial when the scene starts; the button handler fetches
 * again and shows the ad only if one is ready and the static AdOnce, reset on each Start, is still
 * true.
 */
using UnityEngine;
using Heyzap;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class heyyyy : MonoBehaviour 
{
    public static bool AdOnce;

    public static bool Adpa;

    void Start()
    {
        AdOnce = true;
        Adpa = true;

        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        HZInterstitialAd.Fetch();
}

    void Update()
    {
    
    }

    public void HeyzapButton()
    {
        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        HZInterstitialAd.Fetch();
        if (AdOnce == true && HZInterstitialAd.IsAvailable())
        {
            HZInterstitialAd.Show();
            AdOnce = false;
        }
        
    }
}
