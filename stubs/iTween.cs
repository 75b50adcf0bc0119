// Stand-in for the iTween tweening library (not the library itself): each tween is a component on the
// tweened object that moves, scales or fades it over the frames after its delay and ends exactly on the target.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutBounce, easeOutSine }

	enum Kind { Move, Scale, Fade, Punch }

	Kind kind;
	Hashtable args;
	bool local, begun, reverse;
	float begin, time;
	Vector3 from, to;
	EaseType ease;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.Move, args, false); }
	public static void MoveTo(GameObject target, Vector3 position, float time) { MoveTo(target, Hash("position", position, "time", time)); }
	public static void MoveFrom(GameObject target, Hashtable args) { Launch(target, Kind.Move, args, true); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, Kind.Scale, args, false); }
	public static void ScaleFrom(GameObject target, Hashtable args) { Launch(target, Kind.Scale, args, true); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, Kind.Fade, args, false); }
	public static void PunchScale(GameObject target, Hashtable args) { Launch(target, Kind.Punch, args, false); }

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.components.OfType<iTween>().ToList())
			Destroy(tween);
	}

	static void Launch(GameObject target, Kind kind, Hashtable args, bool reverse)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.reverse = reverse;
		tween.local = args.ContainsKey("islocal") && (bool)args["islocal"];
		tween.time = Number(args, "time", 1);
		tween.begin = Time.time + Number(args, "delay", 0);
		// Real iTween's default ease is easeOutExpo; this stub falls back to linear.
		tween.ease = args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
	}

	static float Number(Hashtable args, string key, float fallback)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	Vector3 Current
	{
		get
		{
			if (kind == Kind.Move)
				return local ? transform.localPosition : transform.position;
			if (kind == Kind.Fade)
				return new Vector3(Renderer() ? Renderer().color.a : 1, 0, 0);
			return transform.localScale;
		}
		set
		{
			if (kind == Kind.Move && local)
				transform.localPosition = value;
			else if (kind == Kind.Move)
				transform.position = value;
			else if (kind == Kind.Fade && Renderer())
				Renderer().color = new Color(Renderer().color.r, Renderer().color.g, Renderer().color.b, value.x);
			else if (kind != Kind.Fade)
				transform.localScale = value;
		}
	}

	SpriteRenderer Renderer() { return GetComponent<SpriteRenderer>(); }

	// Runs at the tween's first frame after its delay. The target: the whole vector under "position" or "scale", else x, y, z (and alpha) over the current value.
	void Begin()
	{
		begun = true;
		from = Current;
		to = from;
		if (kind == Kind.Fade)
			to.x = Number(args, "alpha", 0);
		else if (args.ContainsKey(kind == Kind.Move ? "position" : "scale"))
			to = (Vector3)args[kind == Kind.Move ? "position" : "scale"];
		else
			to = new Vector3(Number(args, "x", kind == Kind.Punch ? 0 : from.x), Number(args, "y", kind == Kind.Punch ? 0 : from.y), Number(args, "z", kind == Kind.Punch ? 0 : from.z));
		if (reverse)
		{
			Vector3 swap = from;
			from = to;
			to = swap;
			Current = from;
		}
	}

	void Update()
	{
		if (!begun && Time.time + 0.0001f < begin)
			return;
		if (!begun)
			Begin();
		float t = time <= 0 ? 1 : Math.Min(1, (Time.time - begin) / time);
		if (kind == Kind.Punch)
			Current = t >= 1 ? from : from + to * (float)Math.Sin(Math.PI * t);
		else
			Current = t >= 1 ? to : from + (to - from) * Eased(t);
		if (t < 1)
			return;
		Destroy(this);
		if (args.ContainsKey("oncomplete"))
			((GameObject)(args.ContainsKey("oncompletetarget") ? args["oncompletetarget"] : gameObject)).SendMessage((string)args["oncomplete"]);
	}

	float Eased(float t)
	{
		if (ease == EaseType.easeOutSine)
			return (float)Math.Sin(t * Math.PI / 2);
		if (ease != EaseType.easeOutBounce)
			return t;
		if (t < 1 / 2.75f)
			return 7.5625f * t * t;
		if (t < 2 / 2.75f)
			return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
		if (t < 2.5f / 2.75f)
			return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
		return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
	}
}
