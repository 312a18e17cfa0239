/*
 * Keeps three info items found by name in a list and, every frame, places the items before and
 * after the current one a screen width to the left and right of the current item's x, so they
 * follow it while it is dragged. objectActive makes nextIndex current. On that item only it
 * enables TopDragInfo and the collider, and raises its parent UIPanel depth to 7, against 6 for
 * the others.
 */
using UnityEngine;
using System.Collections.Generic;

public class InfosManage : MonoBehaviour {

	GameObject left_obj;
	GameObject center_obj;
	GameObject right_obj;
	
	public List<GameObject> itemList = new List<GameObject>();
	
	public float s_width = 720;
	int ActiveCount = 1;
	
	int currentIndex = 1;
	public int nextIndex = 1;
	
	// Use this for initialization
	void Start () {
		
		// The order of these Adds fixes which item is left, centre and right, since Update and
		// objectActive index the list by position.
		itemList.Add(GameObject.Find("info1"));
		itemList.Add(GameObject.Find("info2"));
		itemList.Add(GameObject.Find("info3"));

		
		setGameobjects(itemList[0], itemList[1], itemList[2]);
		
		hideLeftOrRight();
	}
	
	// Update is called once per frame
	void Update () {
		
		// With a screen width of 720 and the current item at x = -100, the left neighbour goes to
		// -820 and the right one to 620.
		float mt = itemList[currentIndex].transform.localPosition.x;
		// Neighbours sit a screen width either side of the current item; at the ends there is no
		// neighbour to move.
		if(currentIndex -1 > -1){
			itemList[currentIndex - 1].transform.localPosition = new Vector3(-Globe.g_screen_width + mt, itemList[currentIndex - 1].transform.localPosition.y, 0);
		}
		
		// The bound 3 matches the three items added in Start.
		if(currentIndex +1  < 3){
			itemList[currentIndex + 1].transform.localPosition = new Vector3(Globe.g_screen_width + mt, itemList[currentIndex + 1].transform.localPosition.y, 0);
		}
	}
	
	void LateUpdate () {
	}
	
	public void objectActive(){
		currentIndex = nextIndex;
		for (int i = 0; i < itemList.Count; i ++) {
			
			if (i != currentIndex) {
				((TopDragInfo)itemList[i].GetComponent(typeof(TopDragInfo))).enabled = false;
				itemList[i].collider.enabled = false;
				// NGUI draws higher panel depths on top, so the active item's panel at 7 covers
				// the others at 6.
				itemList[i].transform.parent.GetComponent<UIPanel>().depth = 6;
				
			}else{
				
				((TopDragInfo)itemList[i].GetComponent(typeof(TopDragInfo))).enabled = true;
				itemList[i].collider.enabled = true;
				
				itemList[i].transform.parent.GetComponent<UIPanel>().depth = 7;
			}
		}
	}
	
	void setGameobjects(GameObject left, GameObject center, GameObject right){
		left_obj = left;
		center_obj = center;
		right_obj = right;
		
	}
	
	
	public void hideLeftOrRight(){
	}
	
	public void showLeftOrRight(){
		itemList[0].SetActive(true);
		itemList[2].SetActive(true);
	}
	
	void OnGUI(){
		
		GUI.Label(new Rect(5, 50, 500, 100), "index :" +currentIndex +" /next :"+nextIndex);
	}
	
	/// <summary>
	/// Does the first step of objectActive without touching any components.
	/// </summary>
	public void setindex(){
		currentIndex = nextIndex;
	}
}
