namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the resolution of the completed purchase.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Indicates that the purchase has failed.
        /// </summary>
        Failure,

        /// <summary>
        /// Indicates the purchase has succeeded.
        /// </summary>
        Success,

        /// <summary>
        /// Indicates the purchase has been canceled.
        /// </summary>
        Cancelled,

        /// <summary>
        /// Indicates the product has been determined as invalid.
        /// </summary>
        InvalidProduct,
    }
}
