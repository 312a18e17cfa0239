/*
 * Runs a wrapping carousel of 27 info pages, keeping three live in objs: slot 0 left, slot 1
 * centre, slot 2 right. Start loads one resource per page from a language path and parents it
 * under that page's first child. createInfoViewIndex opens a page by placing it and its wrapped
 * neighbours at -width, 0 and +width. After a swipe tween, moveObject calls moveLeft or moveRight,
 * which rotate the slots, reset the new centre for touch and fill the emptied slot through
 * createPageForIndex. Update makes the side pages follow the centre content's x, with titles at
 * half that offset.
 */
using UnityEngine;

public class infoManage : MonoBehaviour {

	/// <summary>
	/// Page index, 0 to 26, of the page in the centre slot.
	/// </summary>
	public int currentIndex = 0;
	/// <summary>
	/// Slots for the left, centre and right pages; only slot 1 is left draggable by moveLeft,
	/// moveRight and setEnabel.
	/// </summary>
	private GameObject[] objs = new GameObject[3];
	string txtPath ;
	private GameObject[] pageLabels = new GameObject[27];
	public GameObject modelScroll;
	private UIScrollView scrollView;
	/// <summary>
	/// Start and createInfoViewIndex index this array from 0 to 26, so it needs at least 27
	/// entries.
	/// </summary>
	public GameObject[] InfoPages;
	private Transform centerContent;
	void Start () {
		txtPath = Globe.getInfoLanguagePath ();
		for (int i =0;i<27;i++){
			// Resource names are txtPath followed by 1 to 27, so page index 0 loads txtPath + "1".
			GameObject item = (GameObject)GameObject.Instantiate(Resources.Load(txtPath+(i+1)));
			// Setting transform.parent keeps the world position, so the prefab's own local
			// position is saved first and restored after reparenting.
			Vector3 temppos = item.transform .localPosition;
			item.transform.parent = InfoPages[i].transform.GetChild(0);
			item.transform.localScale = new Vector3(1, 1, 1);
			item.transform.localPosition = temppos;
			pageLabels[i] = item;
		}
		
		scrollView = modelScroll.GetComponent<UIScrollView>();

	}
	
	// Update is called once per frame
	void Update () {

		// centerContent stays null until createInfoViewIndex or a swipe sets it, so nothing moves
		// before the first page is opened.
		if (centerContent == null)
			return;

		// For example, with the centre content dragged to x = -200, both children of every slot
		// move to -200. The titles go to 460, 100 and -260 (bases 360, 0, -360 minus half of dX),
		// so titles move at half speed.
		float dX = centerContent.localPosition.x;
		
		objs [0].transform.GetChild(0).localPosition = new Vector3(dX, objs [0].transform.GetChild(0).localPosition.y, 0);
		objs [1].transform.GetChild(0).localPosition = new Vector3(dX, objs [1].transform.GetChild(0).localPosition.y, 0);
		objs [2].transform.GetChild(0).localPosition = new Vector3(dX, objs [2].transform.GetChild(0).localPosition.y, 0);

		objs [0].transform.GetChild(1).localPosition = new Vector3(dX, objs [0].transform.GetChild(1).localPosition.y, 0);
		objs [1].transform.GetChild(1).localPosition = new Vector3(dX, objs [1].transform.GetChild(1).localPosition.y, 0);
		objs [2].transform.GetChild(1).localPosition = new Vector3(dX, objs [2].transform.GetChild(1).localPosition.y, 0);

		objs [0].transform.GetChild (1).GetChild (0).localPosition = new Vector3 (360 - dX * 0.5f, objs [0].transform.GetChild (1).GetChild (0).localPosition.y, 0);
		objs [1].transform.GetChild (1).GetChild (0).localPosition = new Vector3 (-dX * 0.5f, objs [1].transform.GetChild (1).GetChild (0).localPosition.y, 0);
		objs [2].transform.GetChild (1).GetChild (0).localPosition = new Vector3 (-360 - dX * 0.5f, objs [2].transform.GetChild (1).GetChild (0).localPosition.y, 0);

	}

