using UnityEngine;

/// <summary>
/// The popup shown when a level is lost; a video buys 5 more moves and play goes on.
/// </summary>
public class UILosePopup : MonoBehaviour
{
    public static UILosePopup instance;

    void Awake()
    {
        instance = this;
    }

    public void Add5Moves()
    {
        Board.instance.moves += 5;
        gameObject.SetActive(false);
    }
}
