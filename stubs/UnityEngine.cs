// Stand-in for the Unity engine: not the engine, a plain replacement that lets the game's scripts run.
// It keeps the live objects, their scripts and the clock; a host (example/) builds the scenes and
// prefabs, and drives it one frame at a time with Application.Frame. There is no physics and nothing
// is drawn: contacts and moves come from the host.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;
		static List<Object> doomed = new List<Object>();

		public static implicit operator bool(Object o) {
			return o != null && !o.destroyed;
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object o) {
			if (o != null) doomed.Add(o);
		}

		public static void DontDestroyOnLoad(Object o) {
			Component c = o as Component;
			(c != null ? c.gameObject : (GameObject)o).kept = true;
		}

		// Copies a prefab with its children, tag and scripts with their field values.
		public static Object Instantiate(Object original) {
			// Only a GameObject may be passed here: a component throws an invalid cast, while
			// Unity copies the component's whole object and returns the copied component.
			GameObject copy = ((GameObject)original).Copy(null);
			copy.name += "(Clone)";
			return copy;
		}

		public static Object[] FindObjectsOfType(System.Type type) {
			return GameObject.live.Concat<Object>(GameObject.live.SelectMany(g => g.components)).Where(type.IsInstanceOfType).ToArray();
		}

		internal static void EndFrame() {
			foreach (Object o in doomed.ToArray()) o.Kill();
			doomed.Clear();
		}

		internal virtual void Kill() {
			destroyed = true;
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public ParticleEmitter particleEmitter { get { return gameObject.particleEmitter; } }

		public Component GetComponent(string type) {
			return gameObject.GetComponent(type);
		}

		public Component GetComponent(System.Type type) {
			return gameObject.GetComponent(type);
		}

		internal virtual Component Clone() {
			return (Component)MemberwiseClone();
		}

		internal override void Kill() {
			destroyed = true;
			gameObject.components.Remove(this);
		}
	}

	public class MonoBehaviour : Component {
		public bool enabled = true;
		internal bool started;
		List<KeyValuePair<string, double>> invokes = new List<KeyValuePair<string, double>>();

		// Game time: Time.timeScale stretches the delay, and 0 holds it.
		public void Invoke(string method, float delay) {
			invokes.Add(new KeyValuePair<string, double>(method, Time.now + delay));
		}

		internal void RunInvokes() {
			for (int i = 0; i < invokes.Count; i++) {
				if (invokes[i].Value <= Time.now) {
					string method = invokes[i].Key;
					invokes.RemoveAt(i--);
					Call(method);
				}
			}
		}

		// Calls a method of the script by name, private ones too, as the engine's messages do.
		internal void Call(string method, object value = null) {
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) {
				m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new object[] { value }, null);
			}
		}

		internal override Component Clone() {
			MonoBehaviour copy = (MonoBehaviour)base.Clone();
			copy.invokes = new List<KeyValuePair<string, double>>();
			return copy;
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> live = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool kept;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name) {
			this.name = name;
			transform = (Transform)AddComponent("Transform");
			live.Add(this);
		}

		public AudioSource audio { get { return (AudioSource)GetComponent("AudioSource"); } }
		public Rigidbody rigidbody { get { return (Rigidbody)GetComponent("Rigidbody"); } }
		public Renderer renderer { get { return (Renderer)GetComponent("Renderer"); } }
		public ParticleEmitter particleEmitter { get { return (ParticleEmitter)GetComponent("ParticleEmitter"); } }

		public static GameObject Find(string name) {
			// Matches the whole name only, unlike Unity, which also reads a name with slashes as a
			// path through parents.
			return live.Find(g => g.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			// A tag that no object has gives null here, as in Unity, but a tag that is not defined
			// also gives null, unlike Unity, which throws.
			return live.Find(g => g.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return live.FindAll(g => g.tag == tag).ToArray();
		}

		public Component GetComponent(string type) {
			return components.Find(c => c.GetType().Name == type);
		}

		public Component GetComponent(System.Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component {
			return (T)GetComponent(typeof(T));
		}

		public Component AddComponent(string type) {
			Assembly engine = typeof(Object).Assembly;
			return Attach((Component)System.Activator.CreateInstance(engine.GetType(type) ?? engine.GetType("UnityEngine." + type)));
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T).Name);
		}

		// A script added to an object gets its Awake and OnEnable at once.
		Component Attach(Component c) {
			c.gameObject = this;
			components.Add(c);
			MonoBehaviour script = c as MonoBehaviour;
			if (script != null) {
				script.Call("Awake");
				script.Call("OnEnable");
			}
			return c;
		}

		public void SendMessage(string method, object value = null) {
			// A message that no script takes is dropped silently; Unity's default options log an
			// error for a message without a receiver.
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray()) {
				script.Call(method, value);
			}
		}

		internal GameObject Copy(Transform parent) {
			GameObject copy = new GameObject(name);
			copy.tag = tag;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.eulerAngles = transform.eulerAngles;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components) {
				if (c != transform) copy.Attach(c.Clone());
			}
			foreach (Transform child in transform) {
				child.gameObject.Copy(copy.transform);
			}
			return copy;
		}

		// Takes the object and its children out of the scene, as a prefab.
		internal void Unlive() {
			live.Remove(this);
			foreach (Transform child in transform) {
				child.gameObject.Unlive();
			}
		}

		internal override void Kill() {
			destroyed = true;
			live.Remove(this);
			if (transform.parent != null) transform.parent.children.Remove(transform);
			foreach (Transform child in transform) {
				child.gameObject.Kill();
			}
			foreach (Component c in components) {
				c.destroyed = true;
			}
		}
	}

	// A child's position is its parent's plus its localPosition.
	public class Transform : Component, IEnumerable {
		public Vector3 localPosition;
		/// <summary>
		/// A plain field, not combined with the parent's: values such as 720 stay as set, while
		/// Unity gives world angles wrapped into 0 to 360.
		/// </summary>
		public Vector3 eulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Vector3 position {
			// The parent's rotation and scale are ignored, unlike Unity, which turns and scales
			// localPosition by them.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		// Keeps the world position.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p;
			}
		}

		public Transform GetChild(int index) {
			return children[index];
		}

		public IEnumerator GetEnumerator() {
			return children.ToArray().GetEnumerator();
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float k) {
			return new Vector3(a.x * k, a.y * k, a.z * k);
		}

		public override string ToString() {
			return "(" + x.ToString("0.##") + ", " + y.ToString("0.##") + ", " + z.ToString("0.##") + ")";
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString() {
			return "(" + r + ", " + g + ", " + b + ", " + a + ")";
		}
	}

	public enum RuntimePlatform { LinuxEditor, Android, IPhonePlayer }

	public static class Application {
		public static RuntimePlatform platform;
		public static int loadedLevel;
		public static bool hasQuit;
		// The host builds the objects of scene n.
		public static System.Action<int> sceneBuilder;
		static int levelToLoad = -1;

		public static void LoadLevel(int level) {
			levelToLoad = level;
		}

		public static void Quit() {
			Debug.Log("Quit");
			hasQuit = true;
		}

		public static void OpenURL(string url) {
			Debug.Log("open " + url);
		}

		// One frame: new scripts Start, every script Updates, a tap's button answers (tap, if any),
		// Invokes come due, LateUpdates run; then the destroyed objects go and a scene loads.
		public static void Frame(float seconds, System.Action tap = null) {
			Time.unscaledDeltaTime = seconds;
			Time.deltaTime = seconds * Time.timeScale;
			Time.now += Time.deltaTime;
			Input.up = tap != null;
			List<MonoBehaviour> scripts = GameObject.live.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour s in scripts) {
				// Start runs here even for a script whose enabled is false; Unity waits until the
				// script is first enabled.
				if (!s.started) {
					s.started = true;
					s.Call("Start");
				}
			}
			foreach (MonoBehaviour s in scripts) {
				if (s.enabled) s.Call("Update");
			}
			if (tap != null) tap();
			foreach (MonoBehaviour s in scripts) {
				s.RunInvokes();
			}
			foreach (MonoBehaviour s in scripts) {
				if (s.enabled) s.Call("LateUpdate");
			}
			Input.up = false;
			Object.EndFrame();
			if (levelToLoad >= 0) {
				foreach (GameObject g in GameObject.live.ToArray()) {
					if (!g.kept && g.transform.parent == null) g.Kill();
				}
				loadedLevel = levelToLoad;
				levelToLoad = -1;
				Debug.Log("scene " + loadedLevel + " loaded");
				sceneBuilder(loadedLevel);
			}
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime;
		internal static float unscaledDeltaTime;
		internal static double now;
	}

	public static class Input {
		internal static bool up;

		public static bool GetMouseButtonUp(int button) {
			return up && button == 0;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			System.Console.WriteLine(message);
		}
	}

	// Keys live in a file ("key=value" lines), read when file is set and written by Save.
	public static class PlayerPrefs {
		static Dictionary<string, int> keys;
		static string path;

		static PlayerPrefs() {
			file = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData, System.Environment.SpecialFolderOption.Create), "playerprefs.txt");
		}

		public static string file {
			get { return path; }
			set {
				path = value;
				keys = File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
			}
		}

		public static int GetInt(string key) {
			return keys.GetValueOrDefault(key);
		}

		public static void SetInt(string key, int value) {
			keys[key] = value;
		}

		public static bool HasKey(string key) {
			return keys.ContainsKey(key);
		}

		public static void Save() {
			File.WriteAllLines(path, keys.Select(k => k.Key + "=" + k.Value));
		}
	}

	// Prefabs are objects out of the scene, registered by the host under their names.
	public static class Resources {
		static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

		public static void Register(string name, GameObject prefab) {
			prefab.Unlive();
			prefabs[name] = prefab;
		}

		// A name nobody registered gets a blank placeholder.
		public static Object Load(string name) {
			// Unity returns null for a name with no resource instead.
			if (!prefabs.ContainsKey(name)) Register(name, new GameObject(name));
			return prefabs[name];
		}
	}

	// Stand-in for the leaderboard service behind Social (Game Center, a sign-in service): not rebuilt.
	// It keeps the best score of each board and prints the boards when shown.
	public static class Social {
		internal static SortedDictionary<string, long> boards = new SortedDictionary<string, long>();

		public static void ReportScore(long score, string board, System.Action<bool> callback) {
			// Keeps only the highest score for each board and answers true at once every time; in
			// Unity a failed report answers false.
			boards[board] = System.Math.Max(score, boards.GetValueOrDefault(board));
			callback(true);
		}

		public static void ShowLeaderboardUI() {
			Debug.Log("leaderboard:" + string.Concat(boards.Select(b => " board " + b.Key + " best " + b.Value)));
		}
	}

	public static class Physics {
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
	}

	public static class Random {
		static System.Random generator = new System.Random();

		public static Vector3 insideUnitSphere {
			get {
				Vector3 v;
				do {
					v = new Vector3(Next(), Next(), Next());
				} while (v.x * v.x + v.y * v.y + v.z * v.z > 1);
				return v;
			}
		}

		static float Next() {
			return (float)generator.NextDouble() * 2 - 1;
		}
	}

	public class AudioClip : Object {
		public AudioClip(string name) {
			this.name = name;
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class AudioSource : Component {
		public AudioClip clip;

		public void Play() {
			PlayOneShot(clip);
		}

		public void PlayOneShot(AudioClip clip) {
			Debug.Log("sound " + clip.name + " at volume " + AudioListener.volume);
		}
	}

	// Prints the push and no more: there is no physics simulation.
	public class Rigidbody : Component {
		public bool isKinematic;

		public void AddExplosionForce(float force, Vector3 position, float radius, float upwardsModifier) {
			Debug.Log("explosion pushes " + gameObject.name);
		}
	}

	public class SphereCollider : Component {
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class ParticleEmitter : Component {
		public bool emit = true;
	}

	public class Collision {
		public GameObject gameObject;
	}
}
