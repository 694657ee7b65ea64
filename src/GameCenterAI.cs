using UnityEngine;

/// <summary>
/// The leaderboard: Main's calls show the boards and report scores through Social.
/// </summary>
public class GameCenterAI : MonoBehaviour {

	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(gameObject.transform);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void onShowLeaderBoard(){
		Social.ShowLeaderboardUI();
	}
	
	/// <summary>
	/// coinAI always passes 0 as id.
	/// </summary>
	public void onSubmitScore(int id, int score){
		Social.ReportScore(score, id.ToString(), onScoreReported);
	}
	
	void onScoreReported(bool success){
		Debug.Log("score reported: " + success);
	}
}
