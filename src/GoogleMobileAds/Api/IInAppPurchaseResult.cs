/*
 * Declares a completed purchase result with a product id and a FinishPurchase call.
 */
namespace GoogleMobileAds.Api
{
    public interface IInAppPurchaseResult
    {
        string ProductId { get; }

        void FinishPurchase();
    }
}
