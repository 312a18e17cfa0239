/*
 * Recycles a UIGrid's children so they scroll as an endless strip. Awake caches cell size and
 * arrangement in posParam, and Start gathers each child's UIWidget into itemList in child order.
 * When only one end item is visible, LateUpdate moves the hidden end item one cell past the
 * visible end and to that end of the list, one item per frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(UIGrid))]
public class SZUILoop_tools : MonoBehaviour {
    public string perfix = string.Empty;
    private List<UIWidget> itemList = new List<UIWidget>();
    private Vector4 posParam;
	private Transform cachedTransform;
	void Awake(){
		cachedTransform = transform;
        UIGrid tGrid = GetComponent<UIGrid>();
        float cellW = tGrid.cellWidth;
        float cellH = tGrid.cellHeight;
        // z is 1 only for horizontal grids and w only for vertical ones, so a move follows one
        // axis.
        posParam = new Vector4(cellW, cellH, tGrid.arrangement == UIGrid.Arrangement.Horizontal ? 1 : 0, tGrid.arrangement == UIGrid.Arrangement.Vertical ? 1 : 0);
	}
	void Start(){
		for (int i = 0; i < cachedTransform.childCount; i++)
		{
			Transform childTF = cachedTransform.GetChild(i);
			UIWidget tWidget = childTF.GetComponent<UIWidget>();
            // Each child needs a UIWidget; prefix "item" and index 5 give "item_005".
            tWidget.name = string.Format("{0}_{1:D3}", perfix, itemList.Count);

            itemList.Add(tWidget);
		}
	}
    void LateUpdate()
    {

        if (itemList.Count > 1)
        {
			int fromIndex=-1;
            int toIndex = -1;
            int offset = 0;
			bool preState = itemList[0].isVisible;
			bool currentState = itemList[itemList.Count - 1].isVisible;
			if(preState==currentState)
				return;
			if(preState){
				// Head visible and tail hidden: the tail goes before the head, so a head at x 0
				// with cellWidth 100 puts it at x -100.
				fromIndex=itemList.Count-1;
                toIndex = 0;
                offset = -1;
			}else if(currentState){
				fromIndex=0;
                toIndex = itemList.Count-1;
                offset = 1;
			}	
			if(fromIndex>-1){
                UIWidget sItem = itemList[fromIndex];
				Vector3 tOffset=new Vector3(offset*posParam.x*posParam.z, -offset * posParam.y * posParam.w, 0);
                // Places the moved item one cell beyond the opposite end; a vertical grid runs down,
                // so moving after the last with cellHeight 100 gives a -100 y shift.
                sItem.cachedTransform.localPosition = itemList[toIndex].cachedTransform.localPosition + tOffset;
                itemList.RemoveAt(fromIndex);
                itemList.Insert(toIndex, sItem);
			}
        }
    }

}
