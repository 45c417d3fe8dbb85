/*
 * Builds the ads client: every call returns a new Android Appodeal client, with no platform check.
 */
using AppodealAds.Unity.Android;

namespace AppodealAds.Unity
{
    internal class AppodealAdsClientFactory
    {      

        internal static AppodealAds.Unity.Common.IAppodealAdsClient GetAppodealAdsClient()
        {
                return new AndroidAppodealClient();
        }
    }
}
