// Stands in for iTween, the tweening plug-in: MoveTo, RotateTo and ScaleTo with the arguments that
// the game's scripts pass. A component on the tweened object advances its tweens once a frame by
// Time.deltaTime and sends each "oncomplete" when a tween that does not loop ends.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInQuart, easeOutSine, easeOutElastic }

	public enum LoopType { none, loop, pingPong }

	class Tween
	{
		public string kind;
		public Hashtable args;
		public bool local, back;
		public Vector3 from, to;
		public float time, delay, elapsed;
		public EaseType ease;
		public LoopType loop;
	}

	readonly List<Tween> tweens = new List<Tween>();

	// The argument table, its keys case-insensitive.
	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Begin(target, "move", args);
	public static void RotateTo(GameObject target, Hashtable args) => Begin(target, "rotate", args);
	public static void ScaleTo(GameObject target, Hashtable args) => Begin(target, "scale", args);

	// A new tween replaces the running one of its kind, unless their arguments are the same.
	static void Begin(GameObject target, string kind, Hashtable args)
	{
		// Every tween of an object runs from this one component here; iTween itself adds a
		// separate component for each tween.
		var tweener = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
		var running = tweener.tweens.Find(t => t.kind == kind);
		if (running != null && Same(running.args, args)) return;
		tweener.tweens.Remove(running);
		bool local = args["islocal"] is bool isLocal && isLocal;
		var from = Get(target.transform, kind, local);
		var to = args["position"] is Vector3 position ? position
			: new Vector3(Number(args, "x", from.x), Number(args, "y", from.y), Number(args, "z", from.z));
		var way = to - from;
		var tween = new Tween
		{
			kind = kind, args = args, local = local, from = from, to = to,
			time = args.ContainsKey("speed") ? (float)Math.Sqrt(way.x * way.x + way.y * way.y + way.z * way.z) / Number(args, "speed", 1) : Number(args, "time", 1),
			delay = Number(args, "delay", 0),
			ease = args["easetype"] is EaseType ease ? ease : EaseType.linear,
			loop = args["looptype"] is LoopType loop ? loop : LoopType.none,
		};
		tweener.tweens.Add(tween);
		if (tween.time <= 0 && tween.delay <= 0) tweener.Advance(tween);
	}

	void Update()
	{
		foreach (var tween in tweens.ToArray())
		{
			tween.elapsed += Time.deltaTime;
			if (tween.elapsed >= tween.delay) Advance(tween);
		}
	}

	void Advance(Tween tween)
	{
		float f = tween.time <= 0 ? 1 : Math.Min(1, (tween.elapsed - tween.delay) / tween.time);
		float eased = Ease(tween.ease, tween.back ? 1 - f : f);
		Set(transform, tween.kind, tween.local, tween.from + (tween.to - tween.from) * eased);
		if (f < 1) return;
		if (tween.loop != LoopType.none)
		{
			tween.elapsed = tween.delay;
			tween.back = tween.loop == LoopType.pingPong && !tween.back;
			return;
		}
		tweens.Remove(tween);
		if (tween.args["oncomplete"] is string message)
			((tween.args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(message);
	}

	static float Ease(EaseType ease, float f)
	{
		switch (ease)
		{
			case EaseType.easeInQuart: return f * f * f * f;
			case EaseType.easeOutSine: return (float)Math.Sin(f * Math.PI / 2);
			case EaseType.easeOutElastic: return f >= 1 ? 1 : (float)(Math.Pow(2, -10 * f) * Math.Sin((f - 0.075) * 2 * Math.PI / 0.3) + 1);
			default: return f;
		}
	}

	static Vector3 Get(Transform transform, string kind, bool local) =>
		kind == "move" ? (local ? transform.localPosition : transform.position) : kind == "rotate" ? transform.eulerAngles : transform.localScale;

	static void Set(Transform transform, string kind, bool local, Vector3 value)
	{
		if (kind == "rotate") transform.rotation = Quaternion.Euler(value.x, value.y, value.z);
		else if (kind == "scale") transform.localScale = value;
		else if (local) transform.localPosition = value;
		else transform.position = value;
	}

	static float Number(Hashtable args, string key, float otherwise) => args[key] == null ? otherwise : Convert.ToSingle(args[key]);

	static bool Same(Hashtable a, Hashtable b)
	{
		if (a.Count != b.Count) return false;
		foreach (DictionaryEntry entry in a)
			if (!Equals(entry.Value, b[entry.Key])) return false;
		return true;
	}
}
