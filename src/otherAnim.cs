/*
 * Runs a looping animation chosen by the object's name. "krilo" flaps through chained rotate
 * tweens, "shine" pulses in scale and spins in Update, the smoke particle system toggles its
 * emission every 4 seconds, and "leg" rises 4 units in a looping tween that adds shakeAI to "play"
 * on each cycle. Any other name gets no animation.
 */
using UnityEngine;

public class otherAnim : MonoBehaviour {
	
	public bool bFirst;
	private bool canRot = true;
	/// <summary>
	/// For example, calls 1 to 3 of rotateForward each start a 0.2-turn flap. Call 4 starts none,
	/// resets count and waits 4 seconds for canRotF to restart the chain.
	/// </summary>
	private int count;
	// Use this for initialization
	void Start () {
		if(this.gameObject.name == "krilo"){
			rotateForward();
		}
		
		if(this.gameObject.name == "shine"){
			scaleBack();
		}
		
		if(this.gameObject.name == "Simple Smoke Particle System"){
			// Emission is turned off first so that the immediate onEmmit toggle turns it on; after
			// that it flips every 4 seconds.
			this.particleEmitter.emit = false;
			onEmmit();
		}
		
		if(this.gameObject.name == "leg"){
			Vector3 pos = this.gameObject.transform.position;
			pos.y+=4;
			
			iTween.MoveTo(this.gameObject,
							iTween.Hash("position",pos,"time",1.0f,"easetype","linear",
							"delay",4,"looptype","loop","oncomplete","onBoom","oncompletetarget",this.gameObject));
		}
	}
	
	void onBoom(){
		GameObject stateObj = GameObject.Find("play");
		stateObj.AddComponent("shakeAI");
	}
	
	void onEmmit(){
		this.particleEmitter.emit = !this.particleEmitter.emit;
		
		Invoke("onEmmit",4.0f);
	}
	
	void canRotF(){
		canRot = true;
		rotateForward();
	}
	
	void rotateForward(){
		count++;
		
		if(count > 3){
			canRot = false;
			Invoke("canRotF",4.0f);
			count = 0;
		}
		
		if(canRot){
			iTween.RotateBy(this.gameObject,
					iTween.Hash("z",0.2f,"time",0.15f,"easetype","linear",
						"oncomplete","rotateBack","oncompletetarget",this.gameObject));
		}
	}
	
	void rotateBack(){
		iTween.RotateBy(this.gameObject,
					iTween.Hash("z",-0.2f,"time",0.15f,"easetype","linear",
						"oncomplete","rotateForward","oncompletetarget",this.gameObject));
	}
	
	void scaleBack(){
		iTween.ScaleTo(this.gameObject,
					iTween.Hash("scale", new Vector3(0.5f,0.5f,0.5f),"time",1.0f,"easetype","linear",
						"oncomplete","scaleNormal","oncompletetarget",this.gameObject));
	}
	
	void scaleNormal(){
		iTween.ScaleTo(this.gameObject,
					iTween.Hash("scale", new Vector3(0.9f,0.9f,0.9f),"time",1.0f,"easetype","linear",
						"oncomplete","scaleBack","oncompletetarget",this.gameObject));
	}
	
	// Update is called once per frame
	void Update () {
	
		if(this.gameObject.name == "shine"){
			Vector3 angle = this.gameObject.transform.eulerAngles;
			
			// bFirst picks the direction at 2 degrees per frame, so the spin speed follows the
			// frame rate.
			if(bFirst){
				angle.z+=2;
			}else{
				angle.z-=2;
			}
			
			this.gameObject.transform.eulerAngles = angle;
		}
	}
}
