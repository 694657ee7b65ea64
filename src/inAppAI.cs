using UnityEngine;

public class inAppAI : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Survives scene loads, so this one instance outlives every scene change.
		DontDestroyOnLoad(gameObject);
	}
	
	/// <summary>
	/// Asks the store to sell the product; only a purchase it reports bought stores RemoveAds 1.
	/// </summary>
	public void GetMoney(string content) {
		AppStore.Purchase(content, onPurchase);
	}
	
	void onPurchase(string content, bool bought){
		Debug.Log(content + " bought: " + bought);
		if(bought){
			PlayerPrefs.SetInt("RemoveAds",1);
			PlayerPrefs.Save();
		}
	}
}
