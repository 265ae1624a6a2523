/*
 * Asks the current Android activity to show an ad, passing this object's name and "OnOguryAdFail"
 * as the failure method. That method runs the caller-set onOguryFail delegate, if any. instance
 * stays null until Start runs.
 */
using UnityEngine;

public class OguryAds : MonoBehaviour {
    public static OguryAds instance;
    public delegate void OnOguryFail();
    public OnOguryFail onOguryFail;

    void Start()
    {
        instance = this;
    }

    public void showAds()
    {
        Debug.Log("Ogury showAds");
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("showOguryAd", new object[] { this.name, "OnOguryAdFail" });
    }
    public void OnOguryAdFail()
    {
        Debug.Log("OnOguryAdFail");
        if (onOguryFail != null)
        {
            onOguryFail();
        }
    }
}
