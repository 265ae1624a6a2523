// Stand-in for Unity Ads: every placement is ready once Initialize has run, and a shown placement
// ends Finished when it was ready, else Failed.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static bool isInitialized;

        public static void Initialize(string gameId)
        {
            Debug.Log("Unity Ads initialized for game " + gameId);
            isInitialized = true;
        }

        public static bool IsReady(string placementId)
        {
            return isInitialized;
        }

        public static void Show(string placementId, ShowOptions showOptions = null)
        {
            ShowResult result = IsReady(placementId) ? ShowResult.Finished : ShowResult.Failed;
            Debug.Log("Unity Ads shows " + placementId + ": " + result);
            showOptions?.resultCallback?.Invoke(result);
        }
    }
}
