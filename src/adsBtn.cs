/*
 * Provides button handlers that repeat Main's lookups as instance methods. Each finds a controller
 * object by name, gets its component and forwards the call, so the named object must be in the
 * scene. Unlike Main's version, the RevMob call here has no try block, so exceptions reach the
 * caller. onFaceBook opens a web page through Application.OpenURL.
 */
using UnityEngine;

public class adsBtn : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	public void onRevMob(){
        Debug.Log("RevMob");
		GameObject controller = GameObject.Find("RevMob");
		RevMobAI revMobAI = (RevMobAI)controller.GetComponent("RevMobAI");
		revMobAI.onShowFullScreen();
	}
	
	public void onChartBoost(){
        Debug.Log("onChartBoost");
		GameObject controller = GameObject.Find("ChartBoost");
		ChartBoostAI chartBoostAI = (ChartBoostAI)controller.GetComponent("ChartBoostAI");
		chartBoostAI.onShowFullScreen();
	}
	
	void onLeaderBoard(){
        Debug.Log("onLeaderBoard");
		GameObject controller = GameObject.Find("GameCenter");
		GameCenterAI gameCenterAI = (GameCenterAI)controller.GetComponent("GameCenterAI");
		gameCenterAI.onShowLeaderBoard();
	}
	
	/// <summary>
	/// id goes to GameCenterAI, which reports it to Social as the leaderboard id string.
	/// </summary>
	public void postScoreToLeaderBoard(int id, int score){
		GameObject controller = GameObject.Find("GameCenter");
		GameCenterAI gameCenterAI = (GameCenterAI)controller.GetComponent("GameCenterAI");
		gameCenterAI.onSubmitScore(id, score);
	}
	
	public void onShowAndroidChartBoost(){
        Debug.Log("onChartBoostAndroid");
		GameObject controller = GameObject.Find("ChartBoostAndroid");
		ChartBoostAndroidAI chartBoostAndroidAI = (ChartBoostAndroidAI)controller.GetComponent("ChartBoostAndroidAI");
		chartBoostAndroidAI.onShowAndroidChartBoost();
	}
	
	void onFaceBook(){
		Application.OpenURL("https://www.facebook.com/ExampleStudio?ref=stream");
	}
}
