/*
 * Keeps the player's coins and the three begin boosters as whole ints, each under its own
 * PlayerPrefs key. A key never set reads as 0, so a fresh player starts with nothing. Callers add
 * to a value by reading it and saving the sum, as UIWinPopup.WinBonus does.
 */
using UnityEngine;

/// <summary>
/// The player's coins and begin boosters, kept in PlayerPrefs.
/// </summary>
public class GameData
{
    public static GameData instance = new GameData();

    public int GetPlayerCoin()
    {
        return PlayerPrefs.GetInt("player_coin");
    }

    public void SavePlayerCoin(int coin)
    {
        PlayerPrefs.SetInt("player_coin", coin);
    }

    public int GetBeginFiveMoves()
    {
        return PlayerPrefs.GetInt("begin_five_moves");
    }

    public void SaveBeginFiveMoves(int amount)
    {
        PlayerPrefs.SetInt("begin_five_moves", amount);
    }

    /// <summary>
    /// Reads the same "begin_rainbow" key that SaveBeginRainbow writes.
    /// </summary>
    public int GetRainbowBreaker()
    {
        return PlayerPrefs.GetInt("begin_rainbow");
    }

    public void SaveBeginRainbow(int amount)
    {
        PlayerPrefs.SetInt("begin_rainbow", amount);
    }

    public int GetBeginBombBreaker()
    {
        return PlayerPrefs.GetInt("begin_bomb_breaker");
    }

    public void SaveBeginBombBreaker(int amount)
    {
        PlayerPrefs.SetInt("begin_bomb_breaker", amount);
    }
}
