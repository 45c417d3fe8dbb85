/*
 * Gives the game one static entry point for ads. The first call of any method creates the platform
 * client through AppodealAdsClientFactory, and every method passes its arguments unchanged to that
 * cached client. Ad types are bit masks combined with |, so one initialize, isLoaded or show call
 * can cover several types.
 */
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity.Api
{
    /// <summary>
    /// The plugin's static API. Ad types are bit flags and combine with |.
    /// </summary>
    public class Appodeal
    {
        public const int INTERSTITIAL = 3;
        public const int BANNER = 4;
        public const int BANNER_TOP = 16;
        public const int REWARDED_VIDEO = 128;

        /// <summary>
        /// Null until first use, then created once and reused, so every call and every registered
        /// callback reaches the same client.
        /// </summary>
        private static IAppodealAdsClient client;

        private static IAppodealAdsClient getInstance()
        {
            if (client == null)
            {
                client = AppodealAdsClientFactory.GetAppodealAdsClient();
            }
            return client;
        }

        public static void initialize(string appKey, int adTypes)
        {
            getInstance().initialize(appKey, adTypes);
        }

        public static void setTesting(bool test)
        {
            getInstance().setTesting(test);
        }

        public static void disableLocationPermissionCheck()
        {
            getInstance().disableLocationPermissionCheck();
        }

        public static void setRewardedVideoCallbacks(IRewardedVideoAdListener listener)
        {
            getInstance().setRewardedVideoCallbacks(listener);
        }

        public static bool isLoaded(int adTypes)
        {
            return getInstance().isLoaded(adTypes);
        }

        public static void show(int adTypes)
        {
            getInstance().show(adTypes);
        }

        public static void show(int adTypes, string placement)
        {
            getInstance().show(adTypes, placement);
        }

        public static void hide(int adTypes)
        {
            getInstance().hide(adTypes);
        }
    }
}
