/*
 * Starts Heyzap, Chartboost caching and Unity Ads when the object awakes, then exposes one public
 * method per network for showing its ad, plus Heyzap's mediation test suite. Awake also prefetches
 * a Heyzap incentivized ad and caches a Chartboost interstitial at the default location, which
 * ShowChartboostAd depends on. The instance is located by scene search on first access rather than
 * registered in Awake.
 */
using UnityEngine;

public class HeyZapAdscCall : MonoBehaviour
{
    /// <summary>
    /// Game id handed to Unity Ads initialization in Awake, with test mode off.
    /// </summary>
    public string unityAdID;
    private static HeyZapAdscCall instance = null;

    public static HeyZapAdscCall Instance
    {

        get
        {
            if (instance == null)
            {
                // Awake never assigns the field, so accesses repeat the search until an instance
                // is found.
                instance = FindObjectOfType<HeyZapAdscCall>();
            }
            return instance;
        }
    }
    void Awake()
    {
        Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
        Heyzap.HZIncentivizedAd.Fetch();
        ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
        UnityEngine.Advertisements.Advertisement.Initialize(unityAdID, false);
    }
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void ShowHeyzapInterstitialAd()
    {

        if (Heyzap.HZInterstitialAd.IsAvailable())
        {
            Heyzap.HZInterstitialAd.Show();
        }
        else
        {
            Heyzap.HZInterstitialAd.Show();
        }
    }
    public void ShowAdmobeRewardedVideo()
    {
    }
    public void ShowAdmobeBannerAd()
    {
        Heyzap.HZBannerAd.show(Heyzap.HZBannerAd.POSITION_TOP);


    }





    public void ShowChartboostAd()
    {

        // Shows only when an interstitial has been cached, such as by the call in Awake; otherwise
        // nothing happens.
        if (ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default))
        {

            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
        }

    }

    public void ShowVungleAd()
    {
    }

    public void ShowUnityAd()
    {

        // Called without a placement argument, so the default placement is shown.
        UnityEngine.Advertisements.Advertisement.Show();

    }

    public void ShowApplovinAd()
    {


        // AppLovin is initialized and preloaded in AdManager.Start, not in this class.
        AppLovin.ShowInterstitial();

    }

    public void ShowMediationTest()
    {
        Heyzap.HeyzapAds.ShowMediationTestSuite();
    }
}
