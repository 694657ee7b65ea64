using UnityEngine;

public class bonusAI : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The bonus effect removes itself 1.36 seconds after spawning.
		Invoke("onDes",1.36f);	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void onDes(){
		Destroy(gameObject);
	}
}
