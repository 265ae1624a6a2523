using UnityEngine;

/// <summary>
/// The popup shown when a challenge is failed; a video buys 5 more moves and play goes on.
/// </summary>
public class UIChallengeLosePopup : MonoBehaviour
{
    public static UIChallengeLosePopup instance;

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
