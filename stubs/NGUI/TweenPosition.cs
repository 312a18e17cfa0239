// Replacement for NGUI's TweenPosition: tweens its object's local position.
using UnityEngine;

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	protected override void OnUpdate(float factor) { transform.localPosition = from * (1 - factor) + to * factor; }

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition tween = Begin<TweenPosition>(go, duration);
		tween.from = go.transform.localPosition;
		tween.to = pos;
		// Unlike NGUI, a zero duration reaches pos at the next Update, not at once.
		return tween;
	}
}
