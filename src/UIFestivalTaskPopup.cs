using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The festival task popup, showing today's count of watched videos.
/// </summary>
public class UIFestivalTaskPopup : MonoBehaviour
{
    public Text watchVideoTimesLabel;

    public void SetUI()
    {
        watchVideoTimesLabel.text = FestivalTaskHelper.instance.GetDailyWatchVideoAdsTimes().ToString();
    }
}
