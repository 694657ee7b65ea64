using System;
using System.IO;
using UnityEngine;

// Plays the example as a player would, from an empty store and the game's first state, and keeps
// what it prints.
public class GameTest : IDisposable {
	protected StringWriter output = new StringWriter();
	protected string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
	protected static readonly string[] WinLevelOne = { "tap play", "tap btn1", "wait 1", "touch coins partMain", "wait 10", "tap menu" };

	public GameTest() {
		Restart();
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Application.hasQuit = false;
		simpleButton.bPause = false;
		simpleButton.bMute = true;
		Main.ShowTime = 0;
		Main.bRevMob = true;
		AppStore.sells = false;
		Social.boards.Clear();
		Console.SetOut(output);
	}

	// As a new run of the program: the scene is gone and the store is read again from its file.
	protected void Restart() {
		PlayerPrefs.file = prefs;
		GameObject.live.Clear();
	}

	protected string Play(string platform, params string[] lines) {
		Host.Start(platform);
		return Do(lines);
	}

	protected string Do(params string[] lines) {
		foreach (string line in lines) {
			Host.Do(line);
		}
		return output.ToString();
	}

	protected string PlayLevel(params string[] lines) {
		Play(null, "tap play", "tap btn1");
		return Do(lines);
	}

	protected static GameObject Find(string name) {
		return GameObject.Find(name);
	}

	protected static Vector3 At(string name) {
		return GameObject.Find(name).transform.position;
	}

	protected static T Get<T>(string name) where T : Component {
		return GameObject.Find(name).GetComponent<T>();
	}

	public void Dispose() {
		File.Delete(prefs);
	}
}
