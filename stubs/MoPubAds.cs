// A plain stand-in for the MoPub ad SDK: there is no ad server here, so each call prints one line
// saying what it would do.
using UnityEngine;

public enum MoPubAdPosition
{
	TopLeft,
}

public static class MoPubAds
{
	public static string _bannerAdUnitId = "banner";
	public static string _interstitialOnGpEndId = "interstitialOnGpEnd";
	public static string _interstitialOnExit = "interstitialOnExit";
	public static string _interstitialOnSelectionId = "interstitialOnSelection";

	public static void initBanner(string adUnitId, MoPubAdPosition position)
	{
		Debug.Log("ad: would make the banner " + adUnitId + " at " + position);
	}

	public static void loadAd(string adUnitId) { Debug.Log("ad: would load the interstitial " + adUnitId); }
	public static void showAd(string adUnitId) { Debug.Log("ad: would show the interstitial " + adUnitId); }
	public static void showBanner() { Debug.Log("ad: would show the banner"); }
	public static void hideBanner() { Debug.Log("ad: would hide the banner"); }
}
