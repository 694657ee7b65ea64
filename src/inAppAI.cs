using UnityEngine;

public class inAppAI : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Survives scene loads, so this one instance outlives every scene change.
		DontDestroyOnLoad(gameObject);
	}
	
	public void GetMoney(string content) {
	}
}
