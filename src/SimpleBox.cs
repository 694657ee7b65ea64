using UnityEngine;

public class SimpleBox : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Taps are ignored while the game is paused.
	/// </summary>
	void onDes(){
		if(simpleButton.bPause==false){
			Destroy(gameObject);
		}
	}
}
