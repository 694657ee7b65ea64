/*
 * Keeps its game object alive across scene loads once started.
 */
using UnityEngine;

public class ChartBoostAI : MonoBehaviour {

	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(gameObject.transform);
	}
	
	void Update () {
	
	}

    public void onShowFullScreen() {
    }
}