	/// <summary>
	/// Called after the centre content has tweened a screen width to the left. The right page
	/// becomes the centre, and the old left page is deactivated.
	/// </summary>
	public void moveLeft(){

		// Taken before the rotation, while slot 2 still holds the page that is about to become the
		// centre.
		centerContent = objs [2].transform.GetChild (0);
		
		objs [0].SetActive (false);
		objs [0] = objs [1]; 
		objs [1] = objs [2];
		
		// The new centre returns to the origin at y -640, the same row createInfoViewIndex uses,
		// with its content, title panel x and title reset.
		objs [1].transform.localPosition = new Vector3 (0, -640, 0);
		objs [1].transform.GetChild (0).localPosition = Vector3.zero;
		objs [1].transform.GetChild (1).localPosition = new Vector3 (0, objs [1].transform.GetChild (1).localPosition.y, 0);
		objs [1].transform.GetChild (1).GetChild (0).localPosition = Vector3.zero;
		
		objs [1].GetComponent<moveObject> ().enabled = true;
		objs [1].transform.GetChild (0).collider.enabled = true;

		ShowPoint pot = objs [1].transform.GetChild (0).gameObject.GetComponent<ShowPoint> ();
		if (pot != null) {
			pot.HidePoint();
		}

		
		// The old centre is parked a screen width left and made inert. Its title panel is centred
		// vertically, for example (1136 - 400) / 2 = 368.
		objs [0].transform.localPosition = new Vector3 (-Globe.g_screen_width,  objs [0].transform.localPosition.y, 0);
		objs [0].GetComponent<moveObject> ().enabled = false;
		objs [0].transform.GetChild (0).collider.enabled = false;

		objs [0].transform.GetChild (0).localPosition = Vector3.zero;
		objs [0].transform.GetChild (1).localPosition = new Vector3 (0, (Globe.g_screen_height - objs [0].transform.GetChild (1).gameObject.GetComponent  <UIPanel> ().height)/2, 0);
		objs [0].transform.GetChild (1).GetChild (0).gameObject.GetComponent  <UITexture> ().color = Color.white;
		
		// Indices wrap: from page 26, the centre becomes 0 and page 1 is created in the right
		// slot.
		currentIndex = getPageIndex (currentIndex + 1);
		int nextIndex = getPageIndex (currentIndex + 1);
		createPageForIndex (nextIndex, true);
		// Shifts the scroll view to keep step with the pages; disabling its SpringPanel stops any
		// spring motion still running on it.
		scrollView.MoveRelative (new Vector3 (-Globe.g_screen_width, 0, 0));
		scrollView.GetComponent<SpringPanel> ().enabled = false;
		scrollView.GetComponent<ShowModelName> ().setName (currentIndex);
	}
	
	/// <summary>
	/// Mirror of moveLeft for a right swipe: from page 0, the centre becomes 26 and page 25 is
	/// created in the left slot.
	/// </summary>
	public void moveRight(){

		centerContent = objs [0].transform.GetChild (0);
		
		objs [2].SetActive (false);
		
		objs [2] = objs [1]; 
		objs [1] = objs [0];
		
		objs [1].transform.localPosition = new Vector3 (0, -640, 0);
		objs [1].transform.GetChild (0).localPosition = Vector3.zero;
		objs [1].transform.GetChild (1).localPosition = new Vector3 (0, objs [1].transform.GetChild (1).localPosition.y, 0);
		objs [1].transform.GetChild (1).GetChild (0).localPosition = Vector3.zero;
		
		objs [1].GetComponent<moveObject> ().enabled = true;
		objs [1].transform.GetChild (0).collider.enabled = true;

		ShowPoint pot = objs [1].transform.GetChild (0).gameObject.GetComponent<ShowPoint> ();
		if (pot != null) {
			pot.HidePoint();
		}

		objs [2].transform.localPosition = new Vector3 (Globe.g_screen_width,  objs [2].transform.localPosition.y, 0);
		objs [2].GetComponent<moveObject> ().enabled = false;
		objs [2].transform.GetChild (0).collider.enabled = false;
		// Undoes the greying that moveObject.Update applies to the title while the content is
		// scrolled up.
		objs [2].transform.GetChild (1).GetChild (0).gameObject.GetComponent  <UITexture> ().color = Color.white;

		objs [2].transform.GetChild(0).localPosition = Vector3.zero;
		objs [2].transform.GetChild (1).localPosition = new Vector3 (0, (Globe.g_screen_height - objs [2].transform.GetChild (1).gameObject.GetComponent<UIPanel>().height)/2, 0);
		
		currentIndex = getPageIndex (currentIndex - 1);
		int nextIndex = getPageIndex (currentIndex - 1);
		createPageForIndex (nextIndex, false);
		scrollView.MoveRelative (new Vector3 (Globe.g_screen_width, 0, 0));
		scrollView.GetComponent<SpringPanel> ().enabled = false;
		scrollView.GetComponent<ShowModelName> ().setName (currentIndex);
	
	}

	public void setTouchEnabel(){
		objs [1].GetComponent<moveObject> ().enabled = true;
		objs [1].transform.GetChild (0).collider.enabled = true;
	}

