using UnityEngine;
using System.Collections.Generic;

public class RevMobAI : MonoBehaviour {

	private RevMob revmob;
	
	/// <summary>
	/// Keys are the platform names handed to RevMob.Start.
	/// </summary>
	private static readonly Dictionary<string, string> REVMOB_APP_IDS = new Dictionary<string, string>
	{
		{ "Android" 	, "YOUR_REVMOB_ANDROID_APP_ID" }, // replace with your Android app id
		{ "IOS"			, "YOUR_REVMOB_IOS_APP_ID" }, // replace with your IOS app id
	};
	
	void Awake()
	{
		// Started in Awake, so revmob exists before any Start or button can call onShowFullScreen.
		this.revmob = RevMob.Start(REVMOB_APP_IDS, "RevMob");
	}
	
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(gameObject.transform);
	}
	
	public void onShowFullScreen(){
		revmob.ShowFullscreen();
        Debug.Log("RevMob");
	}
}
