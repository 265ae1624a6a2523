/*
 * Routes ad requests either to AdController, when Configure.instance.isSugarSmash is set, or to
 * Java methods on the current Android activity, using ad unit ids taken from Configure. Init
 * preloads the interstitial and rewarded units once, and it needs Awake to have set the singleton
 * instance and sceneName first. Each rewarded entry point stores a reward kind in the static
 * VideoAdsType and the unit in CurrentAdsId before showing. RewardVideoCallback later reads that
 * kind to grant coins, lives, moves or boosters. These fields are shared statics, so only the most
 * recent request's reward kind is kept.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;
using System.Collections;

public class AdsManager : MonoBehaviour 
{
	/// <summary>
	/// Reward kinds that the AdsOn... entry points write to VideoAdsType and RewardVideoCallback
	/// switches on; the same number is handed to AdController.ShowVideoAd. The field defaults to 0,
	/// so a callback with no prior request grants the store reward.
	/// </summary>
	private const int VIDEO_ADS_TYPE_IN_STORE = 0;
	private const int VIDEO_ADS_TYPE_IN_POPUP = 1;
	private const int VIDEO_ADS_TYPE_IN_GETTING_HEART = 2;
	private const int VIDEO_ADS_TYPE_WATCH_VIDEO_IN_GAME= 3;
	private const int VIDEO_ADS_TYPE_WATCH_VIDEO_FOR_FREE_WHEEL= 4;
	private const int VIDEO_ADS_TYPE_WATCH_VIDEO_FOR_5_MOVES = 5;
	private const int VIDEO_ADS_TYPE_WATCH_VIDEO_IN_FESTIVAL_TASK = 6;
	private const int VIDEO_ADS_TYPE_WATCH_VIDEO_IN_LEVEL_POP_UP = 7;
	private const int VIDEO_ADS_TYPE_WATCH_VIDEO_IN_LEVEL_FINISH = 8;
	private const int VIDEO_ADS_TYPE_WATCH_VIDEO_IN_CHALLENGE_FAILED = 9;
	private const int VIDEO_ADS_TYPE_WATCH_VIDEO_IN_LOSE_POPUP = 10;
	/// <summary>
	/// Set by the first Init call that finds an instance. Being static, it outlives scene reloads,
	/// so later Init calls skip the preload.
	/// </summary>
	private static bool IsInit = false;
	/// <summary>
	/// AdsOnEnterMap shows an interstitial only while this is 0, so only the first map entry in a
	/// process run shows one.
	/// </summary>
	private static int EnterMapCount = 0;

    public static string CurrentAdsId = null; // 存储当前广告的ID
    /// <summary>
    /// Reward kind of the latest rewarded request. A second request made before the first callback
    /// overwrites it, and the callback then grants the second kind.
    /// </summary>
    private static int VideoAdsType;

    /// <summary>
    /// Singleton set by the first Awake. Init reaches InitForAndroid through it and returns early
    /// while it is null.
    /// </summary>
    public static AdsManager instance;

    [DllImport("__Internal")]
    private static extern void _BFMoPubSdkInit();
    [DllImport("__Internal")]
    private static extern void _loadInterstitialAd(string adUnitId);
    [DllImport("__Internal")]
    private static extern void _showInterstitialAd(string adUnitId);
    [DllImport("__Internal")]
    private static extern string _hasInterstitialAdLoaded(string adUnitId);
    [DllImport("__Internal")]
    private static extern void _laodRewardVideoAd(string adUnitId);
    [DllImport("__Internal")]
    private static extern void _showRewardVideoAd(string adUnitId, string scene, string callbackMethod);
    [DllImport("__Internal")]
    private static extern string _hasRewardVideoAdLoaded(string adUnitId);

    /// <summary>
    /// Name of the GameObject this component sits on, set in Awake. It is passed to every Android
    /// show call alongside the callback method name.
    /// </summary>
    public static string sceneName;

    /// <summary>
    /// The first instance becomes the singleton and later copies destroy their GameObject;
    /// DontDestroyOnLoad keeps the survivor across scene loads.
    /// </summary>
    void Awake()
    {
        if (AdsManager.instance == null)
        {
            AdsManager.instance = this;  
        }
        else if (AdsManager.instance != this)
        {  
            Destroy(gameObject);
        }

        DontDestroyOnLoad(gameObject);
        sceneName = base.name;
    }


    /// <summary>
    /// With AdController, the controller initialises itself. Otherwise every Configure unit is
    /// preloaded on the activity: the success, failure and quit interstitials, the map interstitial
    /// and the rewarded video. These are the same ids the AdsOn... methods later show.
    /// </summary>
    void InitForAndroid()
    {
        if (Configure.instance.isSugarSmash)
        {
            AdController.Instance.init();
        }
        else
        {
            loadAndroidInterstitialAd(Configure.instance.GetGameADSuccess());
            loadAndroidInterstitialAd(Configure.instance.GetGameADFailure());
            loadAndroidInterstitialAd(Configure.instance.GetGameADQuit());
            loadAndroidInterstitialAd(Configure.instance.GetMoPubInterstitialAd());
            loadAndroidRewardVideoAd(Configure.instance.GetMoPubRewardedVideoAd());
        }
    }
    //android
    public static void loadAndroidInterstitialAd(string adUnitId)
    {
        // Each Android helper looks up UnityPlayer.currentActivity on every call and invokes a
        // Java method on it by name. The activity must define that method with matching string
        // parameters.
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        jo.Call("loadInterstitialAd", new object[] { adUnitId });
    }

    public static void showAndroidInterstitialAd(string adUnitId, string scene, string callback)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        // Arguments go in the order scene, callback, unit id, which differs from this method's
        // parameter order.
        jo.Call("showInterstitialAd", new object[] { scene, callback, adUnitId });
    }

    public static void loadAndroidRewardVideoAd(string adUnitId)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        jo.Call("laodRewardVideo", new object[] { adUnitId });
    }

    public static void showAndroidRewardVideoAd(string adUnitId, string scene, string callback)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        // Same argument order as the interstitial show: scene, callback, unit id.
        jo.Call("showRewardVideo", new object[] { scene, callback, adUnitId });
    }

    public static bool hasAndroidInterstitialAdLoaded(string adUnitId)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        bool hasLoaded = jo.Call<bool>("isIntersittialAdLoaded", new object[] { adUnitId });
        Debug.Log("MoPub isIntersittialAdLoaded: " + hasLoaded);

        return hasLoaded;
    }

    public static bool hasAndroidRewardVideoLoaded(string adUnitId)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

        bool hasLoaded = jo.Call<bool>("isRewardVideoLoaded", new object[] { adUnitId });
        Debug.Log("MoPub hasRewardVideoLoaded: " + hasLoaded);

        return hasLoaded;
    }
    void InitForIos()
    {
        BFMoPubSdkInit(); // Initialize AdsManager  
        Invoke("LoadIOSAds", 2);
    }

    void LoadIOSAds()
    {
        loadIOSInterstitialAd(Configure.instance.GetGameADSuccess());
        loadIOSInterstitialAd(Configure.instance.GetGameADQuit());
        loadIOSInterstitialAd(Configure.instance.GetGameADFailure());
        loadIOSInterstitialAd(Configure.instance.GetMoPubInterstitialAd());
        loadIOSRewardVideoAd(Configure.instance.GetMoPubRewardedVideoAd());
    }

	public static void BFMoPubSdkInit() {

	}
  
    public static void loadIOSInterstitialAd(string adUnitId) {
    }

    public static void showIOSInterstitialAd(string adUnitId)
    {
    }

    public static bool hasIOSInterstitialAdLoaded(string adUnitId)
    {
        return false;
    }

    public static void loadIOSRewardVideoAd(string adUnitId)
    {
    }

    public static void showIOSRewardVideoAd(string adUnitId, string scene, string callbackMethod)
    { 
    }

    public static bool hasIOSRewardVideoAdLoaded(string adUnitId)
    {
        return false;
    }



    /// <summary>
    /// Grants the reward chosen by VideoAdsType after a rewarded video. Most branches locate their
    /// UI with GameObject.Find by exact name, including the "(Clone)" suffix of instantiated
    /// prefabs. The branches without a null check require that object to exist when the callback
    /// arrives.
    /// </summary>
    public void RewardVideoCallback(string adUnitid)
    {
        // The watching_video analytics event is logged for every reward kind, before the switch.
        Umeng.Analytics.Event("watching_video");

        int coinAmount = 0;
        switch(AdsManager.VideoAdsType)
        {
            // Popup reward: 2 coins are added to the saved total (for example, 40 becomes 42),
            // then the map's coin label is refreshed, which needs a MapScene object.
            case VIDEO_ADS_TYPE_IN_POPUP:
                coinAmount = 2;
                Debug.Log(coinAmount+"      "+AdsManager.VideoAdsType);
                GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + coinAmount);
                GameObject.Find("MapScene").GetComponent<MapScene>().UpdateCoinAmountLabel();
                break;
            // Store reward: 5 coins with the same save and label refresh, and the store's Free
            // Coin child is deactivated.
            case VIDEO_ADS_TYPE_IN_STORE:
                coinAmount = 5;
                Debug.Log(coinAmount+"      "+AdsManager.VideoAdsType);
                GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + coinAmount);
                GameObject.Find("MapScene").GetComponent<MapScene>().UpdateCoinAmountLabel();
                GameObject.Find("InappGameStore").transform.Find("Free Coin").gameObject.SetActive(false);
                break;
            // Heart reward: plays the coin sound and adds one life through the LifeBar object.
            case VIDEO_ADS_TYPE_IN_GETTING_HEART:
                AudioManager.instance.CoinPayAudio();
                GameObject.Find("LifeBar").GetComponent<Life>().AddLife(1);
                break;
            case VIDEO_ADS_TYPE_WATCH_VIDEO_IN_GAME:
                UIWatchVideo.hideBtn();
                UIWatchVideo.addSteps ();
                break;
            // The wheel popup is an instantiated prefab, so it is found under its "(Clone)" name.
            case VIDEO_ADS_TYPE_WATCH_VIDEO_FOR_FREE_WHEEL:
                GameObject.Find("WheelPopup(Clone)").GetComponent<UIWheelPopup>().freeAgainBecauseOfVideo();
                break;
            case VIDEO_ADS_TYPE_WATCH_VIDEO_FOR_5_MOVES:
                UIWatchVideoToPlus5.instance.reward5Moves();
                break;
            // The watch count is saved first, so it is recorded even if the popup was closed; the
            // popup UI is refreshed only while it is still open.
            case VIDEO_ADS_TYPE_WATCH_VIDEO_IN_FESTIVAL_TASK:
                FestivalTaskHelper.instance.SaveDailyWatchVideoAdsTimes();
                GameObject popup = GameObject.Find("FestivalTaskPopup(Clone)");
                if (popup != null)
                {
                    popup.gameObject.GetComponent<UIFestivalTaskPopup>().SetUI();
                }
                break;
            case VIDEO_ADS_TYPE_WATCH_VIDEO_IN_LEVEL_POP_UP:
                GameObject levelPopup = GameObject.Find("LevelPopup(Clone)");
                if (levelPopup != null)
                {
                    // Random.Range with int bounds excludes the maximum, so this picks 1, 2 or 3.
                    // Each branch adds one of that booster to the saved stock, shows the new
                    // count, hides its add button and selects it. For example, a roll of 3 with 2
                    // bombs saved stores and shows 3.
                    switch (UnityEngine.Random.Range(1, 4))
                    {
                    case 1:
                        int beginFiveMoves = GameData.instance.GetBeginFiveMoves();
                        beginFiveMoves = beginFiveMoves + 1;
                        GameData.instance.SaveBeginFiveMoves(beginFiveMoves);
                        levelPopup.gameObject.GetComponent<UILevelPopup>().number1.text = beginFiveMoves.ToString();
                        levelPopup.gameObject.GetComponent<UILevelPopup>().add1.gameObject.SetActive(false);
                        levelPopup.gameObject.GetComponent<UILevelPopup>().BeginBoosterClick(1);
                        break;
                    case 2:
                        int beginRainbowBreaker = GameData.instance.GetRainbowBreaker();
                        beginRainbowBreaker = beginRainbowBreaker + 1;
                        GameData.instance.SaveBeginRainbow(beginRainbowBreaker);
                        levelPopup.gameObject.GetComponent<UILevelPopup>().number2.text = beginRainbowBreaker.ToString();
                        levelPopup.gameObject.GetComponent<UILevelPopup>().add2.gameObject.SetActive(false);
                        levelPopup.gameObject.GetComponent<UILevelPopup>().BeginBoosterClick(2);
                        break;
                    case 3:
                        int beginBombBreaker = GameData.instance.GetBeginBombBreaker();
                        beginBombBreaker = beginBombBreaker + 1;
                        GameData.instance.SaveBeginBombBreaker(beginBombBreaker);
                        levelPopup.gameObject.GetComponent<UILevelPopup>().number3.text = beginBombBreaker.ToString();
                        levelPopup.gameObject.GetComponent<UILevelPopup>().add3.gameObject.SetActive(false);
                        levelPopup.gameObject.GetComponent<UILevelPopup>().BeginBoosterClick(3);
                        break;
                    }
                    // Runs after whichever booster was granted.
                    levelPopup.gameObject.GetComponent<UILevelPopup>().SetWatchVideoButtonInvisible();
                }
                break;
        // Win reward: logs its own analytics event, then applies WinBonus only if the win popup is
        // still present.
        case VIDEO_ADS_TYPE_WATCH_VIDEO_IN_LEVEL_FINISH:
			Umeng.Analytics.Event("watch_video_in_win_popup");
			GameObject winPopup = GameObject.Find ("WinPopup(Clone)");
			if(winPopup != null){
				winPopup.gameObject.GetComponent<UIWinPopup> ().WinBonus ();
			}
				break;

		// The challenge and lose rewards both add moves through popup singletons, which must exist
		// when the callback arrives.
		case VIDEO_ADS_TYPE_WATCH_VIDEO_IN_CHALLENGE_FAILED:
		{
            Umeng.Analytics.Event("challenge_keep_play");
            UIChallengeLosePopup.instance.Add5Moves();
            break;
		}
            case VIDEO_ADS_TYPE_WATCH_VIDEO_IN_LOSE_POPUP:
                UILosePopup.instance.Add5Moves();
                break;
        }
        // Requests the next rewarded video for the unit just used from the Android activity (the
        // built-in controller loads its own), then clears the current id.
        if (!Configure.instance.isSugarSmash)
        {
            loadAndroidRewardVideoAd(AdsManager.CurrentAdsId);
        }
        // Cleared after every reward, so it holds a unit only between a request and the next
        // reward callback.
        AdsManager.CurrentAdsId = null;
    }

    /// <summary>
    /// With AdController, the adUnitId argument is ignored and the controller's fixed VIDEO_ID is
    /// checked. Otherwise the activity is asked about the given unit.
    /// </summary>
    public bool hasRewadVideoLoaded(string adUnitId)
    {
        if (Configure.instance.isSugarSmash)
        {
            return AdController.Instance.IsAdPlayable(AdController.VIDEO_ID);
        }
        return hasAndroidRewardVideoLoaded(adUnitId);
    }

    public void showInterstitial(){
    }

	/// <summary>
	/// Interstitial after a win. With AdController it shows the fixed INTERSITIAL_ID and returns;
	/// otherwise the success unit is stored in CurrentAdsId and shown with an empty callback name.
	/// </summary>
	public static void AdsOnGameSuccess(){

		if (Configure.instance.isSugarSmash)
		{
            AdController.Instance.ShowIntersitialAd(AdController.INTERSITIAL_ID);
            return;
        }
		CurrentAdsId = Configure.instance.GetGameADSuccess();

		showAndroidInterstitialAd(CurrentAdsId, AdsManager.sceneName, string.Empty);
	}

	/// <summary>
	/// Same flow as AdsOnGameSuccess, using the failure unit.
	/// </summary>
	public static void AdsOnGameFail(){
        if (Configure.instance.isSugarSmash)
        {
            AdController.Instance.ShowIntersitialAd(AdController.INTERSITIAL_ID);
            return;
        }
		CurrentAdsId = Configure.instance.GetGameADFailure();
		showAndroidInterstitialAd(CurrentAdsId, AdsManager.sceneName, string.Empty);
	}

	/// <summary>
	/// Uses the quit unit, the same one AdsOnQuitGame shows.
	/// </summary>
	public static void AdsOnSettingsMap(){
        if (Configure.instance.isSugarSmash)
        {
            AdController.Instance.ShowIntersitialAd(AdController.INTERSITIAL_ID);
            return;
        }
		CurrentAdsId = Configure.instance.GetGameADQuit();
		showAndroidInterstitialAd(CurrentAdsId, AdsManager.sceneName, string.Empty);
	}

	public static void AdsOnQuitGame(){
        if (Configure.instance.isSugarSmash)
        {
            AdController.Instance.ShowIntersitialAd(AdController.INTERSITIAL_ID);
            return;
        }
        CurrentAdsId = Configure.instance.GetGameADQuit();
        showAndroidInterstitialAd(CurrentAdsId, AdsManager.sceneName, string.Empty);
	}

	/// <summary>
	/// MapAds calls this on every map start, but the counter lets only the first call show an ad.
	/// The counter is incremented on both paths, so later calls do nothing even if the first show
	/// did not display.
	/// </summary>
	public static void AdsOnEnterMap(){
		if (AdsManager.EnterMapCount == 0)
        {
            if (Configure.instance.isSugarSmash)
            {
                AdController.Instance.ShowIntersitialAd(AdController.INTERSITIAL_ID);
            }
            else
            {
			    CurrentAdsId = Configure.instance.GetMoPubInterstitialAd();
			    showAndroidInterstitialAd(CurrentAdsId, AdsManager.sceneName, string.Empty);
            }

			AdsManager.EnterMapCount += 1;
		}
	}

	/// <summary>
	/// Every rewarded entry point follows this order. First it sets VideoAdsType before showing, so
	/// RewardVideoCallback grants the matching reward. Then it stores the rewarded unit in
	/// CurrentAdsId for the reload after the reward. Finally it shows through AdController with the
	/// reward kind, or through the activity with RewardVideoCallback named as the callback.
	/// </summary>
	public static void AdsOnWatchVideoInStore(){

        VideoAdsType = VIDEO_ADS_TYPE_IN_STORE;
		CurrentAdsId = Configure.instance.GetMoPubRewardedVideoAd();
        if (Configure.instance.isSugarSmash)
        {
            AdController.Instance.ShowVideoAd(VideoAdsType);
		}
		else
		{
			showAndroidRewardVideoAd(CurrentAdsId, AdsManager.sceneName, "RewardVideoCallback");
		}
	}

    /// <summary>
    /// Instance method that wraps the static AdsOnWatchVideoInPopup, so it can be called through an
    /// object reference.
    /// </summary>
    public void onAdsOnWatchVideoInPopupBtnClick()
    {
        AdsOnWatchVideoInPopup();
    }

	public static void AdsOnWatchVideoInPopup(){
        VideoAdsType = VIDEO_ADS_TYPE_IN_POPUP;
		CurrentAdsId = Configure.instance.GetMoPubRewardedVideoAd();
		if (Configure.instance.isSugarSmash)
		{
            AdController.Instance.ShowVideoAd(VideoAdsType);
		}
		else
		{
			showAndroidRewardVideoAd(CurrentAdsId, AdsManager.sceneName, "RewardVideoCallback");
		}
	}

	/// <summary>
	/// Pairs with the in-game branch of RewardVideoCallback, which hides the watch button and adds
	/// steps.
	/// </summary>
	public static void AdsOnWatchVideoInGame(){
		VideoAdsType = VIDEO_ADS_TYPE_WATCH_VIDEO_IN_GAME;
		CurrentAdsId = Configure.instance.GetMoPubRewardedVideoAd();
		if (Configure.instance.isSugarSmash)
		{
            AdController.Instance.ShowVideoAd(VideoAdsType);
		}
		else
		{
			showAndroidRewardVideoAd(CurrentAdsId, AdsManager.sceneName, "RewardVideoCallback");
		}
	}
	/// <summary>
	/// Its reward is applied through the wheel popup that RewardVideoCallback finds, which must
	/// still be open.
	/// </summary>
	public static void AdsOnWatchVideoForFreeWheel(){
		VideoAdsType = VIDEO_ADS_TYPE_WATCH_VIDEO_FOR_FREE_WHEEL;
		CurrentAdsId = Configure.instance.GetMoPubRewardedVideoAd();
		if (Configure.instance.isSugarSmash)
		{
            AdController.Instance.ShowVideoAd(VideoAdsType);
		}
		else
		{
			showAndroidRewardVideoAd(CurrentAdsId, AdsManager.sceneName, "RewardVideoCallback");
		}
	}
	/// <summary>
	/// The reward goes through UIWatchVideoToPlus5.instance.reward5Moves.
	/// </summary>
	public static void AdsOnWatchVideoFor5Moves(){
		VideoAdsType = VIDEO_ADS_TYPE_WATCH_VIDEO_FOR_5_MOVES;
		CurrentAdsId = Configure.instance.GetMoPubRewardedVideoAd();
		if (Configure.instance.isSugarSmash)
		{
            AdController.Instance.ShowVideoAd(VideoAdsType);
		}
		else
		{
			showAndroidRewardVideoAd(CurrentAdsId, AdsManager.sceneName, "RewardVideoCallback");
		}
	}
    
    /// <summary>
    /// The reward adds one life.
    /// </summary>
    public static void AdsOnGettingHeart(){
        VideoAdsType = VIDEO_ADS_TYPE_IN_GETTING_HEART;
        CurrentAdsId = Configure.instance.GetMoPubRewardedVideoAd();
        if (Configure.instance.isSugarSmash)
        {
            AdController.Instance.ShowVideoAd(VideoAdsType);
        }
        else
        {
            showAndroidRewardVideoAd(CurrentAdsId, AdsManager.sceneName, "RewardVideoCallback");
        }

    }

	/// <summary>
	/// The reward records a daily watch in FestivalTaskHelper and refreshes the festival popup if
	/// it is open.
	/// </summary>
	public static void AdsOnFestivalTask(){
		VideoAdsType = VIDEO_ADS_TYPE_WATCH_VIDEO_IN_FESTIVAL_TASK;
		CurrentAdsId = Configure.instance.GetMoPubRewardedVideoAd();
		if (Configure.instance.isSugarSmash)
		{
            AdController.Instance.ShowVideoAd(VideoAdsType);
		}
		else
		{
			showAndroidRewardVideoAd(CurrentAdsId, AdsManager.sceneName, "RewardVideoCallback");
		}
	}

	/// <summary>
	/// The reward is one random pre-level booster, granted only while the level popup exists.
	/// </summary>
	public static void AdsOnLevelPopup(){
		VideoAdsType = VIDEO_ADS_TYPE_WATCH_VIDEO_IN_LEVEL_POP_UP;
		CurrentAdsId = Configure.instance.GetMoPubRewardedVideoAd();
		if (Configure.instance.isSugarSmash)
		{
            AdController.Instance.ShowVideoAd(VideoAdsType);
		}
		else
		{
			showAndroidRewardVideoAd(CurrentAdsId, AdsManager.sceneName, "RewardVideoCallback");
		}
	}

	/// <summary>
	/// The reward is WinBonus on the win popup.
	/// </summary>
	public static void AdsOnWinPopup(){
		VideoAdsType = VIDEO_ADS_TYPE_WATCH_VIDEO_IN_LEVEL_FINISH;
		CurrentAdsId = Configure.instance.GetMoPubRewardedVideoAd();
		if (Configure.instance.isSugarSmash)
		{
            AdController.Instance.ShowVideoAd(VideoAdsType);
		}
		else
		{
			showAndroidRewardVideoAd(CurrentAdsId, AdsManager.sceneName, "RewardVideoCallback");
		}
	}

	/// <summary>
	/// The reward adds moves through UIChallengeLosePopup.instance.
	/// </summary>
	public static void AdsOnChallengeFailed(){
		VideoAdsType = VIDEO_ADS_TYPE_WATCH_VIDEO_IN_CHALLENGE_FAILED;
		CurrentAdsId = Configure.instance.GetMoPubRewardedVideoAd();
		if (Configure.instance.isSugarSmash)
		{
            AdController.Instance.ShowVideoAd(VideoAdsType);
		}
		else
		{
			showAndroidRewardVideoAd(CurrentAdsId, AdsManager.sceneName, "RewardVideoCallback");
		}
	}

	/// <summary>
	/// The reward adds moves through UILosePopup.instance.
	/// </summary>
	public static void AdsOnLosePopup(){
		VideoAdsType = VIDEO_ADS_TYPE_WATCH_VIDEO_IN_LOSE_POPUP;
		CurrentAdsId = Configure.instance.GetMoPubRewardedVideoAd();
		if (Configure.instance.isSugarSmash)
		{
            AdController.Instance.ShowVideoAd(VideoAdsType);
		}
		else
		{
			showAndroidRewardVideoAd(CurrentAdsId, AdsManager.sceneName, "RewardVideoCallback");
		}
	}

    /// <summary>
    /// If Awake has not yet set instance, this logs and returns with IsInit still false, so a later
    /// call retries. Otherwise the first call runs InitForAndroid, and later calls only set the
    /// flag again; MapAds calls this on every map start.
    /// </summary>
    public static void Init()
    {
        if (AdsManager.instance == null)
        {
            Debug.Log("Init AdsManager.instance == null");
            return;
        }

		if (!IsInit) {
			AdsManager.instance.InitForAndroid();
		}
        IsInit = true;
    }


    private static void onInterstitialLoadedEvent(string adUnitId)
    {
        Debug.Log("onInterstitialLoadedEvent");
        if (AdsManager.CurrentAdsId != null)
        {
        }
    }

    private static void onInterstitialFailedEvent(string errorMsg)
    {
        Debug.Log("onInterstitialFailedEvent");
    }

    private static void onInterstitialShownEvent(string adUnitId)
    {
        Debug.Log("onInterstitialShownEvent");
    }

    private static void onInterstitialClickedEvent(string adUnitId)
    {
        Debug.Log("onInterstitialClickedEvent");
    }

    private static void onInterstitialDismissedEvent(string adUnitId)
    {
        Debug.Log("onInterstitialDismissedEvent");
        if (AdsManager.CurrentAdsId != null)
        {
            AdsManager.CurrentAdsId = null;
        }
    }

    private static void onInterstitialExpiredEvent(string adUnitId)
    {
        Debug.Log("onInterstitialExpiredEvent");
    }

    private static void onRewardedVideoLoadedEvent(string adUnitId)
    {
        Debug.Log("onRewardedVideoLoadedEvent: " + adUnitId);
        if (AdsManager.CurrentAdsId != null)
        {
        }
    }

    private static void onRewardedVideoFailedEvent(string adUnitId)
    {
        Debug.Log("onRewardedVideoFailedEvent: " + adUnitId);

        if (AdsManager.instance == null)
        {
            Debug.Log("onRewardedVideoFailedEvent AdsManager.instance == null");
        }

        AdsManager.instance.runRewardVideoTimer();
    }

    public void runRewardVideoTimer()
    {
        StartCoroutine(loadRewardVideoAgain());
    }

    public IEnumerator loadRewardVideoAgain()
    {
        yield return new WaitForSeconds(30);
    }

    private static void onRewardedVideoExpiredEvent(string adUnitId)
    {
        Debug.Log("onRewardedVideoExpiredEvent: " + adUnitId);
    }

    private static void onRewardedVideoShownEvent(string adUnitId)
    {
        Debug.Log("onRewardedVideoShownEvent: " + adUnitId);
    }

    private static void onRewardedVideoFailedToPlayEvent(string adUnitId)
    {
        Debug.Log("onRewardedVideoFailedToPlayEvent: " + adUnitId);
    }

    private static void onRewardedVideoClosedEvent(string adUnitId)
    {
        Debug.Log("onRewardedVideoClosedEvent: " + adUnitId);
    }

    private static void onRewardedVideoLeavingApplicationEvent(string adUnitId)
    {
        Debug.Log("onRewardedVideoLeavingApplicationEvent: " + adUnitId);
    }

    private static bool originBgmStatus;

    private static void SetBackgroundBeforeShowAd()
    {
        originBgmStatus = PlayerPrefs.GetInt("music_on") == 1;
        if (originBgmStatus)
        {
            AudioSource src = GameObject.Find("BackgroundMusic").GetComponent<AudioSource>();
            src.volume = 0;

            PlayerPrefs.SetInt("music_on", 0);
        }
    }

    private static void SetBackgroundAfterShowAd()
    {
        if (originBgmStatus)
        {
            AudioSource src = GameObject.Find("BackgroundMusic").GetComponent<AudioSource>();
            src.volume = 1;

            PlayerPrefs.SetInt("music_on", 1);
        }
    }
}
