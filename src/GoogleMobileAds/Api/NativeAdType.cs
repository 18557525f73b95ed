namespace GoogleMobileAds.Api
{
    /// <summary> Supported native ad types. </summary>
    public enum NativeAdType {
        /// <summary>
        /// The only member, so it is 0 and also the default value.
        /// </summary>
        CustomTemplate,
    }
}
