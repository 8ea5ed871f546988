// Stands in for Chartboost, an ad service: no ad is cached or shown; each call prints one line.
namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;

		CBLocation(string name) { this.name = name; }

		public override string ToString() => name;
	}

	public static class Chartboost
	{
		public static void cacheInterstitial(CBLocation location) => System.Console.WriteLine($"Chartboost interstitial cached at {location}");
		public static void showInterstitial(CBLocation location) => System.Console.WriteLine($"Chartboost interstitial shown at {location}");
	}
}
