// Stand-in for iTween (outside code): a small tween engine written from the calls in src/. A tween is a
// script added to the tweened object: after its delay it moves, turns (whole turns) or scales the
// object over its time, then sends oncomplete, at the end of each loop too.
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour {
	string kind;
	bool by;
	bool began;
	Hashtable args;
	float delay;
	float elapsed;
	Vector3 from;
	Vector3 to;

	public static Hashtable Hash(params object[] args) {
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) {
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) {
		Add(target, "move", false, args);
	}

	public static void MoveBy(GameObject target, Hashtable args) {
		Add(target, "move", true, args);
	}

	public static void RotateBy(GameObject target, Hashtable args) {
		Add(target, "rotate", true, args);
	}

	public static void ScaleTo(GameObject target, Hashtable args) {
		Add(target, "scale", false, args);
	}

	static void Add(GameObject target, string kind, bool by, Hashtable args) {
		iTween tween = (iTween)target.AddComponent("iTween");
		tween.kind = kind;
		tween.by = by;
		tween.args = args;
		tween.delay = tween.Number("delay", 0);
	}

	float Number(string key, float otherwise) {
		return args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : otherwise;
	}

	Vector3 Value {
		get {
			if (kind == "rotate") return transform.eulerAngles;
			if (kind == "scale") return transform.localScale;
			return args.ContainsKey("islocal") ? transform.localPosition : transform.position;
		}
		set {
			if (kind == "rotate") transform.eulerAngles = value;
			else if (kind == "scale") transform.localScale = value;
			else if (args.ContainsKey("islocal")) transform.localPosition = value;
			else transform.position = value;
		}
	}

	// When the delay is over the tween takes its start and stops any tween of its kind already running
	// on the object, so the later of two wins.
	void Update() {
		float step = args.ContainsKey("ignoretimescale") ? Time.unscaledDeltaTime : Time.deltaTime;
		if (began) {
			elapsed += step;
			return;
		}
		delay -= step;
		if (delay > 0) return;
		began = true;
		elapsed = -delay;
		from = Value;
		Vector3 amount = new Vector3(Number("x", 0), Number("y", 0), Number("z", 0));
		if (kind == "rotate") {
			to = from + amount * 360;
		} else if (by) {
			to = from + amount;
		} else {
			to = (Vector3)args[kind == "scale" ? "scale" : "position"];
		}
		foreach (iTween other in gameObject.components.OfType<iTween>()) {
			if (other != this && other.began && other.kind == kind) {
				other.enabled = false;
				Destroy(other);
			}
		}
	}

	void LateUpdate() {
		if (!began) return;
		float time = Number("time", 1);
		float t = time > 0 ? System.Math.Min(elapsed / time, 1) : 1;
		Value = from + (to - from) * Ease(t);
		if (t < 1) return;
		if (args.ContainsKey("oncomplete")) {
			GameObject target = (args["oncompletetarget"] as GameObject) ?? gameObject;
			target.SendMessage((string)args["oncomplete"], args["oncompleteparams"]);
		}
		if ("loop".Equals(args["looptype"])) {
			elapsed -= time;
		} else {
			enabled = false;
			Destroy(this);
		}
	}

	// Both curves end at 1: the bounce touches it from below, the spring swings past it and back.
	float Ease(float t) {
		float swing = (float)System.Math.Cos(t * System.Math.PI * 2.5) * (1 - t) * (1 - t);
		switch ((string)args["easetype"]) {
			case "easeOutBounce": return 1 - System.Math.Abs(swing);
			case "spring": return 1 - swing;
			default: return t;
		}
	}
}
