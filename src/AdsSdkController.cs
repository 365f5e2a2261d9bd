using System;
using System.Collections;
using System.Collections.Generic;
using ChartboostSDK;
using UnityEngine.Advertisements;
using UnityEngine;
using GoogleMobileAds.Api;


public class AdsSdkController : MonoBehaviour
{
    public AdsSdk sdk;

    private Action onSuccess;
    private Action onFailed;
    private Action onBannerContinue;
    private bool videoReady;
    public bool svideoReady;
    private bool bannerReady;
    static private bool isInited = false;

    public static AdsSdkController instance;


    #region Google

    bool gbLoaded = false;
    BannerView googleBanner = null;

    bool giLoaded = false;
    InterstitialAd googleInterst = null;

    #endregion Google
    
    public bool aval = false;
    bool showed = false;

    bool success = false;

    public int mtShowed = 0;
    public int v_adc_showed = 0;

    public bool firstTimeShowed = false;

    public static bool isChartBoostILoaded = false;
    public static bool isChartBoostRVLoaded = false;

    public void Awake()
    {
        if (instance != null)
        {
            return;
        }
        DontDestroyOnLoad(gameObject);

        instance = this;

    }
    static int counter = 1;

    public static void PrepareFullscreen()
    {
        instance.PrepareGoogle();

        if (!isChartBoostILoaded)
        {
            instance.ReloadI();
        }

        if (!isChartBoostRVLoaded)
        {
            instance.ReloadRV();
        }
    }


    public void OnEnable()
    {
        // A second copy, refused in Awake, adds no handlers to the static events.
        if (instance != this) return;

        videoReady = false;
        bannerReady = false;
        if (sdk != null)
        {
            sdk.sdk.Fullscreen_OnBannerLoaded += OnBannerLoaded;
            sdk.sdk.Fullscreen_OnBannerClose += OnBannerClosed;
            sdk.sdk.Fullscreen_OnBannerClick += OnBannerClosed;
            sdk.sdk.Fullscreen_OnBannerLoadError += OnBannerLoadingError;
            sdk.sdk.Fullscreen_OnBannerNoAd += OnBannerFailed;
        }



        AdColony.OnVideoFinished += OnVideoFinished;
        AdColony.OnAdAvailabilityChange += OnAdAvailabilityChange;

        Chartboost.didFailToLoadInterstitial += didFailToLoadInterstitial;
        Chartboost.didDismissInterstitial += didDismissInterstitial;
        Chartboost.didCloseInterstitial += didCloseInterstitial;
        Chartboost.didClickInterstitial += didClickInterstitial;
        Chartboost.didCacheInterstitial += didCacheInterstitial;
        Chartboost.shouldDisplayInterstitial += shouldDisplayInterstitial;
        Chartboost.didDisplayInterstitial += didDisplayInterstitial;
        Chartboost.didFailToLoadMoreApps += didFailToLoadMoreApps;
        Chartboost.didDismissMoreApps += didDismissMoreApps;
        Chartboost.didCloseMoreApps += didCloseMoreApps;
        Chartboost.didClickMoreApps += didClickMoreApps;
        Chartboost.didCacheMoreApps += didCacheMoreApps;
        Chartboost.shouldDisplayMoreApps += shouldDisplayMoreApps;
        Chartboost.didDisplayMoreApps += didDisplayMoreApps;
        Chartboost.didFailToRecordClick += didFailToRecordClick;
        Chartboost.didFailToLoadRewardedVideo += didFailToLoadRewardedVideo;
        Chartboost.didDismissRewardedVideo += didDismissRewardedVideo;
        Chartboost.didCloseRewardedVideo += didCloseRewardedVideo;
        Chartboost.didClickRewardedVideo += didClickRewardedVideo;
        Chartboost.didCacheRewardedVideo += didCacheRewardedVideo;
        Chartboost.shouldDisplayRewardedVideo += shouldDisplayRewardedVideo;
        Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
        Chartboost.didDisplayRewardedVideo += didDisplayRewardedVideo;
        Chartboost.didCacheInPlay += didCacheInPlay;
        Chartboost.didFailToLoadInPlay += didFailToLoadInPlay;
        Chartboost.didPauseClickForConfirmation += didPauseClickForConfirmation;
        Chartboost.willDisplayVideo += willDisplayVideo;


    }

