// Stand-in for the MoPub ad service, not the service itself: the members the scripts call, and
// no ads are ever loaded or shown.
public enum MoPubAdPosition { BOTTOM_CENTER }

public static class MoPubAds
{
	public static string _bannerAdUnitId = "banner";
	public static string _interstitialOnGpEndId = "interstitial-on-game-end";
	public static string _interstitialOnSelectionId = "interstitial-on-selection";
	public static string _interstitialOnGpExitId = "interstitial-on-exit";

	public static void initBanner(string adUnitId, MoPubAdPosition position) { }
	public static void loadAd(string adUnitId) { }
	public static void showAd(string adUnitId) { }
	public static void showBanner() { }
	public static void hideBanner() { }
}
