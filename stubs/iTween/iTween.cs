// Replacement for iTween: each tween is a component on its object that the frame loop runs; keys read without regard to case.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeInBack, easeInOutBack, easeInOutQuart, easeInOutQuint, easeOutBack, easeOutQuart, easeOutQuint, linear, spring }

	string kind;
	Dictionary<string, object> args;
	float time = 1, delay, elapsed;
	bool begun, stopped, isLocal, loop;
	EaseType? ease;
	Vector3 from, to;
	Vector3[] path;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		// An odd trailing argument is dropped here, unlike iTween, which logs an error and returns
		// null when the count is odd.
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
	public static void ScaleTo(GameObject target, Vector3 scale, float time) { Launch(target, "scale", Hash("scale", scale, "time", time)); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, "fade", args); }

	/// Stops every tween in the scene.
	public static void Stop()
	{
		foreach (iTween tween in All()) tween.Halt();
	}

	public static void Stop(GameObject target)
	{
		foreach (Component c in target.GetComponents()) if (c is iTween) ((iTween)c).Halt();
	}

	static List<iTween> All()
	{
		var list = new List<iTween>();
		foreach (GameObject go in Player.objects.ToArray()) foreach (Component c in go.GetComponents()) if (c is iTween) list.Add((iTween)c);
		return list;
	}

	void Halt() { stopped = true; Destroy(this); }

	/// Stops the running tweens of this one's kind on its object, without their oncomplete.
	void StopOthers()
	{
		foreach (Component c in gameObject.GetComponents())
		{
			iTween other = c as iTween;
			if (other != null && other != this && other.kind == kind && other.begun && !other.stopped) other.Halt();
		}
	}

	static void Launch(GameObject target, string kind, Hashtable table)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = new Dictionary<string, object>();
		foreach (DictionaryEntry e in table) tween.args[e.Key.ToString().ToLowerInvariant()] = e.Value;
		if (tween.Has("time")) tween.time = tween.Number("time");
		if (tween.Has("delay")) tween.delay = tween.Number("delay");
		if (tween.Has("easetype")) tween.ease = (EaseType)tween.args["easetype"];
		tween.isLocal = tween.Has("islocal") && (bool)tween.args["islocal"];
		tween.loop = tween.Has("looptype") && tween.args["looptype"].ToString() == "loop";
		if (tween.delay <= 0) tween.StopOthers();
	}

	bool Has(string key) { return args.ContainsKey(key); }
	float Number(string key) { return Convert.ToSingle(args[key]); }

	void Update()
	{
		if (stopped || args == null) return;
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		if (!begun) Begin();
		float t = time > 0 ? Mathf.Clamp01((elapsed - delay) / time) : 1;
		Apply(t >= 1 ? 1 : Ease(t));
		Callback("onupdate");
		if (t < 1) return;
		if (loop) { elapsed = delay; return; }
		stopped = true;
		Destroy(this);
		Callback("oncomplete");
	}

	void Begin()
	{
		StopOthers();
		begun = true;
		Transform t = transform;
		if (kind == "move")
		{
			from = isLocal ? t.localPosition : t.position;
			to = Has("position") ? (Vector3)args["position"] : from;
			if (Has("x")) to.x = Number("x");
			if (Has("y")) to.y = Number("y");
			if (Has("path")) { path = (Vector3[])args["path"]; from = path[0]; to = path[path.Length - 1]; }
		}
		else if (kind == "scale") { from = t.localScale; to = (Vector3)args["scale"]; }
		else if (kind == "rotate")
		{
			from = isLocal ? t.localEulerAngles : t.eulerAngles;
			Vector3 target = (Vector3)args["rotation"];
			to = from + new Vector3(Turn(from.x, target.x), Turn(from.y, target.y), Turn(from.z, target.z));
		}
		else
		{
			Renderer r = FirstRenderer();
			from = new Vector3(r != null ? r.material.color.a : 1, 0, 0);
			to = new Vector3(Number("alpha"), 0, 0);
		}
		if (Has("speed")) time = (to - from).magnitude / Number("speed");
		Callback("onstart");
	}

	/// Degrees from one angle to another the short way round; a half turn goes the increasing way.
	static float Turn(float from, float to)
	{
		float d = (to - from) % 360;
		if (d > 180) d -= 360;
		if (d <= -180) d += 360;
		return d;
	}

	Renderer FirstRenderer()
	{
		foreach (Renderer r in Renderers(transform)) return r;
		return null;
	}

	static IEnumerable<Renderer> Renderers(Transform t)
	{
		if (t.renderer != null) yield return t.renderer;
		foreach (Transform child in t) foreach (Renderer r in Renderers(child)) yield return r;
	}

	void Apply(float e)
	{
		Transform t = transform;
		Vector3 v = from + (to - from) * e;
		switch (kind)
		{
			case "move":
				if (path != null) v = PointOnPath(e);
				if (isLocal) t.localPosition = v; else t.position = v;
				break;
			case "scale": t.localScale = v; break;
			case "rotate": if (isLocal) t.localRotation = Quaternion.Euler(v); else t.rotation = Quaternion.Euler(v); break;
			default:
				foreach (Renderer r in Renderers(t)) { Color c = r.material.color; c.a = v.x; r.material.color = c; }
				break;
		}
	}

	/// The point a share of the way along the path's nodes, walked in order at a steady speed.
	Vector3 PointOnPath(float share)
	{
		float total = 0;
		for (int i = 1; i < path.Length; i++) total += Vector3.Distance(path[i - 1], path[i]);
		float left = share * total;
		for (int i = 1; i < path.Length; i++)
		{
			float leg = Vector3.Distance(path[i - 1], path[i]);
			if (left <= leg && leg > 0) return Vector3.Lerp(path[i - 1], path[i], left / leg);
			left -= leg;
		}
		return path[path.Length - 1];
	}

	void Callback(string key)
	{
		if (!Has(key)) return;
		object target;
		GameObject go = args.TryGetValue(key + "target", out target) ? (GameObject)target : gameObject;
		object param;
		args.TryGetValue(key + "params", out param);
		if (go != null) go.SendMessage((string)args[key], param);
	}

	float Ease(float t)
	{
		const float s = 1.70158f, s2 = s * 1.525f;
		switch (ease)
		{
			case EaseType.linear: return t;
			case EaseType.easeInBack: return t * t * ((s + 1) * t - s);
			case EaseType.easeOutBack: t -= 1; return t * t * ((s + 1) * t + s) + 1;
			case EaseType.easeInOutBack:
				t *= 2;
				if (t < 1) return t * t * ((s2 + 1) * t - s2) / 2;
				t -= 2; return (t * t * ((s2 + 1) * t + s2) + 2) / 2;
			case EaseType.easeOutQuart: return 1 - Pow(1 - t, 4);
			case EaseType.easeInOutQuart: return t < 0.5f ? 8 * Pow(t, 4) : 1 - 8 * Pow(1 - t, 4);
			case EaseType.easeOutQuint: return 1 - Pow(1 - t, 5);
			case EaseType.easeInOutQuint: return t < 0.5f ? 16 * Pow(t, 5) : 1 - 16 * Pow(1 - t, 5);
			case EaseType.spring: return 1 - Mathf.Exp(-6 * t) * Mathf.Cos(3 * Mathf.PI * t);
			default: return 1 - Pow(2, -10 * t);
		}
	}

	static float Pow(float a, float b) { return (float)Math.Pow(a, b); }
}
