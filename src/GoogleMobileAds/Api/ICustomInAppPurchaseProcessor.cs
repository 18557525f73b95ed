using UnityEngine;


namespace GoogleMobileAds.Api
{
    /// <summary> Interface for processing in-app purchases via ad networks. </summary>
    /// <remarks> The active implementation of this interface will be set  and must be 
    /// explicitly instantiated by you before using a custom ad network. </remarks>
    public interface ICustomInAppPurchaseProcessor {

      /// <summary> Processes an in-app purchase. </summary>
      /// <param name="purchase"> ICustomInAppPurchase asset that was passed in and should 
      ///  be recorded as the in-app purchase result. </param>
      /// <remarks> This interface's implementation would be specific to your monetization
      /// platform and an ICustomInAppPurchase would be passed in to be completed. 
      /// An ICustomInAppPurchase object passed in to this method must have its 
      /// RecordResolution(PurchaseResolutionType) method called with the result of 
      /// the purchase. </remarks>
      void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
