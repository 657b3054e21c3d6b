namespace GoogleMobileAds.Api
{
    /// <summary>
    /// List of native ad types.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Native template 
        /// </summary>
        CustomTemplate,
    }
}
