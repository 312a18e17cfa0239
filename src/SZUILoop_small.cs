	/*
	 * Loops a smaller UIGrid endlessly. Its children are named perfix_000, perfix_001 and so on.
	 * In LateUpdate, five items move from one end to the other whenever the last visible index is
	 * under 4 or over 10.
	 */
	using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(UIGrid))]
public class SZUILoop_small : MonoBehaviour {
	public string perfix = string.Empty;
	Vector4 posParam;
	private List<UIWidget> itemList = new List<UIWidget>();
	Transform cachedTransform;
	void Awake () {
		cachedTransform = transform;
		UIGrid grid = GetComponent<UIGrid>();
		float cellWidth = grid.cellWidth ;
		float cellHeight = grid.cellHeight;
		posParam = new Vector4( cellWidth, cellHeight, grid.arrangement == UIGrid.Arrangement.Horizontal ? 1 : 0, grid.arrangement == UIGrid.Arrangement.Vertical ? 1 : 0);
	}
	
	// Use this for initialization
	void Start () {	
		for (int i = 0; i < cachedTransform.childCount; i++) {
			Transform child = cachedTransform.GetChild (i);
			UIWidget widget = child.GetComponent<UIWidget> ();
			// D3 pads the count to three digits; for example, 7 becomes 007.
			widget.name = string.Format ("{0}_{1:D3}", perfix, itemList.Count);
			itemList.Add (widget);
		}
	}
	void LateUpdate () {
		if( itemList.Count > 1 )
		{
			int topIndex = -1;
			int endIndex = -1;
			int posXFactor = 0;
			int posYFactor = 0;
			// Only the highest visible index is kept. It triggers the move and is then overwritten
			// as a direction factor.
			for(int i=0;i<itemList.Count;++i)
			{
					if(itemList[i].isVisible)
					{
						posYFactor = i;
					}
			}
			if(posYFactor < 4 )
			{
				topIndex = itemList.Count - 1;
				endIndex = 0;
				posXFactor= -1;
				posYFactor = -1;
			}else if(posYFactor > 10 )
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
					// Inserting at endIndex after RemoveAt keeps the list in layout order. A tail
					// item goes to index 0, and a head item goes to the last slot, because
					// removing it shortened the list by one.
					w.cachedTransform.localPosition = itemList[endIndex].cachedTransform.localPosition + new Vector3(posXFactor * posParam.x * posParam.z, -posYFactor * posParam.y * posParam.w);
					itemList.RemoveAt(topIndex);
					itemList.Insert(endIndex, w);
				}
			}
		}
	}
}
