namespace GoogleMobileAds.Api
{
    /// <summary> Interface for accessing the result of an in-app purchase from Play Store. </summary>
    public interface IInAppPurchaseResult {

      /// <summary> Gets the product identifier associated with the in-app purchas </summary>
      string ProductId {
        // Read-only; names the product that FinishPurchase consumes.
        get;
      }

      /// <summary> Consumes an in-app purchase item. </summary>
      void FinishPurchase();
    }
}
