using UnityEngine;

/// <summary>
/// The game's settings on the "Configure" object: whether ads show, which backend shows them and
/// the ad units the Android activity shows.
/// </summary>
public class Configure : MonoBehaviour
{
    public static Configure instance;

    public bool isShowAds = true;
    /// <summary>
    /// Shows ads through the built-in AdController (Unity Ads) instead of the Android activity.
    /// </summary>
    public bool isSugarSmash = false;

    public string gameADSuccess = "game-success-interstitial";
    public string gameADFailure = "game-failure-interstitial";
    public string gameADQuit = "game-quit-interstitial";
    public string moPubInterstitialAd = "map-interstitial";
    public string moPubRewardedVideoAd = "rewarded-video";

    void Awake()
    {
        instance = this;
    }

    public string GetGameADSuccess()
    {
        return gameADSuccess;
    }

    public string GetGameADFailure()
    {
        return gameADFailure;
    }

    public string GetGameADQuit()
    {
        return gameADQuit;
    }

    public string GetMoPubInterstitialAd()
    {
        return moPubInterstitialAd;
    }

    public string GetMoPubRewardedVideoAd()
    {
        return moPubRewardedVideoAd;
    }
}
