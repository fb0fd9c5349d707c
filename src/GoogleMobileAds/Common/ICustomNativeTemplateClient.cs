using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// The keys used by GetText, GetImageByteArray and PerformClick come from
    /// GetAvailableAssetNames. Images come back as raw bytes.
    /// </summary>
    internal interface ICustomNativeTemplateClient
    {
        // Returns the ID that identifies the template of this ad.
        string GetTemplateId();

        // Returns the image data for the given asset key.
        byte[] GetImageByteArray(string key);

        // Returns all available asset names.
        List<string> GetAvailableAssetNames();

        // Returns the text for the given asset key.
        string GetText(string key);

        // Performs a click on the asset with the given name.
        void PerformClick(string assetName);

        // Notifies that the ad has been displayed.
        void RecordImpression();
    }
}
