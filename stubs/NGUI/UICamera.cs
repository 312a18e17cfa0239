// Replacement for NGUI's UICamera: turns the first touch (or the mouse) into OnPress, OnDrag and OnClick messages.
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class UICamera : MonoBehaviour
{
	/// A press that moves this far, in pixels, becomes a drag and sends no click.
	float dragThreshold = 10;
	GameObject pressed;
	UIScrollView scroll;
	UIDragObject dragObject;
	Vector3 pressedAt;
	bool dragged;

	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hit;
			pressed = Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out hit, float.MaxValue, -1) ? hit.collider.gameObject : null;
			pressedAt = Input.mousePosition;
			dragged = false;
			if (pressed == null) return;
			scroll = null;
			for (Transform t = pressed.transform; t != null && scroll == null; t = t.parent) scroll = t.GetComponent<UIScrollView>();
			dragObject = pressed.GetComponent<UIDragObject>();
			pressed.SendMessage("OnPress", true);
			if (scroll != null) scroll.Press(true);
		}
		else if (pressed == null) return;
		else if (Input.GetMouseButton(0))
		{
			Vector2 delta = Input.mouseDelta;
			if (delta == Vector2.zero) return;
			if ((Input.mousePosition - pressedAt).magnitude > dragThreshold) dragged = true;
			pressed.SendMessage("OnDrag", delta);
			Vector3 world = ScreenToWorld(delta);
			if (scroll != null) scroll.Drag(world);
			if (dragObject != null) dragObject.Drag(world);
		}
		else if (Input.GetMouseButtonUp(0))
		{
			GameObject go = pressed;
			pressed = null;
			if (scroll != null) scroll.Press(false);
			go.SendMessage("OnPress", false);
			if (!dragged) go.SendMessage("OnClick");
		}
	}

	/// A move on the screen, in pixels, as a move in the world on this camera's plane.
	internal Vector3 ScreenToWorld(Vector2 delta)
	{
		Vector3 p = Input.mousePosition;
		return camera.ScreenPointToRay(p).origin - camera.ScreenPointToRay(p - (Vector3)delta).origin;
	}

	/// A world move in the local space of a transform's parent.
	internal static Vector3 ToLocal(Transform t, Vector3 world)
	{
		return t.parent == null ? world : t.parent.InverseTransformPoint(t.parent.position + world);
	}
}
