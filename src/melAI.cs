/*
 * Spins an object without end about z when Right or Left is set. The rigidbody is made kinematic
 * so physics does not move it, and one full turn takes speed seconds, clockwise for Right.
 */
using UnityEngine;

public class melAI : MonoBehaviour {

	public bool Right;
	public bool Left;
	
	public bool free = true;
	public float speed = 1.2f;
	
	// Use this for initialization
	void Start () {
	
		if(Right || Left){
			gameObject.rigidbody.isKinematic = true;
			if(Right){
				startRight();
			}
			
			if(Left){
				startLeft();
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void startLeft(){
		iTween.RotateBy(gameObject,iTween.Hash("z",1,"time",speed,"easetype","linear","looptype","loop"));
	}
	
	void startRight(){
		iTween.RotateBy(gameObject,iTween.Hash("z",-1,"time",speed,"easetype","linear","looptype","loop"));
	}
}
