// Stand-in for the ChartBoost Android plug-in (an ad service): shows no ad, it prints each
// interstitial it would show. Only a cached interstitial can be shown.
using UnityEngine;

public static class ChartBoostAndroid {
	static bool cached;

	public static void init(string appId, string appSignature) {
	}

	public static void onStart() {
	}

	public static void cacheInterstitial(string location) {
		cached = true;
	}

	public static void showInterstitial(string location) {
		if (cached) Debug.Log("ad: ChartBoost interstitial");
		cached = false;
	}
}
