// Stand-in for the MoPub ads SDK: ads are not rebuilt and there is no network here. It keeps which
// ad units are loaded and which ads requested, shows only a requested ad of a loaded unit, and
// prints what it does.
using System;
using System.Collections.Generic;

public static class MoPub {
	public static readonly HashSet<string> loadedAdUnits = new HashSet<string>(), requestedAds = new HashSet<string>();
	public static readonly List<string> shownAds = new List<string>();

	public static void loadInterstitialPluginsForAdUnits(string[] adUnitIds) {
		foreach (string id in adUnitIds) {
			loadedAdUnits.Add(id);
			Console.WriteLine("MoPub: loaded ad unit " + id);
		}
	}

	public static void requestInterstitialAd(string adUnitId, string keywords) {
		requestedAds.Add(adUnitId);
		Console.WriteLine("MoPub: requested an ad for " + adUnitId);
	}

	public static void showInterstitialAd(string adUnitId) {
		if (loadedAdUnits.Contains(adUnitId) && requestedAds.Remove(adUnitId)) {
			shownAds.Add(adUnitId);
			Console.WriteLine("MoPub: showing the ad of " + adUnitId);
		} else {
			Console.WriteLine("MoPub: no ad ready for " + adUnitId);
		}
	}
}
