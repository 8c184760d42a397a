// Stand-in for the Unity Ads service: an ad is always ready, and showing one returns at once.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        // Ads shown so far, for the host to show.
        public static int shown;

        public static bool IsReady()
        {
            return true;
        }

        public static void Show()
        {
            shown++;
        }
    }
}
