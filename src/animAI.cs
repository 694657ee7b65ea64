using UnityEngine;

public class animAI : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Removes itself 0.65 seconds after spawning.
		Invoke("onDestroyAnim", 0.65f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void onDestroyAnim(){
		Destroy(gameObject);
	}
}
