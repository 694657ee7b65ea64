/*
 * Builds the level-select map from the saved unlocked level "aveLevel". Each of the buttons btn1
 * to btn30 shows a locked or an open egg, and an open level whose saved "j"+i flag is 1 also gets
 * a "jw" marker.
 */
using UnityEngine;

public class mapAI : MonoBehaviour {
	
	private int aveLevel;
	
	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
		
		// GetInt returns 0 for a missing key, so on a fresh save every button fails i <= aveLevel
		// and is locked.
		aveLevel = PlayerPrefs.GetInt("aveLevel");
		
		loadLevel();
		simpleButton.page = 1;
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}
	
	void loadLevel(){
		for(int i = 1;i < 31;i++){
			GameObject item = GameObject.Find("btn"+i);
			Transform tran = item.transform.GetChild(0);
			GameObject gone = tran.gameObject;
			tk2dTextMesh txt = (tk2dTextMesh)gone.GetComponent("tk2dTextMesh");
			
			tk2dSprite spr = (tk2dSprite)item.GetComponent("tk2dSprite");
			mapBtnAI ai = (mapBtnAI)item.GetComponent("mapBtnAI");
			tk2dButton btn = (tk2dButton)item.GetComponent("tk2dButton");
			
			// For example, with aveLevel 5, buttons 1 to 5 show their numbers on egg2, and buttons
			// 6 to 30 get egg1, a zLock child and islock true.
			if(i > aveLevel){
				txt.text = " ";
				txt.Commit();
				spr.SetSprite("egg1");
				spr.Build();
				ai.islock = true;
				
				btn.buttonDownSprite = "egg1";
				btn.buttonUpSprite = "egg1";
				btn.buttonPressedSprite = "egg1";
				
				GameObject lockObj = (GameObject)Instantiate(Resources.Load("zLock"));
				lockObj.transform.parent = item.transform;
				lockObj.transform.localPosition = new Vector3(0,-3.419044f,-1.403004f);
			}else{
				txt.text = i.ToString();
				txt.Commit();
				spr.SetSprite("egg2");
				spr.Build();
				ai.islock = false;
				
				btn.buttonDownSprite = "egg2";
				btn.buttonUpSprite = "egg2";
				btn.buttonPressedSprite = "egg2";
				
				int jnum = PlayerPrefs.GetInt("j"+i);
				if(jnum == 1){
					GameObject jagObj = (GameObject)Instantiate(Resources.Load("jw"));
					
					Vector3 posj = item.transform.position;
					posj.z = jagObj.transform.position.z;
					posj.x+=5;
					posj.y-=7;
					
					jagObj.transform.position = posj;
					jagObj.transform.parent = item.transform.parent.transform;
				}
			}
				
			// Any exception from UpdateSpriteIds is caught and dropped here, so the loop still
			// goes on to the remaining buttons.
			try{
				btn.UpdateSpriteIds();
			}catch(System.Exception e){	
			}
		}
	}
}
