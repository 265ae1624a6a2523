using UnityEngine;

/// <summary>
/// The popup after a won level.
/// </summary>
public class UIWinPopup : MonoBehaviour
{
    public int winBonusCoins = 10;

    public void WinBonus()
    {
        GameData.instance.SavePlayerCoin(GameData.instance.GetPlayerCoin() + winBonusCoins);
    }
}
