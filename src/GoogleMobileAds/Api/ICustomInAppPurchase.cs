/*
 * A purchase exposes its product id and takes back a PurchaseResolutionType outcome.
 */
namespace GoogleMobileAds.Api {
	public interface ICustomInAppPurchase {
		string ProductId { get; }
		void RecordResolution(PurchaseResolutionType resolution);
	}
}
