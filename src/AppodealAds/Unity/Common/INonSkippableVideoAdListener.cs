namespace AppodealAds.Unity.Common
{
    /// <summary>
    /// Receives display and click events for non-skippable video ads. Set an instance to <code>Appodeal.setNonSkippableVideoCallbacks(INonSkippableVideoAdListener callbacks)</code> to listen for non-skippable video ad events.
    /// </summary>
    public interface INonSkippableVideoAdListener
    {
        void onNonSkippableVideoLoaded();
        void onNonSkippableVideoFailedToLoad();
        void onNonSkippableVideoShown();
        void onNonSkippableVideoFinished();
        /// <summary>
        /// finished reports whether the video played to the end before it was closed.
        /// </summary>
        void onNonSkippableVideoClosed(bool finished);
    }
}
