// Replacement for NGUI's UIWidget: size, colour and alpha, and whether its panel shows it.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public int width = 100, height = 100;
	public Color color = Color.white;

	public float alpha { get { return color.a; } set { color.a = value; } }
	public Transform cachedTransform { get { return transform; } }

	/// Inside its panel's clip area, with alpha above 0.
	public bool isVisible
	{
		get
		{
			UIPanel panel = null;
			for (Transform t = transform; t != null && panel == null; t = t.parent) panel = t.GetComponent<UIPanel>();
			if (panel == null) return alpha > 0;
			return alpha * panel.alpha > 0 && panel.Overlaps(panel.transform.InverseTransformPoint(transform.position), width, height);
		}
	}
}
