// Replacement for NGUI's UITweener: runs a value from its start to its end over duration, once, looping or back and forth.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Style { Once, Loop, PingPong }

	public static UITweener current;

	public float duration = 1, delay;
	public Style style = Style.Once;
	public bool ignoreTimeScale = true;
	public AnimationCurve animationCurve;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	float elapsed;

	/// Puts the value at its start: factor 0 of from..to.
	protected abstract void OnUpdate(float factor);

	public void ResetToBeginning()
	{
		elapsed = 0;
		OnUpdate(0);
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		float t = duration > 0 ? (elapsed - delay) / duration : 1;
		bool done = style == Style.Once && t >= 1;
		if (style == Style.Loop) t %= 1;
		else if (style == Style.PingPong) { t %= 2; if (t > 1) t = 2 - t; }
		t = Mathf.Clamp01(t);
		OnUpdate(animationCurve != null ? animationCurve.Evaluate(t) : t);
		if (!done) return;
		enabled = false;
		current = this;
		foreach (EventDelegate d in onFinished.ToArray()) d.Execute();
		current = null;
	}

	protected static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T tween = go.GetComponent<T>() ?? go.AddComponent<T>();
		tween.style = Style.Once;
		tween.duration = duration;
		tween.delay = 0;
		tween.elapsed = 0;
		tween.animationCurve = null;
		tween.enabled = true;
		return tween;
	}
}
