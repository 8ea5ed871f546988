/*
 * Purchase outcomes: Failure is 0, then Success, Cancelled and InvalidProduct.
 */
namespace GoogleMobileAds.Api {
	public enum PurchaseResolutionType {
		Failure = 0,
		Success = 1,
		Cancelled = 2,
		InvalidProduct = 3,
	}
}
