/*
 * Reads a custom native template ad: its template id, its asset names, and text or image bytes by
 * key. It can also perform a click on a named asset and record an impression.
 */
using System.Collections.Generic;

namespace GoogleMobileAds.Common {
	internal interface ICustomNativeTemplateClient {
		string GetTemplateId();
		byte[] GetImageByteArray(string key);
		List<string> GetAvailableAssetNames();
		string GetText(string key);
		void PerformClick(string assetName);
		void RecordImpression();
	}
}