	/// <summary>
	/// Resets all three slots to their positions and centres each title panel; every slot must
	/// already hold a page.
	/// </summary>
	public void initObjects(){

		objs [0].transform.localPosition = new Vector3 (- Globe.g_screen_width, -640, 0);
		objs [0].transform.GetChild (0).localPosition = Vector3.zero;
		objs [0].transform.GetChild (1).localPosition = new Vector3 (0, (Globe.g_screen_height - objs [0].transform.GetChild (1).gameObject.GetComponent  <UIPanel> ().height)/2, 0);

		objs [1].transform.localPosition = new Vector3 (0, -640, 0);
		objs [1].transform.GetChild (0).localPosition = Vector3.zero;
		objs [1].transform.GetChild (1).localPosition = new Vector3 (0, (Globe.g_screen_height - objs [1].transform.GetChild (1).gameObject.GetComponent  <UIPanel> ().height)/2, 0);

		objs [2].transform.localPosition = new Vector3 (Globe.g_screen_width, -640, 0);
		objs [2].transform.GetChild (0).localPosition =Vector3.zero;
		objs [2].transform.GetChild (1).localPosition = new Vector3 (0, (Globe.g_screen_height - objs [2].transform.GetChild (1).gameObject.GetComponent  <UIPanel> ().height)/2, 0);
	}

	/// <summary>
	/// Leaves only the centre page draggable. Unlike the loop, the last two lines need objs[1] to
	/// be set.
	/// </summary>
	public void setEnabel(){

		for (int i = 0; i<3; i ++) {
			if (objs[i] != null){
				objs[i].GetComponent<moveObject> ().enabled = false;
				objs[i].transform.GetChild (0).collider.enabled = false;
			}
		}

		objs [1].GetComponent<moveObject> ().enabled = true;
		objs [1].transform.GetChild (0).collider.enabled = true;
	}

	/// <summary>
	/// index is used directly as an InfoPages index, so it must be 0 to 26. Only the neighbours
	/// wrap: index 0 opens 26, 0 and 1.
	/// </summary>
	public void createInfoViewIndex(int index){

		Globe.InModelButtonEnable = true;

		// Hides whatever pages the slots held from the previous view before the new three are
		// placed.
		clearObjes ();

		int lpageindex = getPageIndex (index - 1);
		int curpageindex = index;
		int rpageindex = getPageIndex (index + 1);
		int[] dpageindex = {lpageindex,curpageindex,rpageindex};
		Vector3[] dpos = new Vector3[3]; 

		dpos[0] = new Vector3(-Globe.g_screen_width, -640, 0);
		dpos[1] = new Vector3(0, -640, 0);
		dpos[2] = new Vector3(Globe.g_screen_width, -640, 0);

		currentIndex = index;

		for (int i = 0; i< 3 ; i++) {
			GameObject item =InfoPages[dpageindex[i]];
			item.SetActive(true);
			item.transform.parent = this.transform.GetChild(0);
			item.transform.localPosition = dpos[i];
			item.transform.localScale = new Vector3(1,1,1);
			item.GetComponent<moveObject>().enabled = false;
			item.transform.GetChild(0).collider.enabled = false;

			switch(i){
			case 0:
				// Title offsets of 360, 0 and -360 match the bases Update uses when dX is 0.
				item.transform.GetChild(1).GetChild(0).localPosition = new Vector3(360,0,0);
				break;
			case 1:
				centerContent = item.transform.GetChild(0);
				item.transform.GetChild(1).GetChild(0).localPosition = new Vector3(0,0,0);
				break;
			case 2:
				item.transform.GetChild(1).GetChild(0).localPosition = new Vector3(-360,0,0);
				break;
			}
			objs[i] = item;
		}

		// Resets each slot's content and centres its title panel.
		initObjects ();
	}

	/// <summary>
	/// bleft true fills the right slot (a screen width right, title at -360) after a left swipe; false fills the
	/// left slot.
	/// </summary>
	void createPageForIndex(int index, bool bleft){

		// The new page starts with its moveObject and collider disabled; moveLeft and moveRight
		// enable only the centre slot.
		int xpos = -Globe.g_screen_width;
		int titleX = 360;
		int objIndex = 0;
		if (bleft) {
			xpos = Globe.g_screen_width;
			titleX = -360;
			objIndex = 2;
		}

		InfoPages[index].SetActive(true);
		InfoPages[index].transform.localPosition = new Vector3(xpos, -640, 0);
		InfoPages[index].transform.GetChild(1).GetChild(0).localPosition = new Vector3(titleX,0,0);

		objs[objIndex] = InfoPages[index];
		InfoPages [index].GetComponent<moveObject> ().enabled = false;
		InfoPages [index].transform.GetChild (0).collider.enabled = false;
	}

	/// <summary>
	/// Wraps by clamping rather than modulo: -1 and -2 both give 26, and 27 and 28 both give 0.
	/// </summary>
	int getPageIndex(int index){

		if (index < 0) {
			index = 26;
		}
		if (index > 26) {
			index = 0;
		}

		return index;

	}

	/// <summary>
	/// Skips empty slots, as on the first call, when objs has not been filled yet.
	/// </summary>
	void clearObjes(){

		for (int i = 0; i < 3; i ++) {
			if(objs[i] != null){
				objs[i].SetActive(false);
				objs[i].GetComponent<moveObject>().enabled = false;
				objs[i].transform.GetChild(0).collider.enabled=false;
			}
		}

	}

}
