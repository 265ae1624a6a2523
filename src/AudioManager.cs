using UnityEngine;

/// <summary>
/// Plays the game's sound effects through the AudioSource on its object.
/// </summary>
public class AudioManager : MonoBehaviour
{
    public static AudioManager instance;

    public AudioClip coinPayClip;

    void Awake()
    {
        instance = this;
    }

    public void CoinPayAudio()
    {
        GetComponent<AudioSource>().PlayOneShot(coinPayClip);
    }
}
