using UnityEngine;

/// <summary>
/// The lucky wheel popup.
/// </summary>
public class UIWheelPopup : MonoBehaviour
{
    public bool isNextSpinFree;

    public void freeAgainBecauseOfVideo()
    {
        isNextSpinFree = true;
    }
}
