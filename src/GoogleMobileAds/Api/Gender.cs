namespace GoogleMobileAds.Api
{
    /// <summary>Constants for defining a user's gender to the Google Mobile Ads SDK.</summary>
    public enum Gender {
      /// <summary>
      /// Unknown is 0, so it is the default for an unset Gender.
      /// </summary>
      Unknown,
      Male,
      Female
    }
}
