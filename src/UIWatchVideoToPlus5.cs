using UnityEngine;

/// <summary>
/// Offers 5 more moves for a video when the level runs out of moves.
/// </summary>
public class UIWatchVideoToPlus5 : MonoBehaviour
{
    public static UIWatchVideoToPlus5 instance;

    void Awake()
    {
        instance = this;
    }

    public void reward5Moves()
    {
        Board.instance.moves += 5;
        gameObject.SetActive(false);
    }
}
