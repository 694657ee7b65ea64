/*
 * Moves a platform back and forth along one axis without end. Start picks the first leg from the
 * flags, and each iTween leg's oncomplete starts the opposite leg on this same object.
 */
using UnityEngine;

public class PlatformAI : MonoBehaviour {

	// Use this for initialization
	void Start () {
	// UpAndDown takes priority over RightAndLeft; if both are false the platform never moves.
	// UpOrRight picks the first direction.
	if(UpAndDown){
		if(UpOrRight){
			moveUp();
		}else{
			moveDown();
		}
	}else{
		if(RightAndLeft){
			if(UpOrRight){
			moveRight();
		}else{
			moveLeft();
		}}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public bool RightAndLeft;
	public bool UpOrRight;
	public bool UpAndDown = true;
	
	public float dis = 35f;
	public float speed = 2f;
	public float waitTime = 2f;

	void moveUp(){
		// Each leg waits waitTime, then travels dis units in speed seconds; with the defaults that
		// is a 2 s pause, then 35 units over 2 s.
		iTween.MoveBy(gameObject, iTween.Hash("y", dis, "time", speed, "easetype", "linear", "delay", waitTime, "oncomplete", "moveDown", "oncompletetarget", gameObject)); 
	}
	
	void moveDown(){
		iTween.MoveBy(gameObject, iTween.Hash("y", -dis, "time", speed, "easetype", "linear", "delay", waitTime, "oncomplete", "moveUp", "oncompletetarget", gameObject)); 
	}
	
	void moveRight(){
		iTween.MoveBy(gameObject, iTween.Hash("x", dis, "time", speed, "easetype", "linear", "delay", waitTime, "oncomplete", "moveLeft", "oncompletetarget", gameObject)); 
	}
	
	void moveLeft(){
		iTween.MoveBy(gameObject, iTween.Hash("x", -dis, "time", speed, "easetype", "linear", "delay", waitTime, "oncomplete", "moveRight", "oncompletetarget", gameObject)); 
	}
}
