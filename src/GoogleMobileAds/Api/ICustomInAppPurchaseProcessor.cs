/*
 * Takes one ICustomInAppPurchase to handle.
 */
namespace GoogleMobileAds.Api {
	public interface ICustomInAppPurchaseProcessor {
		void ProcessInAppPurchase(ICustomInAppPurchase purchase);
	}
}
