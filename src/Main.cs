/*
 * Holds static game state and ad and leaderboard dispatch shared by other scripts. Score and
 * hammer counters grow only while Timer is above zero, and each change rewrites a tk2d text mesh
 * found by name. The ad and leaderboard helpers find a controller object by name, fetch its
 * component and forward the call, so those objects must exist in the scene. onShow and onShowAds
 * choose between RevMob and the two ChartBoost calls.
 */
using UnityEngine;

public class Main : MonoBehaviour {
	public static int Timer = 60;
	public static bool play = true;
	public static bool bRevMob = true;
	
	public static int 	Score;
	public static int 	ShowTime;
	public static int hammer;
	
	public static void ScoreAdd(int AddScore){
		if(Timer>0){
			Score+=AddScore;
			ScoreUp();
		}
	}

	public static void ScoreUp(){
		GameObject 	obj = GameObject.Find("scoreTXT");
		tk2dTextMesh	tM = (tk2dTextMesh) obj.GetComponent("tk2dTextMesh");
		tM.text = Score.ToString();
		tM.Commit();
	}
	public static void HammerAdd(){
		if(Timer>0){
			hammer ++;
			HammerUp();
		}
	}
	
	public static void HammerUp(){
		GameObject 	obj = GameObject.Find("HammerTxt");
		tk2dTextMesh	tM = (tk2dTextMesh) obj.GetComponent("tk2dTextMesh");
		tM.text = hammer.ToString();
		tM.Commit();
	}
	
	public static void onRevMob(){
        Debug.Log("RevMob");
		GameObject controller = GameObject.Find("RevMob");
		RevMobAI revMobAI = (RevMobAI)controller.GetComponent("RevMobAI");
        // Any exception from the RevMob call is swallowed, so a failed ad leaves the caller
        // running.
        try
        {
            revMobAI.onShowFullScreen();
        }
        catch (System.Exception)
        { }
	}
	
	public static void onChartBoost(){
        Debug.Log("onChartBoost");
		GameObject controller = GameObject.Find("ChartBoost");
		ChartBoostAI chartBoostAI = (ChartBoostAI)controller.GetComponent("ChartBoostAI");
		chartBoostAI.onShowFullScreen();
	}
	
	public static void onLeaderBoard(){
        Debug.Log("onLeaderBoard");
		GameObject controller = GameObject.Find("GameCenter");
		GameCenterAI gameCenterAI = (GameCenterAI)controller.GetComponent("GameCenterAI");
		gameCenterAI.onShowLeaderBoard();
	}
	
	public static void postScoreToLeaderBoard(int id, int score){
		GameObject controller = GameObject.Find("GameCenter");
		GameCenterAI gameCenterAI = (GameCenterAI)controller.GetComponent("GameCenterAI");
		gameCenterAI.onSubmitScore(id, score);
	}
	
	
	public static void onShowAndroidChartBoost(){
        Debug.Log("onChartBoostAndroid");
		GameObject controller = GameObject.Find("ChartBoostAndroid");
		ChartBoostAndroidAI chartBoostAndroidAI = (ChartBoostAndroidAI)controller.GetComponent("ChartBoostAndroidAI");
		chartBoostAndroidAI.onShowAndroidChartBoost();
	}
	
	
	public static void onShow(){
		// ShowTime cycles over six calls. At 0 it shows RevMob and sets 1. It then steps from 1 to
		// 2 and from 2 to 3. At 3 it shows both ChartBoost calls and sets 4. It steps from 4 to 5,
		// and at 5 it resets to 0.
		if((ShowTime==0)||(ShowTime==3)){
			if(ShowTime==0){
				ShowTime=1;
			    onRevMob();
			}else{
				ShowTime=4;
				onChartBoost();
				onShowAndroidChartBoost();
			}
		}else{
			if(ShowTime>4){
				ShowTime=0;
			}else{
				ShowTime++;
			}
		}
	}
	
	
	public static void onShowAds(){
		// bRevMob starts true, so the first call flips it to false and shows ChartBoost; later
		// calls alternate between the two networks.
		bRevMob=!bRevMob;
		if(bRevMob==true){
			onRevMob();
		}else{
			onChartBoost();
			onShowAndroidChartBoost();
		}
	}
	
	
	
}