    public void Start()
    {
        Init();
    }

    void onAdStartedEvent()
    {

    }

    void onAdEndedEvent()
    {

    }

    void onAdViewedEvent(double watched, double length)
    {
        success = true;
        OnVideoClosed(true);
    }

    void onCachedAdAvailableEvent()
    {
        svideoReady = true;
    }

    public static bool isMT { get; private set; }

    public static bool Inited() { return isInited; }

    void Init()
    {

        if (UnityEngine.Random.Range(0, 100) >= Constants.VellaLia.MT_PERCENT)
        {
            isMT = true;
        }
        else
        {
            isMT = false;
        }

        if (isMT && PlayerPrefs.GetString("LastCountryCode", string.Empty).Trim().ToUpper() == "US" && UnityEngine.Random.Range(0, 100) <= 50) isMT = false;

        isMT = false;

        isInited = true;


        InitGoogle();

        AdColony.Configure(Constants.VellaLia.AdColonyVersion, Constants.VellaLia.AdColonyAppId, Constants.VellaLia.AdColonyZone);

        InitChartBoost();




    }

    void InitGoogle()
    {
        googleBanner = new BannerView(Constants.VellaLia.Google, AdSize.SmartBanner, AdPosition.Top);
        // Register for ad events.
        googleBanner.AdLoaded += this.HandleAdBLoaded;
        googleBanner.AdFailedToLoad += this.HandleAdFailedToLoad;
        googleBanner.AdOpened += this.HandleAdOpened;
        googleBanner.AdClosing += this.HandleAdClosing;
        googleBanner.AdClosed += this.HandleAdClosed;
        googleBanner.AdLeftApplication += this.HandleAdLeftApplication;



        // Initialize an InterstitialAd.
        googleInterst = new InterstitialAd(Constants.VellaLia.Google);
        // Register for ad events.
        googleInterst.AdLoaded += this.HandleAdILoaded;
        googleInterst.AdFailedToLoad += this.HandleInterstitialFailedToLoad;
        googleInterst.AdOpened += this.HandleInterstitialOpened;
        googleInterst.AdClosing += this.HandleInterstitialClosing;
        googleInterst.AdClosed += this.HandleInterstitialClosed;
        googleInterst.AdLeftApplication += this.HandleInterstitialLeftApplication;

        //InAppPurchases Support
        GoogleMobileAdsDemoHandler handler = new GoogleMobileAdsDemoHandler();
        googleInterst.SetInAppPurchaseHandler(handler);


    }

    void PrepareGoogle()
    {
        // Load a banner ad.

        googleBanner.LoadAd(new AdRequest.Builder().Build());


        googleInterst.LoadAd(new AdRequest.Builder().Build());


    }




    #region Google

    public void HandleAdILoaded(object sender, EventArgs args)
    {
        this.giLoaded = true;
    }
    public void HandleAdBLoaded(object sender, EventArgs args)
    {
        this.gbLoaded = true;
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
    }

