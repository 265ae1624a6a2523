/*
 * Each map start initialises ads, if enabled, then requests the first-entry interstitial.
 */
using UnityEngine;

public class MapAds : MonoBehaviour {

    void Start()
    {
        if (Configure.instance.isShowAds)
        {
            AdsManager.Init();
            AdsManager.AdsOnEnterMap();
        }
    }
}
