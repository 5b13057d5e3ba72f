// Stand-in for the iTween tweening plugin, not iTween: ScaleTo, MoveTo and FadeTo tween for real over
// the given time on the engine stand-in's frames (FadeTo fades a TextMesh's colour).
using System.Collections;
using UnityEngine;

/// <summary>
/// Each call adds a component easing scale, position or TextMesh alpha toward Hashtable targets per
/// frame, then disabling itself; the real iTween destroys its component when done and reads more
/// keys than x, y, z, alpha, time and easetype.
/// </summary>
public class iTween : MonoBehaviour {

	public enum EaseType {
		linear,
		easeOutBack
	}

	string kind;
	Vector3 from, to;
	float time, elapsed;
	EaseType easeType;

	public static Hashtable Hash(params object[] args) {
		Hashtable table = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void ScaleTo(GameObject target, Hashtable args) {
		Launch(target, "scale", target.transform.localScale, args);
	}
	public static void MoveTo(GameObject target, Hashtable args) {
		Launch(target, "move", target.transform.position, args);
	}
	public static void FadeTo(GameObject target, Hashtable args) {
		float alpha = target.GetComponent<TextMesh>().color.a;
		Launch(target, "fade", new Vector3(alpha, alpha, alpha), args);
	}

	static void Launch(GameObject target, string kind, Vector3 from, Hashtable args) {
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.from = from;
		float alpha = args.ContainsKey("alpha") ? System.Convert.ToSingle(args["alpha"]) : 0;
		tween.to = kind == "fade" ? new Vector3(alpha, alpha, alpha) : new Vector3(Value(args, "x", from.x), Value(args, "y", from.y), Value(args, "z", from.z));
		tween.time = Value(args, "time", 1);
		tween.easeType = args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
	}

	static float Value(Hashtable args, string key, float otherwise) {
		return args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : otherwise;
	}

	void Update() {
		elapsed += Time.deltaTime;
		float t = System.Math.Min(elapsed / time, 1);
		if (easeType == EaseType.easeOutBack)
			t = 1 + 2.70158f * (t - 1) * (t - 1) * (t - 1) + 1.70158f * (t - 1) * (t - 1);
		Vector3 value = from + (to - from) * t;
		if (kind == "scale")
			transform.localScale = value;
		else if (kind == "move")
			transform.position = value;
		else {
			TextMesh text = GetComponent<TextMesh>();
			text.color = new Color(text.color.r, text.color.g, text.color.b, value.x);
		}
		if (elapsed >= time)
			enabled = false;
	}
}
