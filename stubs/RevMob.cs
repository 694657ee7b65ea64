// Stand-in for the RevMob ad SDK (an ad service): shows no ad, it prints each one it would show.
using System.Collections.Generic;
using UnityEngine;

public class RevMob {
	public static RevMob Start(Dictionary<string, string> appIds, string objectName) {
		return new RevMob();
	}

	public void ShowFullscreen() {
		Debug.Log("ad: RevMob fullscreen");
	}
}
