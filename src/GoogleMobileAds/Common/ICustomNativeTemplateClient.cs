using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface for CustomNative.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Gets the template Id of this CustomNativeTemplateAd.
        /// </summary>
        /// <returns>The template Id for this ad.</returns>
        string GetTemplateId();

        /// <summary>
        /// Gets the image asset for the provided key.
        /// </summary>
        /// <returns>The image asset for the provided key.</returns>
        /// <param name="key">Key.</param>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Gets the list of available asset names.
        /// </summary>
        /// <returns>The list of available assets.</returns>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Gets the text value for the specified key.
        /// </summary>
        /// <returns>The text value.</returns>
        /// <param name="key">Key.</param>
        string GetText(string key);

        /// <summary>
        /// Informs the Mobile Ads SDK that an asset was clicked.
        /// </summary>
        /// <param name="assetName">Asset name.</param>
        void PerformClick(string assetName);

        /// <summary>
        /// Records an impression.
        /// </summary>
        void RecordImpression();
    }
}
