namespace AppodealAds.Unity.Common
{
    /// <summary>
    /// Receives load, display and reward events for rewarded video ads. Set an instance to <code>Appodeal.setRewardedVideoCallbacks(IRewardedVideoAdListener callbacks)</code> to listen for rewarded video ad events.
    /// </summary>
    public interface IRewardedVideoAdListener
    {
        void onRewardedVideoLoaded();
        void onRewardedVideoFailedToLoad();
        void onRewardedVideoShown();
        /// <summary>
        /// amount and name describe the reward the video pays out.
        /// </summary>
        void onRewardedVideoFinished(int amount, string name);
        void onRewardedVideoClosed(bool finished);
    }
}
