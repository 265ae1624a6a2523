using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// The built-in ad path over Unity Ads, used instead of the Android activity when Configure selects it.
/// </summary>
public class AdController
{
    public static AdController Instance = new AdController();

    public const string GAME_ID = "1000000";
    /// <summary>
    /// Unity Ads placement ids.
    /// </summary>
    public const string INTERSITIAL_ID = "video";
    public const string VIDEO_ID = "rewardedVideo";

    public void init()
    {
        Advertisement.Initialize(GAME_ID);
    }

    public bool IsAdPlayable(string placementId)
    {
        return Advertisement.IsReady(placementId);
    }

    public void ShowIntersitialAd(string placementId)
    {
        Advertisement.Show(placementId);
    }

    /// <summary>
    /// Shows the rewarded placement; when it is watched to the end, RewardVideoCallback grants the
    /// reward of the type AdsManager set.
    /// </summary>
    public void ShowVideoAd(int videoAdsType)
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = result =>
        {
            if (result == ShowResult.Finished)
            {
                AdsManager.instance.RewardVideoCallback(VIDEO_ID);
            }
        };
        Advertisement.Show(VIDEO_ID, options);
    }
}
