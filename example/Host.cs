// The host: plays the engine's part for the game's scripts. It builds scene 0 (menu), 1 (level map)
// and 2 (a level) and the prefabs in code, with blank art, loads scene 0, then reads a player's
// actions, one a line: tap NAME, wait SECONDS, touch A B, move NAME X Y, show.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Host drives every frame itself: each Application.Frame call advances one fixed step, and all
/// actions are turned into a whole number of such steps, so a run replays the same way each time.
/// </summary>
public static class Host {
	/// <summary>
	/// One simulated frame is 1/30 s. For example, "wait 1" becomes 30 frames and "wait 0.7"
	/// becomes 21.
	/// </summary>
	const float Frame = 1 / 30f;

	// An optional argument, Android or IPhonePlayer, sets the platform.
	public static void Main(string[] args) {
		// With no argument FirstOrDefault gives null, which Start turns into LinuxEditor.
		Start(args.FirstOrDefault());
		string line;
		// Quitting is checked before each read, so once a script sets hasQuit no further line is
		// consumed. A null from ReadLine, at the end of input, also stops the loop.
		while (!Application.hasQuit && (line = Console.ReadLine()) != null) {
			Do(line);
		}
		// The prefs are written out once, after the loop, however it ended.
		PlayerPrefs.Save();
	}

	/// <summary>
	/// The platform and the scene builder must be set before LoadLevel(0), because loading calls
	/// Build. The prefabs are registered first too, so that any script instantiating one by name
	/// finds it.
	/// </summary>
	public static void Start(string platform) {
		// A name that is not a RuntimePlatform member makes Enum.Parse throw.
		Application.platform = Enum.Parse<RuntimePlatform>(platform ?? "LinuxEditor");
		Application.sceneBuilder = Build;
		for (int i = 1; i <= 30; i++) {
			// Each of the thirty names gets its own object built from the same sample layout.
			Resources.Register("level" + i, LevelPrefab("level" + i));
		}
		// Each pair is a prefab name and the single script it carries. The object is built at the
		// origin with no parent.
		foreach (string[] prefab in new[] { new[] { "shine", "otherAnim" }, new[] { "bonus", "bonusAI" }, new[] { "stonesRain", "rainAI" }, new[] { "tntAnim", "animAI" }, new[] { "boom", "animAI" } }) {
			Resources.Register(prefab[0], Obj(prefab[0], null, 0, 0, prefab[1]));
		}
		Application.LoadLevel(0);
		// The two frames after loading let the menu scene run before the first action is read.
		Wait(2 * Frame);
	}

	public static void Do(string line) {
		// The first word picks the action. An empty line gives an empty first word and falls
		// through to the help text.
		string[] words = line.Trim().Split(' ');
		switch (words[0]) {
			case "tap":
				// The rest of the line is rejoined so that names with spaces, such as "Simple
				// Smoke Particle System", can be tapped.
				GameObject tapped = Find(string.Join(" ", words.Skip(1)));
				// As the toolkit's button does on release, after the frame's Updates.
				Application.Frame(Frame, () => {
					// The button is looked up when the callback runs, not when the line is read. A
					// missing object, or one without a tk2dButton, costs only the frame, and a
					// messageName changed during that frame (for example to nullClick) is the one
					// sent.
					tk2dButton button = tapped ? tapped.GetComponent<tk2dButton>() : null;
					if (button) tapped.SendMessage(button.messageName);
				});
				// Wait(Frame) rounds to exactly one more frame, so the tap's effects get a frame
				// to settle.
				Wait(Frame);
				break;
			case "wait":
				// A missing number throws here. The count of frames is rounded, for example 2.1 s
				// gives 63 frames.
				Wait(float.Parse(words[1]));
				break;
			case "touch":
				GameObject a = Find(words[1]), b = Find(words[2]);
				// Return rather than break skips the Wait, so a failed touch advances no time.
				if (!a || !b) return;
				// Both objects receive OnCollisionEnter naming the other, a hit reported from both
				// sides.
				a.SendMessage("OnCollisionEnter", new Collision { gameObject = b });
				b.SendMessage("OnCollisionEnter", new Collision { gameObject = a });
				Wait(2 * Frame);
				break;
			case "move":
				// The name is every word but the last two, which are X and Y. For example, "move
				// coins 30 -70" moves "coins" to (30, -70) and keeps its z.
				GameObject moved = Find(string.Join(" ", words.Skip(1).SkipLast(2)));
				if (!moved) return;
				moved.transform.position = new Vector3(float.Parse(words[^2]), float.Parse(words[^1]), moved.transform.position.z);
				Wait(2 * Frame);
				break;
			case "show":
				foreach (GameObject g in GameObject.FindObjectsOfType(typeof(GameObject))) {
					string shown = g.name + " " + g.transform.position;
					tk2dTextMesh text = g.GetComponent<tk2dTextMesh>();
					tk2dSprite sprite = g.GetComponent<tk2dSprite>();
					if (text) shown += " text \"" + text.text + "\"";
					if (sprite) shown += " sprite " + sprite.spriteName + " colour " + sprite.color;
					// Objects without a renderer print neither shown nor hidden.
					if (g.renderer) shown += g.renderer.enabled ? " shown" : " hidden";
					Console.WriteLine(shown);
				}
				break;
			default:
				Console.WriteLine("actions: tap NAME, wait SECONDS, touch A B, move NAME X Y, show");
				break;
		}
	}

