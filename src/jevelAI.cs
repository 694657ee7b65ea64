/*
 * Gives a collectible two spinning "shine" children on start. When something named "coins" hits
 * it, it spawns a "bonus" effect, destroys itself, sets levelAI.bJevel and plays a sound through
 * the MusicAI on the "music" object.
 */
using UnityEngine;

public class jevelAI : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		Vector3 pos = this.transform.position;
		pos.z+=0.1f;
		
		GameObject shineObj = (GameObject)Instantiate(Resources.Load("shine"));
		shineObj.transform.position = pos;
		
		shineObj.transform.parent = this.gameObject.transform;
		shineObj.name = "shine";
		
		GameObject shineObj2 = (GameObject)Instantiate(Resources.Load("shine"));
		shineObj2.transform.position = pos;
		
		shineObj2.transform.parent = this.gameObject.transform;
		shineObj2.name = "shine";
		
		// The second shine gets bFirst, so otherAnim spins it the opposite way to the first and
		// the two glows turn against each other.
		otherAnim anim = (otherAnim)shineObj2.GetComponent("otherAnim");
		anim.bFirst = true;
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}
	
	void OnCollisionEnter(Collision bam){
		if(bam.gameObject.name == "coins"){
			GameObject salutObj = (GameObject)Instantiate(Resources.Load("bonus"));
			salutObj.transform.position = this.gameObject.transform.position;
			Destroy(this.gameObject);
			levelAI.bJevel = true;
			
			GameObject muzObj = GameObject.Find("music");
			MusicAI muz = (MusicAI)muzObj.GetComponent("MusicAI");
			muz.onPlayJevel();
		}
	}
}
