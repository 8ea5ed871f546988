/*
 * A purchase result exposes its product id and can be finished.
 */
namespace GoogleMobileAds.Api {
	public interface IInAppPurchaseResult {
		string ProductId { get; }
		void FinishPurchase();
	}
}