	static void Wait(float seconds) {
		// Math.Round rounds halves to even, so a wait of exactly half a frame runs no frame at
		// all.
		for (int i = 0; i < Math.Round(seconds / Frame); i++) {
			Application.Frame(Frame);
		}
	}

	static GameObject Find(string name) {
		GameObject found = GameObject.Find(name);
		// A missing name is reported here and null is returned. Every caller checks for it.
		if (!found) Console.WriteLine("nothing called " + name);
		return found;
	}

	static GameObject Obj(string name, Transform parent, float x, float y, params string[] components) {
		GameObject g = new GameObject(name);
		// The parent is set before localPosition, so x and y are relative to the parent; with a
		// null parent they are world coordinates. Components are added by name, in the order
		// given.
		g.transform.parent = parent;
		g.transform.localPosition = new Vector3(x, y, 0);
		foreach (string c in components) {
			g.AddComponent(c);
		}
		return g;
	}

	static GameObject Button(string name, Transform parent, float x, float y, string message, params string[] components) {
		GameObject g = Obj(name, parent, x, y, components);
		// messageName is what a "tap" action sends to this object.
		g.AddComponent<tk2dButton>().messageName = message;
		return g;
	}

	static void Build(int scene) {
		// Any scene index other than 0 and 1 builds the level scene.
		if (scene == 0) {
			Obj("MenuAI", null, 0, 0, "MenuAI");
			Button("play", null, 0, 0, "onStartGame", "simpleButton");
			Button("sound", null, 40, -40, "onMute", "simpleButton", "tk2dSprite");
			Button("gc", null, -40, -40, "onLeaderBoard", "simpleButton");
			Button("close", null, 40, 40, "onClose", "simpleButton");
			Button("facebook", null, -40, 40, "onFaceBook", "adsBtn");
			// The label txt is built as a child of the removeAds button.
			Obj("txt", Button("removeAds", null, 0, -40, "onRemoveAds", "RemoveAds").transform, 0, 0, "tk2dSprite");
			Obj("krilo", null, -20, 20, "otherAnim");
			Obj("leg", null, 20, 20, "otherAnim");
			Obj("Simple Smoke Particle System", null, 0, 20, "ParticleEmitter", "otherAnim");
			Obj("RevMob", null, 0, 0, "RevMobAI");
			Obj("ChartBoost", null, 0, 0, "ChartBoostAI");
			Obj("ChartBoostAndroid", null, 0, 0, "ChartBoostAndroidAI");
			Obj("GameCenter", null, 0, 0, "GameCenterAI");
			Obj("inApp", null, 0, 0, "inAppAI");
		} else if (scene == 1) {
			Obj("mapAI", null, 0, 0, "mapAI");
			Transform strip = Obj("podl", null, 0, 0).transform;
			for (int i = 1; i <= 30; i++) {
				// Buttons come in pages of ten. The integer page (i-1)/10 is spaced 134.27278
				// apart, each slot adds 12, and the whole is shifted by -54. For example, btn1
				// gives -54, btn10 gives 54, and btn11 gives 80.27278.
				GameObject button = Button("btn" + i, strip, (i - 1) / 10 * 134.27278f + (i - 1) % 10 * 12 - 54, 0, "onStartGame", "tk2dSprite", "mapBtnAI");
				button.GetComponent<mapBtnAI>().level = i;
				// The number label is each button's first child.
				Obj("number", button.transform, 0, 0, "tk2dTextMesh");
			}
			Button("next", null, 60, -40, "onNextPage", "simpleButton");
			Button("back", null, -60, -40, "onBackPage", "simpleButton");
			Button("menu", null, 0, -40, "onMenu", "simpleButton");
		} else {
			Obj("levelAI", null, 0, 0, "levelAI");
			Obj("levelNum", null, -60, 60, "tk2dTextMesh");
			// The pause menu waits below the pause button, one step of 16.176 apart.
			Button("pause", null, 60, -60, "onPause", "simpleButton");
			Button("restart", null, 60, -76.176f, "onRestart", "simpleButton");
			Button("menu", null, 60, -92.352f, "onMenu", "simpleButton");
			Button("sound", null, 60, -108.528f, "onMute", "simpleButton", "tk2dSprite");
			Obj("fon", null, 0, 0, "tk2dSprite");
			MusicAI music = Obj("music", null, 0, 0, "AudioSource", "MusicAI").GetComponent<MusicAI>();
			// Every public AudioClip field of MusicAI gets a clip named after the field, so none
			// is left null.
			foreach (var clip in typeof(MusicAI).GetFields().Where(f => f.FieldType == typeof(AudioClip))) {
				clip.SetValue(music, new AudioClip(clip.Name));
			}
			// The win panel starts at y 70. Its score text starts at 4000.
			GameObject panel = Obj("podl", null, 0, 70, "AudioSource");
			panel.audio.clip = new AudioClip("score");
			Obj("scoreObj", panel.transform, 0, 10, "tk2dTextMesh").GetComponent<tk2dTextMesh>().text = "4000";
			Obj("jevejC", panel.transform, 20, 10);
			Obj("win1", panel.transform, -20, 0);
			Obj("win2", panel.transform, 20, 0);
			Button("next", panel.transform, 0, -10, "onNext", "simpleButton");
			// The fail panel also waits at y 70.
			Obj("fail", null, 0, 70);
			Obj("Main Camera", null, 0, 0);
			Obj("Fire Particle System", null, 0, -50);
			for (int i = 1; i <= 3; i++) {
				// Three fireworks sit at x -30, 0 and 30. The tag lets scripts find them all with
				// FindGameObjectsWithTag.
				Obj("salut" + i, null, i * 30 - 60, 40, "Renderer", "tk2dSpriteAnimator").tag = "salut";
			}
			Obj("hint", null, 0, -20, "Renderer").tag = "tut";
		}
	}

	// One sample level serves for all thirty.
	static GameObject LevelPrefab(string name) {
		Transform root = Obj(name, null, 0, 0).transform;
		root.gameObject.tag = "level";
		// partMain is a child of hero, 5 units above it. Touching it with coins is how the tests
		// win a level.
		Obj("partMain", Obj("hero", root, 30, -30).transform, 0, 5);
		Obj("coins", root, 30, 40, "coinAI", "SphereCollider", "Rigidbody");
		Button("destroy", root, 30, 20, "onClickBox", "destroyAI", "Rigidbody").tag = "obj";
		Button("box", root, 10, 20, "onDes", "SimpleBox");
		Button("tnt", root, 50, 20, "onBoom", "tntAI");
		Obj("jevel", root, 30, 30, "jevelAI");
		Obj("platform", root, -20, 0, "PlatformAI");
		// The mill's Right flag is set on its melAI right after the component is created.
		Obj("mill", root, -40, 0, "Rigidbody", "melAI").GetComponent<melAI>().Right = true;
		return root.gameObject;
	}
}
