/*
 * Loads and shows Google Mobile Ads interstitial and banner ads, and drives AppLovin interstitials
 * and rewarded interstitials, keeping one instance that persists across scenes and is reachable
 * through a static accessor. Awake requests the first interstitial from the Admobeinter list, and
 * each AdMob show immediately requests the next one. AppLovin event strings are mapped to
 * handlers: a hidden ad reloads the AdMob interstitial at index 0, and an approved reward raises
 * the static OnVideoWatched event.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdManager : MonoBehaviour
{
    private static AdManager instance = null;
    private InterstitialAd interstitial;
    private BannerView bannerView;
    public string adMobId;
    /// <summary>
    /// Ad unit ids indexed by LoadInterstial; index 0 is requested in Awake and after every
    /// AppLovin close, so the array needs at least one entry or indexing throws.
    /// </summary>
    public string[] Admobeinter;
    public delegate void VideoWatched();
    /// <summary>
    /// Static, so subscribers survive scene loads; raised only from onMediaFinished when AppLovin
    /// reports REWARDAPPROVEDINFO.
    /// </summary>
    public static event VideoWatched OnVideoWatched;
    public static AdManager Instance
    {

        get
        {
            if (instance == null)
            {
                // Falls back to a scene search when no Awake has assigned the field yet; the
                // result is still null if no AdManager exists.
                instance = FindObjectOfType<AdManager>();
            }
            return instance;
        }
    }
    void Awake()
    {
        LoadInterstial(0);
        if (instance == null || instance == this)
        {
            //If I am the first instance, make me the Singleton
            instance = this;

            // Keeps the surviving instance's game object, with its interstitial and banner fields,
            // alive across scene loads.
            DontDestroyOnLoad(this);
        }
        else
        {
            //If a Singleton already exists and you find
            //another reference in scene, destroy it!
            if (this != instance)
                Destroy(this.gameObject);
        }
    }
    // Use this for initialization
    void Start()
    {
        AppLovin.SetUnityAdListener(gameObject.name);
        AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
        AppLovin.InitializeSdk();
        AppLovin.PreloadInterstitial();
        AppLovin.LoadRewardedInterstitial();
    }
    public void LoadInterstial(int index)
    {
        // Replaces the field, so every call builds a fresh InterstitialAd and its handlers must be
        // attached again below.
        interstitial = new InterstitialAd(Admobeinter[index]);
        print("Interstitial - " + Admobeinter[index]);
        AdRequest request = new AdRequest.Builder().Build();
        // Handlers are attached before LoadAd so the load result callbacks reach
        // AdMobEventHandler.
        RegisterAdMobEvents();
        interstitial.LoadAd(request);
    }
    private void RegisterAdMobEvents()
    {
        // Called when an ad request has successfully loaded.
        interstitial.AdLoaded += AdMobEventHandler.HandleAdLoaded;
        // Called when an ad request failed to load.
        interstitial.AdFailedToLoad += AdMobEventHandler.HandleAdFailedToLoad;
        interstitial.AdOpened += AdMobEventHandler.HandleAdOpened;
        interstitial.AdClosing += AdMobEventHandler.HandleAdClosing;
        // Called when the ad is closed.
        interstitial.AdClosed += AdMobEventHandler.HandleAdClosed;
        // Called when the ad click caused the user to leave the application.
        interstitial.AdLeftApplication += AdMobEventHandler.HandleAdLeftApplication;
    }

    public void ShowAdMobBanner()
    {
        // Builds a new bottom banner on every call; HideAdMobBanner acts only on the most recent
        // one.
        bannerView = new BannerView(adMobId, AdSize.Banner, AdPosition.Bottom);
        bannerView.LoadAd(new AdRequest.Builder().Build());
        bannerView.Show();
    }

    public void HideAdMobBanner()
    {
        bannerView.Hide();
        // Destroy follows Hide so the view is released; showing again creates a new one.
        bannerView.Destroy();
    }

    public void ShowAdMobInterstitial()
    {
        interstitial.Show();
        // Requests the next interstitial right after showing, using MenuManager.Instance.adid as
        // the index into Admobeinter.
        LoadInterstial(MenuManager.Instance.adid);

    }
    public void showApplovin()
    {
        AppLovin.ShowInterstitial();
    }
    public void showApplovinRewardedVideo()
    {
        AppLovin.ShowRewardedInterstitial();
    }

    private void onAppLovinEventReceived(string ev)
    {
        // Each string is tested against every case; the values are distinct, so at most one
        // handler runs, e.g. "HIDDENREWARDED" goes only to onModuleClosed.
        if (ev == "LOADEDINTER") onModuleLoaded(ev);
        if (ev == "LOADEDREWARDED") onModuleCached(ev);
        if (ev == "HIDDENINTER" || ev == "HIDDENREWARDED") onModuleClosed(ev);
        // Passes the event name as both placement and error with cached false, so the "failed to
        // load" message prints.
        if (ev == "LOADINTERFAILED" || ev == "LOADREWARDEDFAILED") onModuleFailed(ev, ev, false);
        if (ev == "REWARDAPPROVEDINFO") onMediaFinished(true);
    }

    private void onModuleLoaded(string placement)
    {
        print("Ad successfully loaded");

    }

    /// <summary>
    /// Closing either AppLovin ad type reloads the AdMob interstitial from the first unit id.
    /// </summary>
    private void onModuleClosed(string placement)
    {LoadInterstial(0);
     }

    private void onModuleFailed(string placement, string error, bool cached)
    {
        if (cached)
        {
            print("Ad failed to cache");
        }
        else
        {
            print("Ad failed to load");
        }

    }
    private void onModuleCached(string placement)
    {
        print("Ad successfully cached");
    }
    private void onMediaFinished(bool viewCompleted)
    {
        if (viewCompleted == true)
        {
            // Notifies OnVideoWatched subscribers that the rewarded view completed.
            OnVideoWatched.Invoke();
			Debug.Log("watch video success");
            }
        else
        {
           
            
        }
    }
}
