/*
 * Drives a level's ending from the coin. Falling below y -65 runs the fail sequence. Touching
 * partMain starts a chain of timers and iTween callbacks: onAnimate, onOpenEgg, getChild,
 * moveHero, onLevelComplete, onScore and onJevel. Both paths set levelAI.bLevelComplete and
 * destroy every child of the level-tagged object except hero. bFirstClear carries the first-clear
 * result from the collision to onScore.
 */
using UnityEngine;

public class coinAI : MonoBehaviour {

	/// <summary>
	/// Set only when this clear raises aveLevel; onScore reads it to decide whether to bank the
	/// score.
	/// </summary>
	private bool bFirstClear;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		Vector3 pos = gameObject.transform.position;
  		// Checked every frame; Destroy(gameObject) below takes effect at frame end, so the fail
  		// branch runs once.
  		if(pos.y<-65){
			levelAI.bLevelComplete = true;
			GameObject d = GameObject.FindGameObjectWithTag("level");
			// Destroy is deferred to the end of the frame, so the loop still visits every child.
			foreach (Transform child in d.transform){
   				if(child){
					GameObject childGameObject = child.gameObject;
  					if(childGameObject)
    					if(childGameObject.name!="hero"){
							Destroy(childGameObject);
						}
					}
			}
	
			GameObject fail = GameObject.Find("fail");
			Vector3 g = fail.transform.position;
			g.y-=70;
			iTween.MoveTo(fail, iTween.Hash("position", g, "time", 2, "easetype", "easeOutBounce")); 
			Destroy(gameObject);
			GameObject fon = GameObject.Find("fon");
			tk2dSprite ts = (tk2dSprite) fon.GetComponent("tk2dSprite");
			ts.color = new Color(0.5f,0.5f,0.5f,1f);
			ts.Build();
			
			GameObject btnPause = GameObject.Find("pause");
			Destroy(btnPause);
		
			GameObject fireParticle = GameObject.Find("Fire Particle System");
			Destroy(fireParticle);
			
			GameObject music = GameObject.Find("music");
			MusicAI mus = (MusicAI)music.GetComponent("MusicAI");
			mus.onPlayFail();
  		}
	}
	
	void OnCollisionEnter (Collision bam) {
		if (bam.gameObject.name=="partMain") {
			Invoke("onAnimate", 0.2F);
			GameObject music = GameObject.Find("music");
			MusicAI mus = (MusicAI)music.GetComponent("MusicAI");
			mus.onPlayGood();
			
			levelAI.bLevelComplete = true;
			int aveLevel = PlayerPrefs.GetInt("aveLevel");
			// Progress advances only when the cleared level equals the highest unlocked one:
			// clearing level 5 with aveLevel 5 stores 6, while replaying level 3 leaves it
			// unchanged.
			if(aveLevel == levelAI.currentLevel){
				aveLevel++;
				PlayerPrefs.SetInt("aveLevel",aveLevel);
				PlayerPrefs.Save();
				bFirstClear = true;
			}

			if(levelAI.bJevel==false){
				GameObject jOb = GameObject.Find("jevejC");
				Destroy(jOb);
			}
			// Removing the collider and rigidbody stops physics, so the coin then moves only as a
			// child of hero.
			SphereCollider spCol = (SphereCollider)gameObject.GetComponent("SphereCollider");
			Destroy(spCol);
			Rigidbody rBody = (Rigidbody)gameObject.GetComponent("Rigidbody");
			Destroy(rBody);
			GameObject hero = GameObject.Find("hero");
			gameObject.transform.parent = hero.transform;
    	}
	}
	
	void onAnimate(){
		iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-2.03f,1.58f,-1.646878f), "time", 0.2f, "easetype", "linear", "islocal" , true,"oncomplete", "onOpenEgg", "oncompletetarget", gameObject)); 
	}
	
	void	onOpenEgg() {
		GameObject hero = GameObject.Find("hero");
		Vector3 f = gameObject.transform.position;
		GameObject egg = (GameObject)Instantiate(Resources.Load("egg"));
		egg.transform.position = gameObject.transform.position;
		egg.transform.parent = hero.transform;
		// The egg spawns at the coin's spot, then the coin is pushed 50 units along z.
		f.z+=50;
		gameObject.transform.position = f;
		egg.transform.localPosition = new Vector3(-1.07f, 3.87f,-1.646878f);
		Invoke("getChild",0.3f);
	}
	
	void	getChild() {
		GameObject child   =  (GameObject)Instantiate(Resources.Load("child"));
		GameObject hero = GameObject.Find("hero");
		child.transform.parent = hero.transform;
		child.transform.localPosition  = new Vector3(-2.89f , 3.6f, 0.500641f);
		Vector3 f = child.transform.position;
		// The child is lowered 7 units and then springs back to its placed position over 1 s.
		f.y-=7;
		child.transform.position = f;
		f.y+=7;
		iTween.MoveTo(child,iTween.Hash("position", f, "time", 1, "easetype", "spring")); 
		
		Invoke("moveHero",2f);
	}
	
	void	moveHero () {
		GameObject hero = GameObject.Find("hero");
		Vector3 f = hero.transform.position;
		// Hero moves 125 units left over 4 s, and onLevelComplete runs when it arrives.
		f.x-=125;
		iTween.MoveTo(hero,iTween.Hash("position", f, "time", 4, "easetype", "linear", "oncomplete", "onLevelComplete", "oncompletetarget", gameObject)); 
	}
	
	void onLevelComplete(){
		// On level 30 the next button is removed; on every other level win1 and win2 are removed.
		if(levelAI.currentLevel == 30){
			Destroy(GameObject.Find("next"));
		}
		else{
			Destroy(GameObject.Find("win1"));
			Destroy(GameObject.Find("win2"));
		}
		GameObject d = GameObject.FindGameObjectWithTag("level");
		foreach (Transform child in d.transform){
   			if(child){
				GameObject childGameObject = child.gameObject;
  				if(childGameObject)
    				if(childGameObject.name!="hero"){
						Destroy(childGameObject);
					}
				}
		}
	
	
	GameObject fon = GameObject.Find("fon");
			tk2dSprite ts = (tk2dSprite) fon.GetComponent("tk2dSprite");
			ts.color = new Color(0.5f,0.5f,0.5f,1f);
			ts.Build();
			
			GameObject btnPause = GameObject.Find("pause");
			Destroy(btnPause);
		
			GameObject fireParticle = GameObject.Find("Fire Particle System");
			Destroy(fireParticle);
		GameObject music = GameObject.Find("music");
		MusicAI mus = (MusicAI)music.GetComponent("MusicAI");
		mus.onPlayComplete();	
		
		// A jewel clear is recorded per level under j plus the level number, for example j7 for
		// level 7, the keys MenuAI seeds to 0.
		if(levelAI.bJevel==true){
			PlayerPrefs.SetInt("j"+levelAI.currentLevel,1);
		}
		
		GameObject podL = GameObject.Find("podl");
		Vector3 f = podL.transform.position;
		f.y-=70;
		iTween.MoveTo(podL, iTween.Hash("position", f, "time", 2, "easetype", "easeOutBounce" , "oncomplete", "onScore", "oncompletetarget", gameObject)); 
	}

	void onScore(){
		int RemoveAds0 = PlayerPrefs.GetInt("RemoveAds");
		// Ads run here only while RemoveAds is 0, alternating networks through Main.onShowAds.
		if(RemoveAds0==0){
		Main.onShowAds();
		}
		
		GameObject podL = GameObject.Find("podl");
		podL.audio.Play();
		GameObject scoreObj = GameObject.Find("scoreObj");
		tk2dTextMesh tM = (tk2dTextMesh) scoreObj.GetComponent("tk2dTextMesh");
		int lastLevel = PlayerPrefs.GetInt("aveLevel");
		Debug.Log(lastLevel);
		// Score is banked only on the first clear, the one whose collision raised aveLevel. A replay
		// of level 4 with aveLevel 5 adds nothing.
		if(bFirstClear){
			Debug.Log("sendToGameCenter");
			int g = PlayerPrefs.GetInt("score");
			// The scoreObj text must parse as an int, and the summed total is reported to
			// leaderboard id 0.
			g+=int.Parse(tM.text);
			Main.postScoreToLeaderBoard(0,g);
			PlayerPrefs.SetInt("score",g);
			PlayerPrefs.Save();
			Debug.Log(PlayerPrefs.GetInt("score"));
		}
		iTween.MoveTo(scoreObj, iTween.Hash("position", new Vector3 (-3.42f,7.86f,-17.59744f), "time", 0.5f, "easetype", "linear", "islocal" , true,  "oncomplete", "onJevel", "oncompletetarget", gameObject)); 
	
		
		// Each salut object gets a 0.1 s tween to its current position that acts as a timer,
		// delayed 0.8 s more than the previous one, so the third starts at 1.6 s; its completion
		// reveals and plays that object.
		float	del = 0f;
		GameObject[] obj = GameObject.FindGameObjectsWithTag("salut");
		foreach (GameObject go in obj){		
			Vector3 f = go.transform.position;
		iTween.MoveTo(go, iTween.Hash("position", f, "time", 0.1f, "delay", del, "oncomplete", "onSetAnim", "oncompletetarget", gameObject,
			"oncompleteparams",go)); 
		del+=0.8f;
		}
	}
	
	
	void onSetAnim(GameObject go){
		// The renderer is enabled here, so each object appears only when its turn comes.
		go.renderer.enabled=true;
		tk2dSpriteAnimator animation = (tk2dSpriteAnimator)go.GetComponent("tk2dSpriteAnimator");
		animation.Play();
	}

	
	void onJevel(){
		if(levelAI.bJevel==true){
			
			GameObject music = GameObject.Find("music");
			MusicAI mus = (MusicAI)music.GetComponent("MusicAI");
			mus.onPlayJevel();
			
			GameObject scoreObj = GameObject.Find("scoreObj");
			tk2dTextMesh tM = (tk2dTextMesh) scoreObj.GetComponent("tk2dTextMesh");
			// The shown value is levelAI.score plus 1000. onScore already parsed and saved the
			// text before this runs, so the saved score does not include the 1000.
			tM.text = (levelAI.score+1000f).ToString();
			tM.Commit();
			
			GameObject jOb = GameObject.Find("jevejC");
			// Each pulse grows to 1.2 over 0.5 s, then shrinks back to 1 over 0.5 s after a 0.5 s
			// delay.
			iTween.ScaleTo(jOb, iTween.Hash("scale", new Vector3(1.2f,1.2f,1.2f), "time", 0.5f, "easetype", "linear", "oncomplete", "setScore", "oncompletetarget", gameObject)); 
			iTween.ScaleTo(jOb, iTween.Hash("scale", new Vector3(1f,1f,1f), "time", 0.5f, "easetype", "linear", "delay", 0.5f)); 
	
			iTween.ScaleTo(scoreObj, iTween.Hash("scale", new Vector3(1.2f,1.2f,1.2f), "time", 0.5f, "easetype", "linear")); 
			iTween.ScaleTo(scoreObj, iTween.Hash("scale", new Vector3(1f,1f,1f), "time", 0.5f, "easetype", "linear", "delay", 0.5f)); 
	
		}
	}
	
	void setScore(){
	}
}
