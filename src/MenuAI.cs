/*
 * On menu start, shows a RevMob ad while RemoveAds is 0 and seeds first-run progress: score 0,
 * aveLevel 1 and thirty zeroed j keys. It also removes the gc object on Android and the close
 * object on iPhone.
 */
using UnityEngine;

public class MenuAI : MonoBehaviour {

	// Use this for initialization
	void Start () {
		int RemoveAds0 = PlayerPrefs.GetInt("RemoveAds");
		if(RemoveAds0==0){
		    Main.onRevMob();
		}
		// The presence of aveLevel shows that seeding already ran, so existing progress is not
		// overwritten.
		if (!PlayerPrefs.HasKey("aveLevel")){
			PlayerPrefs.SetInt("score", 0);
			PlayerPrefs.SetInt("aveLevel", 1);
			for (int i=1; i<=30; i++){
				PlayerPrefs.SetInt("j"+i.ToString(), 0);
			}
		}
	
		GameObject gc = GameObject.Find("gc");
		if(Application.platform==RuntimePlatform.Android && gc){
			Destroy(gc);
		}
		
		GameObject close = GameObject.Find("close");
		if(Application.platform==RuntimePlatform.IPhonePlayer && close){
			Destroy(close);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
