// Replacement for NGUI's SpringPosition: springs its object's local position to the target.
using UnityEngine;

public class SpringPosition : MonoBehaviour
{
	public delegate void OnFinished();

	public Vector3 target = Vector3.zero;
	public float strength = 10;
	public OnFinished onFinished;

	public static SpringPosition Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPosition sp = go.GetComponent<SpringPosition>() ?? go.AddComponent<SpringPosition>();
		sp.target = pos;
		sp.strength = strength;
		sp.onFinished = null;
		sp.enabled = true;
		return sp;
	}

	void Update()
	{
		transform.localPosition = SpringPanel.SpringStep(transform.localPosition, target, strength);
		// Finishes only on exact equality; NGUI's SpringPosition snaps and finishes within a small
		// threshold.
		if (transform.localPosition != target) return;
		enabled = false;
		if (onFinished != null) onFinished();
	}
}
