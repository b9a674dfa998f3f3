namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface for the MobileAds class.
    /// </summary>
    public interface IMobileAdsClient
    {
        /// <summary>
        /// Initializes the Google mobile ads Unity plugin.
        /// </summary>
        /// <param name="appId">The advertising app identifier provided by admob.</param>
        void Initialize(string appId);

        /// <summary>
        /// Sets the application's volume. 1.0 for full volume. 0.0 for silence. Default is 1.0.
        /// </summary>
        /// <param name="volume">The app volume.</param>
        void SetApplicationVolume(float volume);
            
        /// <summary>
        /// Sets whether the app has been muted.
        /// </summary>
        /// <param name="muted">If set to <c>true</c> muted.</param>
        void SetApplicationMuted(bool muted);

        /// <summary>
        /// Sets whether the app should pause on iOS while a full screen ad is shown.
        /// </summary>
        /// <param name="pause">If set to <c>true</c> pause.</param>
        void SetiOSAppPauseOnBackground(bool pause);
    }
}
