namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the gender of a user.
    /// </summary>
    public enum Gender
    {
        /// <summary>Unknown gender.</summary>
        Unknown,

        /// <summary>Male gender.</summary>
        Male,

        /// <summary>Female gender.</summary>
        Female
    }
}
