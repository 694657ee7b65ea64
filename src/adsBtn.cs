using UnityEngine;

/// <summary>
/// Button handlers that mirror Main's ad and leaderboard helpers. The private ones can be reached
/// only by name-based messaging.
/// </summary>
public class adsBtn : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	/// <summary>
	/// Unlike Main.onRevMob, exceptions from the ad call are not caught here.
	/// </summary>
	public void onRevMob(){
        Debug.Log("RevMob");
		GameObject RevMobController = GameObject.Find("RevMob");
		RevMobAI DragonAndroidAI = (RevMobAI)RevMobController.GetComponent("RevMobAI");
		DragonAndroidAI.onShowFullScreen();
	}
	
	public void onChartBoost(){
        Debug.Log("onChartBoost");
		GameObject RevMobController = GameObject.Find("ChartBoost");
		ChartBoostAI DragonAndroidAI = (ChartBoostAI)RevMobController.GetComponent("ChartBoostAI");
		DragonAndroidAI.onShowFullScreen();
	}
	
	void onLeaderBoard(){
        Debug.Log("onLeaderBoard");
		GameObject RevMobController = GameObject.Find("GameCenter");
		GameCenterAI DragonAndroidAI = (GameCenterAI)RevMobController.GetComponent("GameCenterAI");
		DragonAndroidAI.onShowLeaderBoard();
	}
	
	public void postScoreToLeaderBoard(int id, int score){
		GameObject RevMobController = GameObject.Find("GameCenter");
		GameCenterAI DragonAndroidAI = (GameCenterAI)RevMobController.GetComponent("GameCenterAI");
		DragonAndroidAI.onSubmitScore(id, score);
	}
	
	public void onShowAndroidChartBoost(){
        Debug.Log("onChartBoostAndroid");
		GameObject RevMobController = GameObject.Find("ChartBoostAndroid");
		ChartBoostAndroidAI DragonAndroidAI = (ChartBoostAndroidAI)RevMobController.GetComponent("ChartBoostAndroidAI");
		DragonAndroidAI.onShowAndroidChartBoost();
	}
	
	/// <summary>
	/// Opens the studio's page in the external browser.
	/// </summary>
	void onFaceBook(){
		Application.OpenURL("https://www.facebook.com/ExampleStudio?ref=stream");
	}
}
