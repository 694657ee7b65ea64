/*
 * Holds six assignable clips and plays each one as a one-shot on the object's AudioSource, so
 * sounds overlap instead of cutting each other off; coinAI reaches it through the music object.
 */
using UnityEngine;

public class MusicAI : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public AudioClip complete;
	public AudioClip bomb;
	public AudioClip stone;
	public AudioClip fail;
	public AudioClip jevel;
	public AudioClip good;
	
	public void onPlayBomb(){
		audio.PlayOneShot(bomb);
	}
	
	public void onPlayComplete(){
		audio.PlayOneShot(complete);
	}
	
	public void onPlayJevel(){
		audio.PlayOneShot(jevel);
	}
	
	public void onPlayStone(){
		audio.PlayOneShot(stone);
	}
	
	public void onPlayFail(){
		audio.PlayOneShot(fail);
	}
	public void onPlayGood(){
		audio.PlayOneShot(good);
	}
}
