// Replacement for NGUI's TweenAlpha: tweens the alpha of its object's widget or panel.
using UnityEngine;

public class TweenAlpha : UITweener
{
	public float from = 1, to = 1;

	float value
	{
		get
		{
			UIWidget w = GetComponent<UIWidget>();
			UIPanel p = GetComponent<UIPanel>();
			return w != null ? w.alpha : p != null ? p.alpha : 1;
		}
		set
		{
			UIWidget w = GetComponent<UIWidget>();
			UIPanel p = GetComponent<UIPanel>();
			if (w != null) w.alpha = value;
			else if (p != null) p.alpha = value;
		}
	}

	protected override void OnUpdate(float factor) { value = from * (1 - factor) + to * factor; }

	/// <summary>
	/// No zero-duration branch: NGUI's Begin applies the end alpha at once then.
	/// </summary>
	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha tween = Begin<TweenAlpha>(go, duration);
		tween.from = tween.value;
		tween.to = alpha;
		return tween;
	}
}
