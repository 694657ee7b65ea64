/*
 * Shows a remove-ads label that swaps between two sprites every second. It destroys itself on
 * Android or once the RemoveAds preference is nonzero. Its purchase handler asks the inApp
 * object's inAppAI for a product.
 */
using UnityEngine;

public class RemoveAds : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private bool bText;
	
	GameObject txtObj;
	
	// Use this for initialization
	private bool isAds = true;
	void Awake(){
		if(PlayerPrefs.HasKey("RemoveAds")){
			int t = PlayerPrefs.GetInt("RemoveAds");
				if(t==0){
					isAds = true;
				}else{
					isAds = false;	
				}
		}else{
			// The first run stores 0, so later reads of RemoveAds, here and in MenuAI, treat ads
			// as enabled.
			PlayerPrefs.SetInt("RemoveAds",0);
		}
	}
	
	void Start () {
		txtObj = GameObject.Find("txt");
		
		if(isAds==false){
			Destroy(gameObject);
		}
	
		if(Application.platform==RuntimePlatform.Android){
			Destroy(gameObject);
		}
		Invoke("onSetText",1f);
	}
	
	void onSetText(){
		tk2dSprite txt = (tk2dSprite) txtObj.GetComponent("tk2dSprite");
		// Toggling on each call alternates adsTxt2 and adsTxt1, and the re-Invoke keeps the
		// one-second cycle going.
		bText =! bText;
		if(bText==true){
			txt.SetSprite("adsTxt2");
		}else{
			txt.SetSprite("adsTxt1");
		}
		txt.Build();
		Invoke("onSetText",1f);
	}
	
	void onRemoveAds(){
		Debug.Log("RemoveAds");
		GameObject box = GameObject.Find("inApp");
		inAppAI libAI = (inAppAI)box.GetComponent("inAppAI");
		libAI.GetMoney("RemoveAds_Dragon");
	}
}
