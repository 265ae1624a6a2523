using UnityEngine;

/// <summary>
/// The level's board; holds the moves left, which the video rewards add to.
/// </summary>
public class Board : MonoBehaviour
{
    public static Board instance;

    public int moves;

    void Awake()
    {
        instance = this;
    }
}
