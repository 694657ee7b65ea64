using UnityEngine;

public class mapBtnAI : MonoBehaviour {
	
	public int level = 1;
	public bool islock = true;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void onStartGame(){
		// Locked buttons ignore clicks; the map screen sets islock.
		if(!islock){
			Application.LoadLevel(2);
			levelAI.currentLevel = level;
		}
	}
}
