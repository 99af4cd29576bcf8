// Stand-in for iTween, the tween library: a small working replacement written from the game's calls.
// Each tween is a component on the object it moves, run by the engine's frames with Time.deltaTime.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutSine, easeOutElastic, easeOutBounce, easeInOutExpo, easeInOutBack }
	public enum LoopType { none, loop, pingPong }

	string kind;
	bool by, running;
	Hashtable args;
	Vector3 from, to;
	float time, delay, elapsed;
	EaseType ease;
	LoopType loop;

	// Keys in any case; values as the scripts give them.
	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i].ToString().ToLower()] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, "move", false); }
	public static void MoveBy(GameObject target, Hashtable args) { Launch(target, args, "move", true); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, "scale", false); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, "rotate", false); }
	// In whole turns: 0.25 is a quarter turn.
	public static void RotateBy(GameObject target, Hashtable args) { Launch(target, args, "rotate", true); }

	// A new tween replaces the one of the same kind running on the object.
	static void Launch(GameObject target, Hashtable args, string kind, bool by)
	{
		foreach (var old in target.components.OfType<iTween>().Where(t => t.kind == kind).ToList()) Destroy(old);
		var tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.by = by;
		tween.args = args;
		tween.time = Number(args, "time", 1);
		tween.delay = Number(args, "delay", 0);
		// With no easeType this eases linearly, while iTween's default is easeOutExpo.
		tween.ease = (EaseType)Enum.Parse(typeof(EaseType), (args["easetype"] ?? EaseType.linear).ToString());
		tween.loop = (LoopType)Enum.Parse(typeof(LoopType), (args["looptype"] ?? LoopType.none).ToString());
	}

	static float Number(Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	Vector3 Value
	{
		get { return kind == "move" ? transform.position : kind == "scale" ? transform.localScale : transform.localEulerAngles; }
		set
		{
			if (kind == "move") transform.position = value;
			else if (kind == "scale") transform.localScale = value;
			else transform.localEulerAngles = value;
		}
	}

	// Axes not given keep their value; the end is worked out when the delay is over.
	void StartTween()
	{
		Vector3 now = Value, given = by ? new Vector3(0, 0, 0) : now;
		if (args["position"] is Vector3) given = (Vector3)args["position"];
		given.x = Number(args, "x", given.x);
		given.y = Number(args, "y", given.y);
		given.z = Number(args, "z", given.z);
		if (by && kind == "rotate") given = given * 360;
		from = now;
		to = by ? now + given : given;
		if (args.ContainsKey("speed")) time = (to - from).magnitude / Number(args, "speed", 1);
		running = true;
	}

	void Update()
	{
		if (delay > 0)
		{
			delay -= Time.deltaTime;
			return;
		}
		if (!running) StartTween();
		elapsed += Time.deltaTime;
		float t = time > 0 ? Math.Min(elapsed / time, 1) : 1;
		Value = from + (to - from) * Ease(t);
		if (t < 1) return;
		elapsed = 0;
		if (loop == LoopType.none) Destroy(this);
		else if (loop == LoopType.pingPong)
		{
			Vector3 there = to;
			to = from;
			from = there;
		}
		string oncomplete = args["oncomplete"] as string;
		if (!string.IsNullOrEmpty(oncomplete)) ((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(oncomplete);
	}

	float Ease(float t)
	{
		double s = 1.70158 * 1.525;
		if (ease == EaseType.easeOutSine) return (float)Math.Sin(t * Math.PI / 2);
		if (t <= 0 || t >= 1 || ease == EaseType.linear) return t;
		if (ease == EaseType.easeOutElastic) return (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * 2 * Math.PI / 0.3) + 1);
		if (ease == EaseType.easeInOutExpo) return (float)(t < 0.5 ? Math.Pow(2, 20 * t - 10) / 2 : (2 - Math.Pow(2, 10 - 20 * t)) / 2);
		if (ease == EaseType.easeInOutBack)
		{
			return (float)(t < 0.5 ? Math.Pow(2 * t, 2) * ((s + 1) * 2 * t - s) / 2 : (Math.Pow(2 * t - 2, 2) * ((s + 1) * (2 * t - 2) + s) + 2) / 2);
		}
		// easeOutBounce
		if (t < 1 / 2.75) return 7.5625f * t * t;
		if (t < 2 / 2.75) return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
		if (t < 2.5 / 2.75) return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
		return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
	}
}
