// Stands in for Google Mobile Ads, an ad service: no ad is fetched or shown; each load, show and
// hide prints one line saying what it did.
using System;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest
	{
		bool childDirected;

		public override string ToString() => "tagged child-directed: " + childDirected;

		public class Builder
		{
			bool childDirected;

			public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment)
			{
				childDirected = tagForChildDirectedTreatment;
				return this;
			}

			public AdRequest Build() => new AdRequest { childDirected = childDirected };
		}
	}

	public class BannerView
	{
		readonly string adUnitId;
		readonly AdPosition position;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.position = position;
		}

		public void LoadAd(AdRequest request) => Console.WriteLine($"AdMob banner {adUnitId} at {position}: loaded, {request}");
		public void Show() => Console.WriteLine($"AdMob banner {adUnitId} at {position}: shown");
		public void Hide() => Console.WriteLine($"AdMob banner {adUnitId} at {position}: hidden");
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			Console.WriteLine($"AdMob interstitial {adUnitId}: loaded, {request}");
		}

		// A loaded interstitial shows once; it must be loaded again before it can show again.
		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			Console.WriteLine($"AdMob interstitial {adUnitId}: shown");
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs { }

	public class CustomNativeEventArgs : EventArgs { }
}
