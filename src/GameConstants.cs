public class GameConstants {

	// The same key that the ads read, so both gate the same ads.
	public static string remove_Ads_Preference_Tag = MoPubAds._RemoveAdPrefs;
}
