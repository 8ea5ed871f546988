/*
 * Three bool fields, one for each native ad kind: custom template, app install and content.
 */
namespace GoogleMobileAds.iOS {
	public struct NativeAdTypes {
		public bool CustomTemplateAd;
		public bool AppInstallAd;
		public bool ContentAd;
	}
}
