// Stand-in for the MoPub ads plugin, not the plugin: each call prints "ad CALL ID" and does nothing more.
using System;

public enum MoPubAdPosition {
	BOTTOM_LEFT
}

public class MoPubAds {

	public static string _RemoveAdPrefs = "RemoveAds";
	public static string _bannerAdUnitId = "banner";
	public static string _interstitialOnStartId = "interstitialOnStart";
	public static string _interstitialOnGpEndId = "interstitialOnGpEnd";

	public static void initBanner(string adUnitId, MoPubAdPosition position) {
		Console.WriteLine("ad initBanner " + adUnitId + " " + position);
	}
	public static void loadAd(string adUnitId) {
		Console.WriteLine("ad loadAd " + adUnitId);
	}
	public static void showAd(string adUnitId) {
		Console.WriteLine("ad showAd " + adUnitId);
	}
	public static void showBanner() {
		Console.WriteLine("ad showBanner " + _bannerAdUnitId);
	}
	public static void hideBanner() {
		Console.WriteLine("ad hideBanner " + _bannerAdUnitId);
	}
}
