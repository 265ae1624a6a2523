using UnityEngine;

/// <summary>
/// The player's lives, on the object "LifeBar".
/// </summary>
public class Life : MonoBehaviour
{
    public const string LIFE_KEY = "life";

    public void AddLife(int amount)
    {
        PlayerPrefs.SetInt(LIFE_KEY, PlayerPrefs.GetInt(LIFE_KEY) + amount);
    }
}
