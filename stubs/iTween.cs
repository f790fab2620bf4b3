// Stand-in for the iTween tweening package: each tween is an iTween component on its target,
// driven by the frame loop. Every ease type runs linearly. A tween without a loop ends exactly on
// its target and then sends its onComplete message; loop restarts it and pingPong goes back and
// forth, neither ends. A new tween of the same kind on an object replaces the one running there.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeInBounce, easeInCirc, easeInOutBack, easeInOutBounce, easeInOutQuad, easeInOutQuart, easeOutBack, easeOutBounce, easeOutSine }
	public enum LoopType { none, loop, pingPong }

	string kind;
	Hashtable args;
	Vector3 from, to;
	float time = 1f, delay, elapsed;
	bool islocal, begun, paused, done;
	LoopType loopType;

	// Keys in any case.
	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i].ToString ().ToLower ()] = args[i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Launch (target, "move", args); }
	public static void ScaleTo (GameObject target, Hashtable args) { Launch (target, "scale", args); }
	public static void RotateTo (GameObject target, Hashtable args) { Launch (target, "rotate", args); }
	// Turns by the given amounts in whole turns.
	public static void RotateBy (GameObject target, Hashtable args) { Launch (target, "rotateBy", args); }
	// Shakes the scale by the given amounts and comes back to it.
	public static void PunchScale (GameObject target, Hashtable args) { Launch (target, "punch", args); }

	public static void Pause (GameObject target) { foreach (iTween t in Tweens (target)) t.paused = true; }
	public static void Resume (GameObject target) { foreach (iTween t in Tweens (target)) t.paused = false; }

	// Removes the object's tweens without completing them.
	public static void Stop (GameObject target)
	{
		foreach (iTween t in Tweens (target))
			t.End ();
	}

	static iTween[] Tweens (GameObject target) => target.components.OfType<iTween> ().Where (t => !t.done).ToArray ();

	static void Launch (GameObject target, string kind, Hashtable args)
	{
		foreach (iTween t in Tweens (target).Where (t => t.kind == kind))
			t.End ();
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
		tween.time = Number (args, "time", 1f);
		tween.delay = Number (args, "delay", 0f);
		tween.islocal = args["islocal"] is bool b && b;
		tween.loopType = args["looptype"] is LoopType l ? l : LoopType.none;
	}

	static float Number (Hashtable args, string key, float fallback) => args.ContainsKey (key) ? Convert.ToSingle (args[key]) : fallback;

	void End ()
	{
		done = true;
		Destroy (this);
	}

	Vector3 Current ()
	{
		switch (kind)
		{
		case "move": return islocal ? transform.localPosition : transform.position;
		case "rotate": case "rotateBy": return transform.eulerAngles;
		default: return transform.localScale;
		}
	}

	void Apply (Vector3 value)
	{
		if (kind == "move" && islocal)
			transform.localPosition = value;
		else if (kind == "move")
			transform.position = value;
		else if (kind == "rotate" || kind == "rotateBy")
			transform.eulerAngles = value;
		else
			transform.localScale = value;
	}

	// Start values are read when the delay is over; an axis left out keeps its value.
	void Begin ()
	{
		begun = true;
		from = Current ();
		Vector3 amount = new Vector3 (Number (args, "x", float.NaN), Number (args, "y", float.NaN), Number (args, "z", float.NaN));
		if (kind == "rotateBy" || kind == "punch")
			to = new Vector3 (float.IsNaN (amount.x) ? 0 : amount.x, float.IsNaN (amount.y) ? 0 : amount.y, float.IsNaN (amount.z) ? 0 : amount.z);
		else
			to = new Vector3 (float.IsNaN (amount.x) ? from.x : amount.x, float.IsNaN (amount.y) ? from.y : amount.y, float.IsNaN (amount.z) ? from.z : amount.z);
		if (kind == "rotateBy")
			to = from + to * 360f;
		if (args.ContainsKey ("speed"))
			time = Vector3.Distance (from, to) / Number (args, "speed", 1f);
	}

	void Update ()
	{
		if (done || paused)
			return;
		if (delay > 0)
		{
			delay -= Engine.deltaTime;
			return;
		}
		if (!begun)
			Begin ();
		elapsed += Engine.deltaTime;
		float p = time > 0 ? Mathf.Clamp01 (elapsed / time) : 1f;
		Apply (kind == "punch" ? from + to * (Mathf.Sin (p * 2 * Mathf.PI) * (1 - p)) : Vector3.Lerp (from, to, p));
		if (p < 1f)
			return;
		elapsed = 0;
		if (loopType == LoopType.pingPong && kind != "punch")
		{
			Vector3 back = from;
			from = to;
			to = back;
		}
		else if (loopType == LoopType.none)
		{
			End ();
			string onComplete = args["oncomplete"] as string;
			GameObject target = args["oncompletetarget"] as GameObject ?? gameObject;
			if (!string.IsNullOrEmpty (onComplete))
				target.SendMessage (onComplete, SendMessageOptions.DontRequireReceiver);
		}
	}
}
