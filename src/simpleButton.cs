/*
 * Handles button messages for the menu, map and play scenes, sharing state through statics: bMute
 * for sound, bPause for pause, page for the map page and canClick during page slides. Pausing sets
 * timeScale to 0, slides the level number and the restart, menu and sound buttons up with unscaled
 * tweens, and points this button at a message that does nothing. Unpausing reverses the moves and
 * restores the onPause message after the 0.5 s slide.
 */
using UnityEngine;

public class simpleButton : MonoBehaviour {
	
	public static bool bMute = true;
	public static bool bPause;
	public static int page = 1;
	public static bool canClick = true;
	
	/// <summary>
	/// realPos holds the start position, so updatePage can return the next and back buttons to it
	/// after hiding them.
	/// </summary>
	public Vector3 realPos;
	
	// Use this for initialization
	void Start () {
		canClick = true;
		
		realPos = this.gameObject.transform.position;
		
		if(this.gameObject.name == "sound"){
			try{
				onUpdateMute();
			}catch(System.Exception e){
			}
		}
		
		if(this.gameObject.name == "back"){
			// updatePage reads realPos from both page buttons, so it runs after a short delay
			// rather than inside this Start.
			Invoke("updatePage",0.01f);
		}
		
		if (this.gameObject.name == "play"){
		}
	}
	
	void addExplosion(){
		gameObject.AddComponent("shakeAI");
		Invoke("addExplosion",3);
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}
	
	public void updatePage(){
		GameObject nextPage = GameObject.Find("next");
		GameObject backPage = GameObject.Find("back");
		
		simpleButton nextSimple = (simpleButton)nextPage.GetComponent("simpleButton");
		simpleButton backSimple = (simpleButton)backPage.GetComponent("simpleButton");
		
		// Page 1 hides back 25 units below its rest spot, page 3 hides next the same way, and page
		// 2 shows both; any other page value leaves both buttons where they are.
		if(page == 1){
			Vector3 pos = backSimple.realPos;
			pos.y-=25;
			backPage.transform.position = pos;
			nextPage.transform.position = nextSimple.realPos;
		}
		
		if(page == 2){
			nextPage.transform.position = nextSimple.realPos;
			backPage.transform.position = backSimple.realPos;
		}
		
		if(page == 3){
			backPage.transform.position = backSimple.realPos;
			
			Vector3 pos = nextSimple.realPos;
			pos.y-=25;
			nextPage.transform.position = pos;
		}
	}
	
	void onUpdateMute(){
		tk2dSprite spr = (tk2dSprite)this.gameObject.GetComponent("tk2dSprite");
		tk2dButton btn = (tk2dButton)this.gameObject.GetComponent("tk2dButton");
		
		// bMute true means sound is on: the button shows musicOn, and onMute sets the volume to 1
		// in that case.
		if(!bMute){
			
			spr.SetSprite("musicOff");
			
			btn.buttonDownSprite = "musicOff";
			btn.buttonUpSprite = "musicOff";
			btn.buttonPressedSprite = "musicOff";
			btn.UpdateSpriteIds();
			spr.Build();
		}else{
			
			spr.SetSprite("musicOn");
			
			btn.buttonDownSprite = "musicOn";
			btn.buttonUpSprite = "musicOn";
			btn.buttonPressedSprite = "musicOn";
			spr.Build();
			btn.UpdateSpriteIds();
		}
	}
	
	void onStartGame(){
		Debug.Log("start");
		Application.LoadLevel(1);
	}
	
	void onMenu(){
		Application.LoadLevel(0);
		Time.timeScale = 1;
		bPause = false;
	}
	
	void nullClick(){}
	
	void onPause(){
		bPause = true;
		
		if(bPause){
			tk2dButton btn = (tk2dButton)this.gameObject.GetComponent("tk2dButton");
			// With the message set to nullClick, further presses do nothing until onSetClick
			// restores onPause.
			btn.messageName = "nullClick";
			btn.UpdateSpriteIds();
			
			Time.timeScale = 0;
			
			GameObject restart = GameObject.Find("restart");
			GameObject menu = GameObject.Find("menu");
			GameObject sound = GameObject.Find("sound");
			
			GameObject numObj = GameObject.Find("levelNum");
			Vector3 posn = numObj.transform.position;
			// Each moved item rises by one 16.176 step. The buttons are placed from the pause
			// button's position, 4 units further in z and stacked one step apart: restart at
			// +16.176, menu at +32.352 and sound at +48.528.
			posn.y+=16.176f;
			
			GameObject pauseObj = GameObject.Find("pause");
			Vector3 pos = pauseObj.transform.position;
			pos.z+=4;
			pos.y+=16.176f;
			
			// ignoretimescale lets these tweens play even though timeScale was just set to 0.
			iTween.MoveTo(numObj,
							iTween.Hash("position",posn,"time",0.5f,"easetype","linear","ignoretimescale",true));
			
			iTween.MoveTo(restart,
							iTween.Hash("position",pos,"time",0.5f,"easetype","linear","ignoretimescale",true));
			pos.y+=16.176f;
			iTween.MoveTo(menu,
							iTween.Hash("position",pos,"time",0.5f,"easetype","linear","ignoretimescale",true));
			pos.y+=16.176f;
			iTween.MoveTo(sound,
							iTween.Hash("position",pos,"time",0.5f,"easetype","linear","ignoretimescale",true));
		}else{
			
		}
	}
	
