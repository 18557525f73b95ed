namespace GoogleMobileAds.Api
{
    /// <summary> Constants for recording the different resolution types of an in-app purchase. </summary>
    public enum PurchaseResolutionType {
      /// <summary> Represents a failure in completing the purchase.</summary>
      Failure,
      /// <summary> Represents a successful purchase.</summary>
      Success,
      /// <summary> Represents a purchase that has been cancelled by the user.</summary>
      Cancelled,
      /// <summary> Represents an invalid purchase (e.g. a purchase that could not be verified.</summary>
      InvalidProduct
    }
}
