/*
 * Each fact gets the map scene loaded fresh in the constructor, with ads on. It then fires one
 * rewarded video entry point and checks where that reward lands: the saved coins and lives, the
 * board's moves, a popup's state or the labels. Offers that close are checked through
 * GameObject.Find, which returns null for inactive objects.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class RewardTests : SceneTest
{
    public RewardTests()
    {
        Program.LoadMapScene();
    }

    /// <summary>
    /// Reads the coin label, which must mirror the saved coins after a reward.
    /// </summary>
    static string CoinLabel()
    {
        return GameObject.Find("MapScene").GetComponent<MapScene>().coinAmountLabel.text;
    }

    [Fact]
    public void StoreVideoGivesFiveCoinsAndHidesFreeCoin()
    {
        AdsManager.AdsOnWatchVideoInStore();

        Assert.Equal(5, GameData.instance.GetPlayerCoin());
        Assert.Equal("5", CoinLabel());
        Assert.Null(GameObject.Find("Free Coin"));
        // One load happens as the map starts and a second follows the watched video.
        Assert.Equal(2, Count("Activity laodRewardVideo rewarded-video"));
    }

    [Fact]
    public void PopupButtonVideoGivesTwoCoins()
    {
        AdsManager.instance.onAdsOnWatchVideoInPopupBtnClick();

        Assert.Equal(2, GameData.instance.GetPlayerCoin());
        Assert.Equal("2", CoinLabel());
    }

    [Fact]
    public void HeartVideoGivesALife()
    {
        AdsManager.AdsOnGettingHeart();

        Assert.Equal(1, PlayerPrefs.GetInt(Life.LIFE_KEY));
        Assert.Equal(1, Count("AudioSource AudioManager plays coin_pay"));
    }

    [Fact]
    public void MoveVideosEachGiveFiveMovesAndCloseTheirOffer()
    {
        (Action show, string offer)[] videos =
        {
            (AdsManager.AdsOnWatchVideoInGame, "WatchVideoButton"),
            (AdsManager.AdsOnWatchVideoFor5Moves, "WatchVideoToPlus5"),
            (AdsManager.AdsOnLosePopup, "LosePopup(Clone)"),
            (AdsManager.AdsOnChallengeFailed, "ChallengeLosePopup(Clone)"),
        };
        for (int i = 0; i < videos.Length; i++)
        {
            videos[i].show();
            // Board's moves are shared, so they climb 5 per video: 5, 10, 15, 20.
            Assert.Equal(5 * (i + 1), Board.instance.moves);
            Assert.Null(GameObject.Find(videos[i].offer));
        }
    }

    [Fact]
    public void WheelVideoMakesTheNextSpinFree()
    {
        AdsManager.AdsOnWatchVideoForFreeWheel();

        Assert.True(GameObject.Find("WheelPopup(Clone)").GetComponent<UIWheelPopup>().isNextSpinFree);
    }

    [Fact]
    public void FestivalVideosAreCountedWithOrWithoutThePopup()
    {
        GameObject popup = GameObject.Find("FestivalTaskPopup(Clone)");
        AdsManager.AdsOnFestivalTask();
        Assert.Equal("1", popup.GetComponent<UIFestivalTaskPopup>().watchVideoTimesLabel.text);

        // With the popup hidden, its label cannot be reached, yet today's count must still rise to
        // 2.
        popup.SetActive(false);
        AdsManager.AdsOnFestivalTask();
        Assert.Equal(2, FestivalTaskHelper.instance.GetDailyWatchVideoAdsTimes());
    }

    [Fact]
    public void LevelPopupVideosSaveTheDrawnBeginBoosters()
    {
        UILevelPopup popup = GameObject.Find("LevelPopup(Clone)").GetComponent<UILevelPopup>();
        for (int i = 0; i < 40; i++)
        {
            AdsManager.AdsOnLevelPopup();
        }

        int[] saved = { GameData.instance.GetBeginFiveMoves(), GameData.instance.GetRainbowBreaker(), GameData.instance.GetBeginBombBreaker() };
        // A sum of 40 after 40 calls means each call adds exactly one booster. No count of 0 means
        // every booster was drawn.
        Assert.Equal(40, saved.Sum());
        Assert.DoesNotContain(0, saved);
        // Labels number1 to number3 must show the saved counts for boosters 1 to 3 in that order.
        Assert.Equal(saved.Select(count => count.ToString()), new[] { popup.number1.text, popup.number2.text, popup.number3.text });
        Assert.DoesNotContain(false, popup.beginBoosterSelected);
        Assert.False(popup.add1.activeSelf || popup.add2.activeSelf || popup.add3.activeSelf || popup.watchVideoButton.activeSelf);
    }

    [Fact]
    public void WinPopupVideoGivesTheWinBonus()
    {
        AdsManager.AdsOnWinPopup();

        // 10 is UIWinPopup's default winBonusCoins, added to a starting balance of 0.
        Assert.Equal(10, GameData.instance.GetPlayerCoin());
    }
}
