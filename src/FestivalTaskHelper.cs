using System;
using UnityEngine;

/// <summary>
/// Counts the videos watched for the festival task, per day, in PlayerPrefs.
/// </summary>
public class FestivalTaskHelper
{
    public static FestivalTaskHelper instance = new FestivalTaskHelper();

    static string DailyWatchVideoAdsTimesKey()
    {
        return "daily_watch_video_ads_times_" + DateTime.Today.ToString("yyyyMMdd");
    }

    public int GetDailyWatchVideoAdsTimes()
    {
        return PlayerPrefs.GetInt(DailyWatchVideoAdsTimesKey());
    }

    public void SaveDailyWatchVideoAdsTimes()
    {
        PlayerPrefs.SetInt(DailyWatchVideoAdsTimesKey(), GetDailyWatchVideoAdsTimes() + 1);
    }
}
