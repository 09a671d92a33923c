// Stand-in for iTween, a third-party tween package: a small working replacement written from the
// scripts' calls. A tween is a component on its object that advances with the engine's frames.
// Keys are read case-insensitively: position / x / y / z / scale / amount, time, speed, delay,
// easetype, looptype, islocal. Rotations are in degrees. A new tween of one kind (move, scale,
// rotate, shake) replaces the object's running tween of that kind.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;
using Random = UnityEngine.Random;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInOutBack, easeOutBack }
	public enum LoopType { none, loop, pingPong }

	string kind;
	Hashtable args;
	Vector3 from, to;
	float time, delay, clock;
	bool by, begun, back;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable h = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) h [args [i]] = args [i + 1];
		return h;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Launch (target, "move", args); }
	public static void ScaleTo (GameObject target, Hashtable args) { Launch (target, "scale", args); }
	public static void RotateTo (GameObject target, Hashtable args) { Launch (target, "rotate", args); }
	/// <summary>
	/// RotateBy adds x, y and z to the angles as plain degrees in this stub, while iTween itself
	/// multiplies the given amounts by 360.
	/// </summary>
	public static void RotateBy (GameObject target, Hashtable args) { Launch (target, "rotate", args).by = true; }
	public static void ShakeRotation (GameObject target, Hashtable args) { Launch (target, "shake", args); }

	public static void Stop (GameObject target)
	{
		foreach (iTween t in target.GetComponentsOfTween ()) t.Kill ();
	}

	static iTween Launch (GameObject target, string kind, Hashtable args)
	{
		foreach (iTween t in target.GetComponentsOfTween ().Where (t => t.kind == kind))
			t.Kill ();
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
		tween.delay = Number (args, "delay", 0);
		return tween;
	}

	void Kill ()
	{
		enabled = false;
		Destroy (this);
	}

	static float Number (Hashtable args, string key, float otherwise) { return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : otherwise; }
	float Number (string key, float otherwise) { return Number (args, key, otherwise); }

	Vector3 Current
	{
		get
		{
			if (kind == "move") return (bool)(args ["islocal"] ?? false) ? transform.localPosition : transform.position;
			return kind == "scale" ? transform.localScale : transform.eulerAngles;
		}
		set
		{
			if (kind == "scale") transform.localScale = value;
			else if (kind != "move") transform.eulerAngles = value;
			else if ((bool)(args ["islocal"] ?? false)) transform.localPosition = value;
			else transform.position = value;
		}
	}

	void Begin ()
	{
		from = Current;
		string whole = kind == "move" ? "position" : kind == "scale" ? "scale" : kind == "shake" ? "amount" : null;
		if (whole != null && args.ContainsKey (whole)) to = (Vector3)args [whole];
		else if (by) to = from + new Vector3 (Number ("x", 0), Number ("y", 0), Number ("z", 0));
		else to = new Vector3 (Number ("x", from.x), Number ("y", from.y), Number ("z", from.z));
		time = args.ContainsKey ("speed") ? (to - from).magnitude / Number ("speed", 1) : Number ("time", 1);
	}

	void Update ()
	{
		clock += Time.deltaTime;
		if (clock < delay) return;
		if (!begun)
		{
			begun = true;
			Begin ();
		}
		float p = time > 0 ? Math.Min ((clock - delay) / time, 1) : 1;
		if (kind == "shake")
			Current = from + Vector3.Scale (to, new Vector3 (Random.Range (-1f, 1f), Random.Range (-1f, 1f), Random.Range (-1f, 1f))) * (1 - p);
		else
			Current = from + (to - from) * Ease (back ? 1 - p : p);
		if (p < 1) return;
		LoopType loop = (LoopType)(args ["looptype"] ?? LoopType.none);
		if (loop == LoopType.none) Kill ();
		clock = delay;
		back = loop == LoopType.pingPong && !back;
	}

	float Ease (float p)
	{
		const float s = 1.70158f, s2 = s * 1.525f;
		switch ((EaseType)(args ["easetype"] ?? EaseType.linear))
		{
		case EaseType.easeOutBack:
			p -= 1;
			return p * p * ((s + 1) * p + s) + 1;
		case EaseType.easeInOutBack:
			p *= 2;
			if (p < 1) return 0.5f * p * p * ((s2 + 1) * p - s2);
			p -= 2;
			return 0.5f * (p * p * ((s2 + 1) * p + s2) + 2);
		// With no easetype key this stub eases linearly, while iTween's own default ease is
		// easeOutExpo.
		default:
			return p;
		}
	}
}

static class TweenLookup
{
	internal static iTween[] GetComponentsOfTween (this GameObject g) { return g.components.OfType<iTween> ().ToArray (); }
}
