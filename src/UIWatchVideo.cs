using UnityEngine;

/// <summary>
/// The in-game watch-video button, which gives the level 5 more moves.
/// </summary>
public class UIWatchVideo : MonoBehaviour
{
    static UIWatchVideo instance;

    void Awake()
    {
        instance = this;
    }

    public static void hideBtn()
    {
        instance.gameObject.SetActive(false);
    }

    public static void addSteps()
    {
        Board.instance.moves += 5;
    }
}
