/*
 * Contract for reading a loaded custom template ad's id, text and image assets by key, and
 * recording clicks and impressions.
 */
using System.Collections.Generic;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
	public interface ICustomNativeTemplateClient
	{
		string GetTemplateId();
		byte[] GetImageByteArray(string key);
		List<string> GetAvailableAssetNames();
		string GetText(string key);
		void PerformClick(string assetName);
		void RecordImpression();
	}
}
