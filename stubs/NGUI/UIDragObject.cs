// Replacement for NGUI's UIDragObject: a drag on its object moves it by the finger's move times dragMovement.
using UnityEngine;

public class UIDragObject : MonoBehaviour
{
	public Vector3 dragMovement = Vector3.one;

	internal void Drag(Vector3 world)
	{
		if (!enabled) return;
		Transform t = transform;
		Vector3 d = UICamera.ToLocal(t, world);
		t.localPosition = t.localPosition + Vector3.Scale(d, dragMovement);
	}
}
