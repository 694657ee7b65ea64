/*
 * Sets up a play scene: it resets the per-level statics, loads the prefab "level"+currentLevel,
 * and counts score down by one every 0.2 seconds until it reaches zero or bLevelComplete is set. A
 * mouse release while paused waits 0.2 seconds of unscaled time and then sends onUnPause to the
 * "pause" object.
 */
using UnityEngine;

public class levelAI : MonoBehaviour {
	
	public static int currentLevel = 1;
	public static bool bLevelComplete;
	public static float score = 4000;
	public static bool bJevel;
	
	private GameObject scoreObj;
	private tk2dTextMesh txt;
	
	// Use this for initialization
	void Start () {
		
		GameObject[] salutObj = GameObject.FindGameObjectsWithTag("salut");
		foreach(GameObject item in salutObj){
			item.renderer.enabled = false;
		}
		
		bJevel = false;
		bLevelComplete = false;
		scoreObj = GameObject.Find("scoreObj");
		txt = (tk2dTextMesh)scoreObj.GetComponent("tk2dTextMesh");
		
		score = 4000;
		
		Physics.gravity = new Vector3(0, -40, 0);
		Instantiate(Resources.Load("level"+currentLevel));
		
		// onScore schedules itself again each time, so 4000 points at 0.2 s each drain in about
		// 800 seconds.
		Invoke("onScore",0.2f);
		
		GameObject numObj = GameObject.Find("levelNum");
		tk2dTextMesh txtg = (tk2dTextMesh)numObj.GetComponent("tk2dTextMesh");
		txtg.text = "Level "+currentLevel;
		txtg.Commit();
	}
	
	void onScore(){
		if(score > 0){
			if(!bLevelComplete){
				score--;
				txt.text = score.ToString();
				txt.Commit();
				Invoke("onScore",0.2f);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetMouseButtonUp(0)){
			GameObject[] tutObj = GameObject.FindGameObjectsWithTag("tut");
			foreach(GameObject item in tutObj){
				item.renderer.enabled = false;
			}
			
			if( simpleButton.bPause){
				// A tween to the current position moves nothing; it only acts as a timer, and
				// ignoretimescale lets it finish while timeScale is 0.
				iTween.MoveTo(this.gameObject,
							iTween.Hash("position",this.transform.position,"time",0.2f,"ignoretimescale",true,
								"oncomplete","onUnPause","oncompletetarget",this.gameObject));
			}
		}
	}							
	
	void onUnPause(){
		GameObject pauseObj = GameObject.Find("pause");
		pauseObj.SendMessage("onUnPause");
		
		Debug.Log("Touch");
	}
}
