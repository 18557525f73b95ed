using UnityEngine;
using GoogleMobileAds.Common;


namespace GoogleMobileAds.Api
{
    /// <summary> Represents a location on the screen. </summary>
    /// <remarks> An instance of this enumeration is passed into a <see cref="BannerView"/> 
    /// constructor to define where the ad should be placed. </remarks>
    public enum AdPosition {
      /// <summary> Represents the top of the screen. </summary>
      Top,
      /// <summary> Represents the bottom of the screen. </summary>
      Bottom,
      /// <summary> Represents the top-left corner of the screen. </summary>
      TopLeft,
      /// <summary> Represents the top-right corner of the screen. </summary>
      TopRight,
      /// <summary> Represents the bottom-left corner of the screen. </summary>
      BottomLeft,
      /// <summary> Represents the bottom-right corner of the screen. </summary>
      BottomRight,
      /// <summary> Represents the center of the screen. </summary>
      Center
    }
}