    void HandleAdClosing(object sender, EventArgs args)
    {
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        if (instance != null)
        {
            if (instance.onBannerContinue != null)
            {
                instance.onBannerContinue.Invoke();
                instance.onBannerContinue = null;
            }
        }
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
    }

    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
    }

    void HandleInterstitialClosing(object sender, EventArgs args)
    {
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        if (instance != null)
        {
            if (instance.onBannerContinue != null)
            {
                instance.onBannerContinue.Invoke();
                instance.onBannerContinue = null;
            }
        }
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
    }

    #endregion Google


    void OnVideoFinished(bool showed)
    {
        this.showed = showed;

        success = showed;

        OnVideoClosed(false);
    }

    void OnAdAvailabilityChange(bool available, String zone)
    {
        aval = available;

    }

    public static bool CanShowVideo(bool forced = false)
    {
        if (instance == null)
        {
            return false;
        }

        forced = true;

        return instance.aval || instance.svideoReady && !forced || Advertisement.isReady(Constants.VellaLia.UnityAdsZoneId);
    }

    public static bool CanShowFullscreen()
    {
        if (instance == null)
        {
            return false;
        }
        return instance.gbLoaded || instance.giLoaded || instance.bannerReady || Advertisement.isReady(Constants.VellaLia.UnityAdsBanner) || RevMobSdk.CanShow() || isChartBoostILoaded || isChartBoostRVLoaded;
    }

    public static void ShowBanner(Action onContinue = null)
    {

        instance.onBannerContinue = onContinue;

        bool unityAdsBannerReady = false;

        if (!isMT)
        {
            unityAdsBannerReady = Advertisement.isReady(Constants.VellaLia.UnityAdsBanner);
        }

        if (isChartBoostILoaded)
        {
            Chartboost.showInterstitial(CBLocation.Default);

            return;
        }


        if (isChartBoostRVLoaded)
        {
            Chartboost.showRewardedVideo(CBLocation.Default);

            return;
        }

        if (instance.giLoaded)
        {
            instance.giLoaded = false;
            instance.googleInterst.Show();
            return;
        }

        if (instance.gbLoaded)
        {
            instance.gbLoaded = false;
            instance.googleBanner.Show();
            return;
        }

        if (isMT && instance.bannerReady)
        {
            instance.sdk.sdk.ShowFullscreen();
            return;
        }

        if (!instance.bannerReady && !unityAdsBannerReady && !RevMobSdk.CanShow())
        {
            instance.OnBannerClosed();
            return;
        }

        if (!isMT && RevMobSdk.CanShow())
        {
            RevMobSdk.ShowBanner(() =>
            {
                if (instance.onBannerContinue != null)
                {
                    instance.onBannerContinue();
                }
                instance.onBannerContinue = null;
            }, true);

            return;
        }

        if (!isMT && Advertisement.isReady(Constants.VellaLia.UnityAdsBanner))
        {
            var options = new ShowOptions
            {
                pause = false,
                resultCallback = result =>
                {
                    if (result == ShowResult.Finished)
                    {
                        if (onContinue != null)
                        {
                            onContinue();
                        }
                    }
                    else
                    {
                        if (onContinue != null)
                        {
                            onContinue();
                        }
                    }
                    instance.onBannerContinue = null;
                }
            };
            Advertisement.Show(Constants.VellaLia.UnityAdsBanner, options);
            return;
        }

        instance.OnBannerClosed();
    }


    public static void ShowVideo(Action onSuccess, Action onFailed, bool forced = false)
    {
        instance.success = false;
        instance.onFailed = onFailed;
        instance.onSuccess = onSuccess;



        bool adColonyTurn = instance.aval && counter % Constants.VellaLia.adcRepeat == 0;

        if (Advertisement.isReady(Constants.VellaLia.UnityAdsZoneId) && !adColonyTurn)
        {
            var options = new ShowOptions
            {
                pause = false,
                resultCallback = result =>
                {
                    if (result == ShowResult.Finished)
                    {
                        if (instance.onSuccess != null)
                            instance.onSuccess();
                        instance.onSuccess = null;
                        instance.onFailed = null;
                    }
                    else
                    {
                        if (instance.onFailed != null)
                            instance.onFailed();
                        instance.onSuccess = null;
                        instance.onFailed = null;
                    }

                }
            };


            Advertisement.Show(Constants.VellaLia.UnityAdsZoneId, options);


            counter++;
            return;
        }


        if (instance.aval)
        {
			AdColony.ShowVideoAd();
            counter++;
            return;
        }

        if (instance.onFailed != null)
        {
            Debug.LogError("Nothisng to show!");
            instance.onFailed();
            instance.onSuccess = null;
            instance.onFailed = null;
        }

    }

    void OnVideoLoadingError()
    {
        StartCoroutine(LoadVideo_YIELD());

    }

    IEnumerator LoadVideo_YIELD()
    {
        yield return new WaitForSeconds(5);
    }

    void OnBannerLoadingError()
    {
        StartCoroutine(LoadFullscreen_YIELD());

    }

    IEnumerator LoadFullscreen_YIELD()
    {
        yield return new WaitForSeconds(5);

        sdk.sdk.LoadFullscreen();

    }

    void OnVideoLoaded()
    {
        videoReady = true;
    }

    void OnBannerLoaded()
    {
        bannerReady = true;
    }

    void OnBannerClosed()
    {
        if (instance.onBannerContinue != null) instance.onBannerContinue();

        instance.onBannerContinue = null;

        bannerReady = false;
    }

    void OnBannerFailed()
    {
        if (instance.onBannerContinue != null) instance.onBannerContinue();

        instance.onBannerContinue = null;

        bannerReady = false;

        OnBannerLoadingError();
    }

    void OnVideoClosed(bool native = true)
    {
        firstTimeShowed = true;

        if (success)
        {
            if (instance.onSuccess != null) instance.onSuccess();
        }
        else
        {
            if (instance.onFailed != null) instance.onFailed();
        }

        instance.onFailed = null;
        instance.onSuccess = null;

        OnVideoLoadingError();
    }

    void OnVideoSuccessed()
    {
        success = true;

        OnVideoClosed(true);
    }


    #region ChartBoost

    static void InitChartBoost()
    {
    }


    void ReloadI()
    {
        Chartboost.cacheInterstitial(CBLocation.Default);
    }

    IEnumerator ReloadI_IE()
    {
        yield return new WaitForSeconds(5);

        ReloadI();
    }

    void ReloadRV()
    {
        Chartboost.cacheRewardedVideo(CBLocation.Default);
    }

    IEnumerator ReloadRV_IE()
    {
        yield return new WaitForSeconds(5);

        ReloadRV();
    }

    void didFailToLoadInterstitial(CBLocation location, CBImpressionError error)
    {
        Debug.Log(string.Format("didFailToLoadInterstitial: {0} at location {1}", error, location));

        StartCoroutine(ReloadI_IE());
    }

    void didDismissInterstitial(CBLocation location)
    {
        Debug.Log("didDismissInterstitial: " + location);

        if (instance.onBannerContinue != null) instance.onBannerContinue();
        instance.onBannerContinue = null;


    }

    void didCloseInterstitial(CBLocation location)
    {
        Debug.Log("didCloseInterstitial: " + location);


        isChartBoostILoaded = false;
        ReloadI();

        if (instance.onBannerContinue != null) instance.onBannerContinue();
        instance.onBannerContinue = null;
    }

    void didClickInterstitial(CBLocation location)
    {
        Debug.Log("didClickInterstitial: " + location);


    }

    void didCacheInterstitial(CBLocation location)
    {
        Debug.Log("didCacheInterstitial: " + location);



        isChartBoostILoaded = true;
    }

    bool shouldDisplayInterstitial(CBLocation location)
    {
        Debug.Log("shouldDisplayInterstitial: " + location);


        return true;
    }

    void didDisplayInterstitial(CBLocation location)
    {
        Debug.Log("didDisplayInterstitial: " + location);


    }

    void didFailToLoadMoreApps(CBLocation location, CBImpressionError error)
    {
        Debug.Log(string.Format("didFailToLoadMoreApps: {0} at location: {1}",
                  error, location));
    }

    void didDismissMoreApps(CBLocation location)
    {
        Debug.Log(string.Format("didDismissMoreApps at location: {0}",
                  location));
    }

    void didCloseMoreApps(CBLocation location)
    {
        Debug.Log(string.Format("didCloseMoreApps at location: {0}",
                  location));
    }

    void didClickMoreApps(CBLocation location)
    {
        Debug.Log(string.Format("didClickMoreApps at location: {0}",
                  location));
    }

    void didCacheMoreApps(CBLocation location)
    {
        Debug.Log(string.Format("didCacheMoreApps at location: {0}", location));
    }

    bool shouldDisplayMoreApps(CBLocation location)
    {
        Debug.Log(string.Format("shouldDisplayMoreApps at location: {0}", location));

        return true;
    }

    void didDisplayMoreApps(CBLocation location)
    {
        Debug.Log("didDisplayMoreApps: " + location);



    }

    void didFailToRecordClick(CBLocation location, CBClickError error)
    {
        Debug.Log(string.Format("didFailToRecordClick: {0} at location: {1}", error, location));
    }

    void didFailToLoadRewardedVideo(CBLocation location, CBImpressionError error)
    {
        Debug.Log(string.Format("didFailToLoadRewardedVideo: {0} at location {1}", error, location));

        StartCoroutine(ReloadRV_IE());
    }

    void didDismissRewardedVideo(CBLocation location)
    {
        Debug.Log("didDismissRewardedVideo: " + location);

        if (instance.onFailed != null) instance.onFailed();

        instance.onFailed = null;
        instance.onSuccess = null;

    }

    void didCloseRewardedVideo(CBLocation location)
    {
        Debug.Log("didCloseRewardedVideo: " + location);

        isChartBoostRVLoaded = false;

        ReloadRV();

        if (instance.onSuccess != null) instance.onSuccess();


        instance.onFailed = null;
        instance.onSuccess = null;
    }

    void didClickRewardedVideo(CBLocation location)
    {
        Debug.Log("didClickRewardedVideo: " + location);


    }

    void didCacheRewardedVideo(CBLocation location)
    {
        Debug.Log("didCacheRewardedVideo: " + location);



        isChartBoostRVLoaded = true;
    }

    bool shouldDisplayRewardedVideo(CBLocation location)
    {
        Debug.Log("shouldDisplayRewardedVideo: " + location);


        return true;
    }

    void didCompleteRewardedVideo(CBLocation location, int reward)
    {
        Debug.Log(string.Format("didCompleteRewardedVideo: reward {0} at location {1}", reward, location));


    }

    void didDisplayRewardedVideo(CBLocation location)
    {
        Debug.Log("didDisplayRewardedVideo: " + location);


    }

    void didCacheInPlay(CBLocation location)
    {
        Debug.Log("didCacheInPlay called: " + location);
    }

    void didFailToLoadInPlay(CBLocation location, CBImpressionError error)
    {
        Debug.Log(string.Format("didFailToLoadInPlay: {0} at location: {1}", error, location));
    }

    void didPauseClickForConfirmation()
    {
        Debug.Log("didPauseClickForConfirmation called");
    }


    void willDisplayVideo(CBLocation location)
    {
        Debug.Log("willDisplayVideo: " + location);
    }

    #endregion ChartBoost
}


public class GoogleMobileAdsDemoHandler : IInAppPurchaseHandler
{

    private readonly string[] validSkus = { "android.test.purchased" };

    public void OnInAppPurchaseFinished(IInAppPurchaseResult result)
    {

        result.FinishPurchase();

        GoogleMobileAdsDemoScript.OutputMessage = "Purchase Succeeded! Credit user here.";

    }

    public bool IsValidPurchase(string sku)
    {

        foreach (string valid in validSkus)
        {

            if (sku == valid) return true;

        }

        return false;

    }

    #region AndroidOnly

    public string AndroidPublicKey
    {
        get
        {

#if UNITY_ANDROID

            return null;

#else

			return null;

#endif

        }

    }

    #endregion AndroidOnly

}
