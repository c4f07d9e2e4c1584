// Stand-in for the iTween tween library, which no registry serves, written from the scripts' calls:
// Hash, ScaleAdd, MoveBy and RotateBy. Each call adds a tween to the object that, frame by frame,
// after "delay" seconds, changes its scale, position or angles by x, y, z over "time" seconds.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { easeInQuad, easeInOutExpo, easeInOutBack }
	public enum LoopType { pingPong }

	Action<Vector3> apply;
	Vector3 from, by;
	float start, delay, time;
	EaseType ease;
	bool pingPong;

	/// <summary>Keys match whatever their case: callers write both "delay" and "Delay".</summary>
	public static Hashtable Hash (params object[] args) {
		var hash = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}
	public static void ScaleAdd (GameObject target, Hashtable args) {
		var t = target.transform;
		Add (target, args, t.localScale, v => t.localScale = v, 1);
	}
	public static void MoveBy (GameObject target, Hashtable args) {
		var t = target.transform;
		Add (target, args, t.position, v => t.position = v, 1);
	}
	/// <summary>In whole turns: 0.25 is 90 degrees.</summary>
	public static void RotateBy (GameObject target, Hashtable args) {
		var t = target.transform;
		Add (target, args, t.eulerAngles, v => t.eulerAngles = v, 360);
	}

	static void Add (GameObject target, Hashtable args, Vector3 from, Action<Vector3> apply, float unit) {
		var tween = target.AddComponent<iTween> ();
		tween.apply = apply;
		tween.from = from;
		tween.by = new Vector3 (Number (args, "x", 0), Number (args, "y", 0), Number (args, "z", 0)) * unit;
		tween.start = Time.time;
		tween.delay = Number (args, "delay", 0);
		tween.time = Number (args, "time", 1);
		// The enum or its name.
		tween.ease = Enum.Parse<EaseType> (args["easeType"].ToString ());
		tween.pingPong = args["loopType"]?.ToString () == nameof (LoopType.pingPong);
	}
	static float Number (Hashtable args, string key, float otherwise) => args.ContainsKey (key) ? Convert.ToSingle (args[key]) : otherwise;

	void Update () {
		float p = (Time.time - start - delay) / time;
		if (p < 0) return;
		bool back = pingPong && p % 2 >= 1;
		p = pingPong ? p % 1 : Math.Min (p, 1);
		apply (from + by * (back ? 1 - Ease (p) : Ease (p)));
	}
	float Ease (float t) => ease switch {
		EaseType.easeInQuad => t * t,
		EaseType.easeInOutExpo => t < 0.5f ? MathF.Pow (2, 20 * t - 10) / 2 : 1 - MathF.Pow (2, 10 - 20 * t) / 2,
		_ => t < 0.5f ? Back (2 * t, -1) / 2 : Back (2 * t - 2, 1) / 2 + 1,
	};
	/// <summary>Overshoots by the usual 1.70158 * 1.525.</summary>
	static float Back (float u, float sign) {
		const float s = 1.70158f * 1.525f;
		return u * u * ((s + 1) * u + sign * s);
	}
}
