/*
 * Makes an explosive. On start it attaches a "bomb" child slightly in front of it. When not
 * paused, onBoom spawns rock rain and plays a bomb sound. It then pushes each rigidbody tagged
 * "obj" outward, calls onDestroyObj on those named "destroy", shows a blast, shakes the main
 * camera and removes itself.
 */
using UnityEngine;

public class tntAI : MonoBehaviour {
	public float radius = 300.0f;
	public float power = 100000.0f;
	
	// Use this for initialization
	void Start () {
		
		GameObject bombObj = (GameObject)Instantiate(Resources.Load("bomb"));
		Vector3 pos = this.gameObject.transform.position;
		pos.z-=0.1f;
		bombObj.transform.position = pos;
		bombObj.transform.parent = this.gameObject.transform;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void onBoom(){
		if(!simpleButton.bPause){
			
			Instantiate(Resources.Load("stonesRain"));
			
			GameObject muzObj = GameObject.Find("music");
			MusicAI muz = (MusicAI)muzObj.GetComponent("MusicAI");
			muz.onPlayBomb();
			
			Vector3 pos = this.transform.position;
			
			GameObject[] destObj = GameObject.FindGameObjectsWithTag("obj");
			foreach (GameObject kubik in destObj){
	        	if(kubik){
					Debug.Log("hit");
	        		if(kubik.rigidbody){
	          			// With radius 300 and an upwards modifier of 3, bodies are lifted as well
	          			// as pushed; bodies more than 300 units away get no force.
	          			kubik.rigidbody.AddExplosionForce(power, pos, radius, 3.0f);
						Debug.Log("boomer");
						
						if(kubik.name == "destroy"){
							destroyAI anim = (destroyAI)kubik.GetComponent("destroyAI");
							anim.onDestroyObj();
						}
	        		}
	        	}
	      	}
			
			GameObject boomObj = (GameObject)Instantiate(Resources.Load("tntAnim"));
			boomObj.transform.position = this.gameObject.transform.position;
			
			GameObject camObj = GameObject.Find("Main Camera");
			camObj.AddComponent("shakeAI");
			
			Destroy(this.gameObject);
		}
	}
}
