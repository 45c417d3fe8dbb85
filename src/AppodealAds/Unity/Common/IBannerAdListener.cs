namespace AppodealAds.Unity.Common
{
    /// <summary>
    /// Receives display and click events for banner ads. Set an instance to <code>Appodeal.setBannerCallbacks(IBannerAdListener callbacks)</code> to listen for banner ad events.
    /// </summary>
    public interface IBannerAdListener
    {
        /// <summary>
        /// isPrecache tells whether the loaded banner is a precache one.
        /// </summary>
        void onBannerLoaded(bool isPrecache);

        void onBannerFailedToLoad();

        void onBannerShown();

        void onBannerClicked();
    }
}
