// Stand-in for the AdMob Android plug-in: a request loads one interstitial for that ad unit, ready
// until it is displayed. No network.
using System;

public static class AdMobAndroid {
	private static string loadedAdUnit;

	public static void requestInterstital(string adUnitId) {
		loadedAdUnit = adUnitId;
		Console.WriteLine("Interstitial requested for " + adUnitId);
	}

	public static bool isInterstitalReady() { return loadedAdUnit != null; }

	public static void displayInterstital() {
		Console.WriteLine("Interstitial shown for " + loadedAdUnit);
		loadedAdUnit = null;
	}
}
