using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Denotes the position where banner view needs to be shown.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Position the AdView at the top of the screen.
        /// </summary>
        Top = 0,
    
        /// <summary>
        /// Position the AdView at the bottom of the screen.
        /// </summary>
        Bottom,
    
        /// <summary>
        /// Position the AdView at the top left corner of the screen.
        /// </summary>
        TopLeft,
    
        /// <summary>
        /// Position the AdView at the top right corner of the screen.
        /// </summary>
        TopRight,
    
        /// <summary>
        /// Position the AdView at the bottom left corner of the screen.
        /// </summary>
        BottomLeft,
    
        /// <summary>
        /// Position the AdView at the bottom right corner of the screen.
        /// </summary>
        BottomRight,
    
        /// <summary>
        /// Position the AdView at the center of the screen.
        /// </summary>
        Center
    }

    /// <summary>
    /// Enum returned by AdLoaders about the ad type which is being loaded.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// An ad loader that only supports CustomNativeTemplateAds.
        /// </summary>
        CustomTemplate,
    }

    /// <summary>
    /// Gender of a user.
    /// </summary>
    public enum Gender {
        /// <summary>
        /// Explicit numbers fix the integer behind each gender. Unknown is 0, so it is also what
        /// default(Gender) gives. Keep these values unchanged wherever a gender is stored or passed
        /// on as an integer.
        /// </summary>
        Unknown = 0,
        Male = 1,
        Female = 2
    }
}