	void onRestart(){
		Application.LoadLevel(Application.loadedLevel);
		Time.timeScale = 1;
		bPause = false;
		Debug.Log("restart");
	}
	
	void onMute(){
		tk2dSprite spr = (tk2dSprite)this.gameObject.GetComponent("tk2dSprite");
		
		tk2dButton btn = (tk2dButton)this.gameObject.GetComponent("tk2dButton");
		
		bMute = !bMute;
		if(!bMute){
			AudioListener.volume = 0;
			
			spr.SetSprite("musicOff");
			
			btn.buttonDownSprite = "musicOff";
			btn.buttonUpSprite = "musicOff";
			btn.buttonPressedSprite = "musicOff";
			btn.UpdateSpriteIds();
			spr.Build();
		}else{
			AudioListener.volume = 1;
			
			spr.SetSprite("musicOn");
			
			btn.buttonDownSprite = "musicOn";
			btn.buttonUpSprite = "musicOn";
			btn.buttonPressedSprite = "musicOn";
			spr.Build();
			btn.UpdateSpriteIds();
		}
	}
	
	void onNext(){
		// Clamped, so pressing Next on level 30 replays level 30.
		levelAI.currentLevel++;
		if(levelAI.currentLevel > 30) levelAI.currentLevel = 30;
		Application.LoadLevel(Application.loadedLevel);
	}
	
	void onUnPause(){
		
		bPause = false;
		Time.timeScale = 1;
								
		GameObject restart = GameObject.Find("restart");
		GameObject menu = GameObject.Find("menu");
		GameObject sound = GameObject.Find("sound");
		
		GameObject numObj = GameObject.Find("levelNum");
		Vector3 posn = numObj.transform.position;
		// Mirrors onPause with downward steps. The targets come from the pause button's current
		// position, so restart ends 16.176 below it, menu 32.352 below and sound 48.528 below.
		posn.y-=16.176f;
		
		GameObject pauseObj = GameObject.Find("pause");
		Vector3 pos = pauseObj.transform.position;
		pos.z+=4;
		pos.y-=16.176f;
		
		iTween.MoveTo(numObj,
							iTween.Hash("position",posn,"time",0.5f,"easetype","linear","ignoretimescale",true));
		
		iTween.MoveTo(restart,
							iTween.Hash("position",pos,"time",0.5f,"easetype","linear","ignoretimescale",true));
		pos.y-=16.176f;
		iTween.MoveTo(menu,
							iTween.Hash("position",pos,"time",0.5f,"easetype","linear","ignoretimescale",true));
		pos.y-=16.176f;
		iTween.MoveTo(sound,
							iTween.Hash("position",pos,"time",0.5f,"easetype","linear","ignoretimescale",true));
							
		// onPause is restored only after the 0.5 s slide back has ended.
		Invoke("onSetClick",0.5f);
	}
	
	void onSetClick(){
		tk2dButton btn = (tk2dButton)this.gameObject.GetComponent("tk2dButton");
		btn.messageName = "onPause";
		btn.UpdateSpriteIds();
	}
	
	void onBackPage(){
		// canClick stays false for the 0.5 s slide, and onCanClick sets it back.
		canClick = false;
		page--;
		GameObject levelsObj = GameObject.Find("podl");
		Vector3 pos = levelsObj.transform.position;
		// One page is 134.27278 units wide: back slides the level strip "podl" right by that
		// amount, and next slides it left.
		pos.x+=134.27278f;
		iTween.MoveTo(levelsObj,iTween.Hash("position",pos,"time",0.5f,"easetype","linear"));
		updatePage();
		
		Invoke("onCanClick",0.5f);
	}
	
	void onCanClick(){
		canClick = true;
	}
	
	void onNextPage(){
		canClick = false;
		page++;
		GameObject levelsObj = GameObject.Find("podl");
		Vector3 pos = levelsObj.transform.position;
		pos.x-=134.27278f;
		iTween.MoveTo(levelsObj,iTween.Hash("position",pos,"time",0.5f,"easetype","linear"));
		updatePage();
		
		Invoke("onCanClick",0.5f);
	}
	
	void onClose(){
		Application.Quit();
	}
	
	void onLeaderBoard(){
		
		Main.onLeaderBoard();
	}
}
