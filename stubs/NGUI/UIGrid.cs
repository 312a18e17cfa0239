// Replacement for NGUI's UIGrid: the cell size and direction of a list.
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }

	public Arrangement arrangement = Arrangement.Horizontal;
	public float cellWidth = 200, cellHeight = 200;
}
