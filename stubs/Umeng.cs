// Stand-in for the Umeng analytics SDK: an event is only logged.
namespace Umeng
{
    public static class Analytics
    {
        public static void Event(string eventId)
        {
            UnityEngine.Debug.Log("Umeng event " + eventId);
        }
    }
}
