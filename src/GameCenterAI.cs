using UnityEngine;

/// <summary>
/// Both handlers have empty bodies, so calls through Main do nothing here.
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
	}
	
	/// <summary>
	/// coinAI always passes 0 as id.
	/// </summary>
	public void onSubmitScore(int id, int score){
	}
}
