namespace AppodealAds.Unity.Common
{
    /// <summary>
    /// The platform side of the plugin; Appodeal hands each call on to one instance of it.
    /// </summary>
    public interface IAppodealAdsClient
    {
        void initialize(string appKey, int adTypes);
        void setTesting(bool test);
        void disableLocationPermissionCheck();
        void setRewardedVideoCallbacks(IRewardedVideoAdListener listener);
        bool isLoaded(int adTypes);
        void show(int adTypes);
        void show(int adTypes, string placement);
        void hide(int adTypes);
    }
}
