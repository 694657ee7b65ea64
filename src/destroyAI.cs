using UnityEngine;

public class destroyAI : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Ignored while paused. The "boom" prefab spawns at the box position before the box is
	/// removed.
	/// </summary>
	void onClickBox(){
		if(simpleButton.bPause==false){
		GameObject bom = (GameObject)Instantiate(Resources.Load("boom"));
		bom.transform.position = gameObject.transform.position;
		
		Destroy(gameObject);
		
		GameObject music = GameObject.Find("music");
		MusicAI mus = (MusicAI)music.GetComponent("MusicAI");
		mus.onPlayStone();
		}
	}
	
	public void onDestroyObj(){
	}
}
