using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The popup before a level, where the player picks begin boosters: 1 five moves, 2 rainbow, 3 bomb.
/// </summary>
public class UILevelPopup : MonoBehaviour
{
    public Text number1;
    public Text number2;
    public Text number3;
    public GameObject add1;
    public GameObject add2;
    public GameObject add3;
    public GameObject watchVideoButton;
    /// <summary>
    /// Whether begin booster n is selected for the next level, at index n - 1.
    /// </summary>
    public bool[] beginBoosterSelected = new bool[3];

    public void BeginBoosterClick(int booster)
    {
        beginBoosterSelected[booster - 1] = true;
    }

    public void SetWatchVideoButtonInvisible()
    {
        watchVideoButton.SetActive(false);
    }
}
