// Stand-in for the app store's billing service: it sells nothing. Every purchase answers unpaid; only
// a test's own call may set sells.
using UnityEngine;

public static class AppStore {
	internal static bool sells;

	public static void Purchase(string product, System.Action<string, bool> onResult) {
		Debug.Log("store: " + product + (sells ? " bought" : " unpaid"));
		onResult(product, sells);
	}
}
