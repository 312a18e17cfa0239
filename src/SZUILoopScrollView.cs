/*
 * Turns a UIGrid into an endless list by moving items from one end to the other as the visible
 * window nears an end. Start names the children in order and records them. LateUpdate finds the
 * last visible item, and near the front or back it moves five items across. The list order stays
 * matched to the layout.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(UIGrid))]
public class SZUILoopScrollView : MonoBehaviour {
	public string perfix = string.Empty;
	Vector4 posParam;
	private List<UIWidget> itemList = new List<UIWidget>();
	Transform cachedTransform;
	void Awake () {
		cachedTransform = transform;
		UIGrid grid = GetComponent<UIGrid>();
		float cellWidth = grid.cellWidth;
		float cellHeight = grid.cellHeight;
		// z and w are 1 only for a horizontal or a vertical arrangement, so only the matching cell
		// size enters the offset.
		posParam = new Vector4( cellWidth, cellHeight, grid.arrangement == UIGrid.Arrangement.Horizontal ? 1 : 0, grid.arrangement == UIGrid.Arrangement.Vertical ? 1 : 0);
	}
	void Start(){
		for (int i = 0; i < cachedTransform.childCount; i++) {
			Transform child = cachedTransform.GetChild (i);
			UIWidget widget = child.GetComponent<UIWidget> ();
			widget.name = string.Format ("{0}{1:D1}", perfix, itemList.Count);
			itemList.Add (widget);
		}
	}
	void Update () {		
	}
	void LateUpdate () {
		if( itemList.Count > 1 )
		{
			int topIndex = -1;
			int endIndex = -1;
			int posXFactor = 0;
			int posYFactor = 0;
			for(int i=0;i<itemList.Count;++i)
			{
					if(itemList[i].isVisible)
					{
						posYFactor = i;
					}
			}
			// When the last visible index is below 6, five tail items move before the head; when
			// it is above 14, five head items move after the tail; in between, nothing moves.
			if(posYFactor < 6 )
			{
				topIndex = itemList.Count - 1;
				endIndex = 0;
				posXFactor= -1;
				posYFactor = -1;
			}else if(posYFactor > 14 )
			{
				topIndex = 0;
				endIndex = itemList.Count - 1;
				posXFactor = 1;
				posYFactor = 1;
			}
			if( topIndex > -1 )
			{
				for( int k = 0; k < 5; ++k )
				{
					UIWidget w = itemList[topIndex];
						// Each moved item is placed one cell past the current end item. For
						// example, in a horizontal grid with width 100 and the head at x 0, a tail
						// item goes to x -100.
						w.cachedTransform.localPosition = itemList[endIndex].cachedTransform.localPosition + new Vector3(posXFactor * posParam.x * posParam.z, -posYFactor * posParam.y * posParam.w);
						itemList.RemoveAt(topIndex);
						itemList.Insert(endIndex, w);
				}
			}
		}
	}
}
