// Replacement for NGUI's UIScrollView: a drag moves the content along customMovement; on release over a grid it springs to the nearest cell.
using UnityEngine;

[RequireComponent(typeof(UIPanel))]
public class UIScrollView : MonoBehaviour
{
	public Vector2 customMovement = new Vector2(1, 0);
	public bool restrictWithinPanel = true;
	bool pressed, moved;

	public UIPanel panel { get { return GetComponent<UIPanel>(); } }
	public bool isDragging { get { return pressed && moved; } }

	/// Moves the content: the transform one way, the clip area the other.
	public void MoveRelative(Vector3 relative)
	{
		transform.localPosition = transform.localPosition + relative;
		panel.clipOffset = panel.clipOffset - (Vector2)relative;
	}

	/// Scroll bars would follow the content here; there are none.
	public void UpdatePosition() { }

	internal void Press(bool down)
	{
		if (!enabled) return;
		if (down)
		{
			pressed = true; moved = false;
			SpringPanel sp = GetComponent<SpringPanel>();
			if (sp != null) sp.enabled = false;
			return;
		}
		if (moved) SpringToNearestCell();
		pressed = moved = false;
	}

	internal void Drag(Vector3 world)
	{
		if (!enabled || !pressed) return;
		Vector3 d = UICamera.ToLocal(transform, world);
		Vector3 rel = new Vector3(d.x * customMovement.x, d.y * customMovement.y, 0);
		if (rel == Vector3.zero) return;
		moved = true;
		MoveRelative(rel);
	}

	void SpringToNearestCell()
	{
		UIGrid grid = null;
		foreach (Transform child in transform) if (grid == null) grid = child.GetComponent<UIGrid>();
		if (grid == null || grid.transform.childCount == 0) return;
		UIPanel p = panel;
		Vector3 center = new Vector3(p.baseClipRegion.x + p.clipOffset.x, p.baseClipRegion.y + p.clipOffset.y, 0);
		Vector3 best = Vector3.zero;
		float bestDistance = float.MaxValue;
		foreach (Transform cell in grid.transform)
		{
			Vector3 offset = transform.InverseTransformPoint(cell.position) - center;
			offset = new Vector3(offset.x * customMovement.x, offset.y * customMovement.y, 0);
			if (offset.magnitude < bestDistance) { bestDistance = offset.magnitude; best = offset; }
		}
		SpringPanel.Begin(gameObject, transform.localPosition - best, 8f);
	}
}
