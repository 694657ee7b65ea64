using UnityEngine;

public class rainAI : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		// Removes the spawned object four seconds after it appears.
		Invoke("onDestroy",4.0f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void onDestroy(){
		Destroy(this.gameObject);
	}
}
