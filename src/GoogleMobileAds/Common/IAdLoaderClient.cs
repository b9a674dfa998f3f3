using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface for AdLoaders.
    /// </summary>
    public interface IAdLoaderClient
    {
        /// <summary>
        /// Gets or sets the action to be executed when an ad fails to load.
        /// </summary>
        event EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        ///  Gets or sets the action to be executed when a CustomNativeTemplateAd is loaded.
        /// </summary>
        event EventHandler<GoogleMobileAds.Api.CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Loads an ad with the given <c>AdRequest</c>.
        /// </summary>
        /// <param name="request">The <c>AdRequest</c> to use when loading an ad.</param>
        void LoadAd(GoogleMobileAds.Api.AdRequest request);
    }
}
