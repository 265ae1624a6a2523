using UnityEngine;
using Xunit;

public class AdsTests : SceneTest
{
    [Fact]
    public void MapLoadsPreloadEveryUnitAndShowTheMapInterstitialOnce()
    {
        Program.LoadMapScene();
        AdsManager first = AdsManager.instance;
        // A second AdsManager and MapAds must neither replace the first instance nor load or show
        // any unit again.
        new GameObject("AdsManager").AddComponent<AdsManager>();
        new GameObject("MapAds").AddComponent<MapAds>();

        Assert.Same(first, AdsManager.instance);
        foreach (string unit in new[] { "game-success-interstitial", "game-failure-interstitial", "game-quit-interstitial", "map-interstitial" })
        {
            Assert.Equal(1, Count("Activity loadInterstitialAd " + unit));
        }
        Assert.Equal(1, Count("Activity laodRewardVideo rewarded-video"));
        Assert.Equal(1, Count("Activity showInterstitialAd map-interstitial"));
        Assert.DoesNotContain("not loaded", log.ToString());
    }

    [Fact]
    public void WithAdsOffTheMapStartsNoAds()
    {
        // With ads off, the activity must not be reached at all.
        Program.LoadMapScene("isShowAds=false");

        Assert.DoesNotContain("Activity", log.ToString());
    }

    [Fact]
    public void InitBeforeAdsManagerExistsLeavesItToALaterCall()
    {
        // With ads off, the map loads nothing itself. The early Init is logged and dropped, and
        // only the later Init loads the rewarded video.
        AdsManager.Init();
        Program.LoadMapScene("isShowAds=false");
        AdsManager.Init();

        Assert.Equal(1, Count("Init AdsManager.instance == null"));
        Assert.Equal(1, Count("Activity laodRewardVideo rewarded-video"));
    }

    [Fact]
    public void RewardedVideoIsOnlyThereAfterInit()
    {
        Program.LoadMapScene("isShowAds=false");
        string unit = Configure.instance.GetMoPubRewardedVideoAd();
        Assert.False(AdsManager.instance.hasRewadVideoLoaded(unit));
        // With no video loaded, the store reward never arrives, so coins stay at 0.
        AdsManager.AdsOnWatchVideoInStore();
        Assert.Equal(0, GameData.instance.GetPlayerCoin());

        AdsManager.Init();
        Assert.True(AdsManager.instance.hasRewadVideoLoaded(unit));
    }

    [Fact]
    public void EachGameMomentShowsItsOwnInterstitial()
    {
        Program.LoadMapScene();
        AdsManager.AdsOnGameSuccess();
        AdsManager.AdsOnGameFail();
        AdsManager.AdsOnSettingsMap();
        AdsManager.AdsOnQuitGame();

        Assert.Equal(1, Count("Activity showInterstitialAd game-success-interstitial"));
        Assert.Equal(1, Count("Activity showInterstitialAd game-failure-interstitial"));
        // Both the settings and the quit moments are expected to show the quit unit, hence 2.
        Assert.Equal(2, Count("Activity showInterstitialAd game-quit-interstitial"));
        Assert.DoesNotContain("not loaded", log.ToString());
    }

    [Fact]
    public void AdControllerShowsTheAdsThroughUnityAds()
    {
        Program.LoadMapScene("isSugarSmash=true");
        Assert.True(AdsManager.instance.hasRewadVideoLoaded(null));
        AdsManager.AdsOnGameSuccess();
        AdsManager.AdsOnWatchVideoInStore();

        Assert.Equal(1, Count("Unity Ads initialized for game " + AdController.GAME_ID));
        // One show comes from AdsOnGameSuccess; the other must arise while the scene loads.
        Assert.Equal(2, Count("Unity Ads shows video: Finished"));
        Assert.Equal(1, Count("Unity Ads shows rewardedVideo: Finished"));
        Assert.Equal(5, GameData.instance.GetPlayerCoin());
        Assert.DoesNotContain("Activity", log.ToString());
    }

    [Fact]
    public void OguryFailureReachesItsSubscriberOrIsOnlyLogged()
    {
        Program.LoadMapScene();
        // With no subscriber, the failure is only logged; after subscribing, it is counted once.
        OguryAds.instance.showAds();
        int failures = 0;
        OguryAds.instance.onOguryFail += () => failures++;
        OguryAds.instance.showAds();

        Assert.Equal(2, Count("OnOguryAdFail"));
        Assert.Equal(1, failures);
    }
}
