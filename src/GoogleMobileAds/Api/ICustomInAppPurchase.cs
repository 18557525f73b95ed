namespace GoogleMobileAds.Api
{
    /// <summary> Private interface for use with ICustomInAppPurchaseProcessor. </summary>
    /// <remarks> This interface can be used to record the resolution of in-app purchases
    /// that have been processed by an ICustomInAppPurchaseProcessor. </remarks>
    public interface ICustomInAppPurchase {

      /// <summary> Gets the associated product identifier. </summary>
      string ProductId {
        // Read-only. Each purchase passed to a processor must still have RecordResolution called
        // with its outcome.
        get;
      }

      /// <summary> Records resolution of this in-app purchase. </summary>
      /// <param name="resolution"> The PurchaseResolutionType passed in by in-app purchase. </param>
      /// <remarks> This method will typically called after being processed by the 
      /// implementation of ICustomInAppPurchaseProcessor, which would be specific
      /// to your monetization platform and pass back the purchase result as 
      /// PurchaseResolutionType. </remarks>
      void RecordResolution(PurchaseResolutionType resolution);
    }
}
