// Replacement for NGUI's UIPanel: alpha, depth and a clip area (center and size, set by the scene) shifted by clipOffset.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public float alpha = 1;
	public int depth;
	public Vector2 clipOffset;
	/// The clip area: x, y its center, z, w its width and height; a zero size clips nothing.
	public Vector4 baseClipRegion;

	public float height { get { return baseClipRegion.w; } }

	/// Whether a rect centred at p, in this panel's space, overlaps the clip area.
	internal bool Overlaps(Vector3 p, float w, float h)
	{
		if (baseClipRegion.z <= 0 || baseClipRegion.w <= 0) return true;
		float cx = baseClipRegion.x + clipOffset.x, cy = baseClipRegion.y + clipOffset.y;
		return Mathf.Abs(p.x - cx) < (w + baseClipRegion.z) / 2 && Mathf.Abs(p.y - cy) < (h + baseClipRegion.w) / 2;
	}
}
