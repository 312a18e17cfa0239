/*
 * Runs a three-page carousel in objs, with slot 1 centred and slots 0 and 2 a screen width to its
 * left and right. Each frame it copies the driving page's content x onto the first two children of
 * all three pages, so the neighbours follow the drag, and shifts each page's picture by half the
 * drag. TestUP calls moveLeft or moveRight when a swipe spring finishes. These destroy the page
 * that falls off one end, shift the others along a slot, reset the new centre, and load a fresh
 * page from Resources into the empty slot.
 */
using UnityEngine;

public class TestMOve : MonoBehaviour {

	public GameObject[] objs;
	public GameObject[] picObjs;
	 

	// Use this for initialization
	private Transform centerContent;
	void Start ()
	{
		// Until the first move, the page in slot 1 drives the shared horizontal offset.
		centerContent = objs [1].transform.GetChild (0);

	} 
	
	// Update is called once per frame
	void Update () {

		float w = centerContent.localPosition.x;
		objs[0].transform.GetChild(0).localPosition=new Vector3(w,objs[0].transform.GetChild(0).localPosition.y,0);
		objs[1].transform.GetChild(0).localPosition=new Vector3(w,objs[1].transform.GetChild(0).localPosition.y,0);
		objs[2].transform.GetChild(0).localPosition=new Vector3(w,objs[2].transform.GetChild(0).localPosition.y,0);


		objs[0].transform.GetChild(1).localPosition=new Vector3(w,objs[0].transform.GetChild(1).localPosition.y,0);
		
		objs[1].transform.GetChild(1).localPosition=new Vector3(w,objs[1].transform.GetChild(1).localPosition.y,0);
		
		objs[2].transform.GetChild(1).localPosition=new Vector3(w,objs[2].transform.GetChild(1).localPosition.y,0);

		// Pictures sit 360 apart and move at half the drag rate; e.g. w = -100 puts the left
		// picture at 410, the centre one at 50 and the right one at -310.
		objs [0].transform.GetChild (1).GetChild (0).localPosition = new Vector3 (360f - w*0.5f, objs [0].transform.GetChild (1).GetChild (0).localPosition.y, 0);
		objs [1].transform.GetChild (1).GetChild (0).localPosition = new Vector3 (0 - w*0.5f, objs [1].transform.GetChild (1).GetChild (0).localPosition.y, 0);
		objs [2].transform.GetChild (1).GetChild (0).localPosition = new Vector3 (-360f - w*0.5f, objs [2].transform.GetChild (1).GetChild (0).localPosition.y, 0);
	}

	public void moveLeft()
	{
		// The right page's content is taken as the driver before the slots shift, because after
		// the shift that page sits in slot 1.
		centerContent = objs [2].transform.GetChild (0);
		//删除第一个
		Destroy (objs [0]);
		//备份第二个
		objs [0] = objs [1];
		//将第三个挪到第二个
		objs [1] = objs [2];
		//重置第二个的位置
		objs[1].transform.localPosition=new Vector3(0,-790f,0);
		objs[1].transform.GetChild(0).localPosition=new Vector3(0,0,0);
		objs[1].transform.GetChild(1).localPosition=new Vector3(0,objs[1].transform.GetChild(1).localPosition.y,0);
		objs [1].transform.GetChild (1).GetChild (0).localPosition = new Vector3 (0, 0, 0);
		// The new centre takes drags through TestUP, and the page moved to the left slot stops
		// taking them.
		objs[1].GetComponent<TestUP>().enabled=true;
		objs[0].transform.localPosition=new Vector3(-Globe.g_screen_width,objs[0].transform.localPosition.y,0);
		objs[0].GetComponent<TestUP>().enabled=false;
		objs[0].transform.GetChild(0).localPosition=new Vector3(0,0,0);
		// The parked page's picture panel is centred vertically, the same rest height TestUP
		// computes in Start.
		objs[0].transform.GetChild(1).localPosition=new Vector3(0,(Globe.g_screen_height-objs[0].transform.GetChild(1).gameObject.GetComponent<UIPanel>().height)/2,0);
		//创建新的drag Object

		GameObject testNew = (GameObject)GameObject.Instantiate(Resources.Load("testInfo/test_info1")); 
		// New pages sit under this object's first child, a screen width beside the centre.
		testNew.transform.parent = this.transform.GetChild (0);
		testNew.transform.localPosition = new Vector3 (Globe.g_screen_width, -790f, 0);
		testNew.transform.localScale = new Vector3 (1, 1, 1);
		// Starting the new right page's picture at -360 matches what Update sets for slot 2 when w
		// is 0.
		testNew.transform.GetChild (1).GetChild (0).localPosition = new Vector3 (-360, 0, 0);
		objs [2] = testNew;
		
	}
	

	public void moveRight()
	{
		// Mirror of moveLeft: the left page's content becomes the driver, the right page is
		// destroyed, and a new page is loaded on the left.
		centerContent = objs [0].transform.GetChild (0);
		//删除第一个
		Destroy (objs [2]);
		//备份第二个
		objs [2] = objs [1];
		//将第三个挪到第二个
		objs [1] = objs [0];
		//重置第二个的位置
		objs[1].transform.localPosition=new Vector3(0,-790f,0);
		objs[1].transform.GetChild(0).localPosition=new Vector3(0,0,0);
		objs[1].transform.GetChild(1).localPosition=new Vector3(0,objs[1].transform.GetChild(1).localPosition.y,0);
		objs [1].transform.GetChild (1).GetChild (0).localPosition = new Vector3 (0, 0, 0);
		objs[1].GetComponent<TestUP>().enabled=true;
		objs[2].transform.localPosition=new Vector3(Globe.g_screen_width,objs[2].transform.localPosition.y,0);
		objs[2].GetComponent<TestUP>().enabled=false;
		objs[2].transform.GetChild(0).localPosition=new Vector3(0,0,0);
		objs[2].transform.GetChild(1).localPosition=new Vector3(0,(Globe.g_screen_height-objs[2].transform.GetChild(1).gameObject.GetComponent<UIPanel>().height)/2,0);
		//创建新的drag Object

		GameObject testNew = (GameObject)GameObject.Instantiate(Resources.Load("testInfo/test_info1")); 
		testNew.transform.parent = this.transform.GetChild (0);
		testNew.transform.localPosition = new Vector3 (-Globe.g_screen_width, -790f, 0);
		testNew.transform.localScale = new Vector3 (1, 1, 1);
		testNew.transform.GetChild (1).GetChild (0).localPosition = new Vector3 (360, 0, 0);
		objs [0] = testNew;
		
	}
}
