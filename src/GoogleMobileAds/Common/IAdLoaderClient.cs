/*
 * An internal ad loader contract: LoadAd takes an AdRequest, and results come back through a
 * failure event or a custom native template event.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
	internal interface IAdLoaderClient {
		event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;
		void LoadAd(AdRequest request);
	}
}
