// Stand-in for the game's Android activity with its ad SDKs, reached through the Android bridge by
// method name. An ad unit that is loaded stays loaded once shown, the activity reloading it. No
// Ogury ad is ever loaded here.
using System.Collections.Generic;
using UnityEngine;

namespace com.unity3d.player
{
    public class UnityPlayerActivity
    {
        HashSet<string> loadedAdUnits = new HashSet<string>();

        public void loadInterstitialAd(string adUnitId)
        {
            Debug.Log("Activity loadInterstitialAd " + adUnitId);
            loadedAdUnits.Add(adUnitId);
        }

        public void laodRewardVideo(string adUnitId)
        {
            Debug.Log("Activity laodRewardVideo " + adUnitId);
            loadedAdUnits.Add(adUnitId);
        }

        public bool isIntersittialAdLoaded(string adUnitId)
        {
            Debug.Log("Activity isIntersittialAdLoaded " + adUnitId);
            return loadedAdUnits.Contains(adUnitId);
        }

        public bool isRewardVideoLoaded(string adUnitId)
        {
            Debug.Log("Activity isRewardVideoLoaded " + adUnitId);
            return loadedAdUnits.Contains(adUnitId);
        }

        public void showInterstitialAd(string scene, string callback, string adUnitId)
        {
            Debug.Log("Activity showInterstitialAd " + adUnitId);
            Show(scene, callback, adUnitId);
        }

        public void showRewardVideo(string scene, string callback, string adUnitId)
        {
            Debug.Log("Activity showRewardVideo " + adUnitId);
            Show(scene, callback, adUnitId);
        }

        public void showOguryAd(string objectName, string failureMethod)
        {
            Debug.Log("Activity showOguryAd: no Ogury ad is loaded");
            SendMessage(objectName, failureMethod, null);
        }

        void Show(string scene, string callback, string adUnitId)
        {
            if (!loadedAdUnits.Contains(adUnitId))
            {
                Debug.Log("Activity: " + adUnitId + " is not loaded, nothing is shown");
                return;
            }
            if (callback != string.Empty)
            {
                SendMessage(scene, callback, adUnitId);
            }
        }

        /// <summary>Sends a method by name to a game object, as UnitySendMessage does.</summary>
        static void SendMessage(string objectName, string methodName, string value)
        {
            GameObject target = GameObject.Find(objectName);
            if (target == null)
            {
                Debug.Log("SendMessage: object " + objectName + " not found");
                return;
            }
            target.SendMessage(methodName, value);
        }
    }
}
