// Replacement for NGUI's SpringPanel: moves its object a share of the rest of the way each frame, the panel's clip area following.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
	public delegate void OnFinished();

	public Vector3 target = Vector3.zero;
	public float strength = 10;
	public OnFinished onFinished;

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>() ?? go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.onFinished = null;
		sp.enabled = true;
		return sp;
	}

	void Update()
	{
		Vector3 before = transform.localPosition;
		Vector3 after = SpringStep(before, target, strength);
		bool done = after == target;
		transform.localPosition = after;
		UIPanel panel = GetComponent<UIPanel>();
		if (panel != null) panel.clipOffset = panel.clipOffset - (Vector2)(after - before);
		if (!done) return;
		enabled = false;
		if (onFinished != null) onFinished();
	}

	/// A larger strength moves a larger share; within half a unit it snaps.
	internal static Vector3 SpringStep(Vector3 from, Vector3 to, float strength)
	{
		Vector3 next = Vector3.Lerp(from, to, 1 - Mathf.Exp(-strength * Time.deltaTime));
		return (to - next).magnitude < 0.5f ? to : next;
	}
}
