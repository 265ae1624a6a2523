using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The map scene's controller, on the object "MapScene".
/// </summary>
public class MapScene : MonoBehaviour
{
    public Text coinAmountLabel;

    public void UpdateCoinAmountLabel()
    {
        coinAmountLabel.text = GameData.instance.GetPlayerCoin().ToString();
    }
}
