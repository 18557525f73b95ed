using UnityEngine;


namespace GoogleMobileAds.Api
{
    /// <summary> Interface for processing in-app purchases from the Google Play Store. </summary>
    public interface IDefaultInAppPurchaseProcessor {

      /// <summary> Processes an in-app purchase. </summary>
      /// <param name="result"> IInAppPurchaseResult. </param>
      void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

      /// <summary> Returns true if the purchase has been completed. </summary>
      /// <param name="sku"> The string representation.</param>
      /// <remarks> This method may place an expiration on reported purchases to prevent
      /// fraud on these types of verifications, as well as take a security cautious approach by
      /// defaulting to return false if unsure if a purchase has occured. </remarks>
      bool IsValidPurchase(string sku);


      /// <summary> Gets the Base-64 Play Store Public Key if it's present. </summary>
      /// <remarks> If the public key to verify the Play Store transaction with is not available
      /// to the client, use this method to set the public key into the Google Mobile Ads SDK.
      /// </remarks>
      string AndroidPublicKey {
        // Read-only and Base-64 encoded. It is used to verify Play Store transactions and is only
        // needed when the client does not already hold that key.
        get;
      }
    }
}
