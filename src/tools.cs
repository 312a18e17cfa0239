/*
 * Drives a paged, scroll-linked animation: each frame the horizontal local position of scroll_obj
 * is split into a page number from 0 to 16 and a progress fraction deltX from 0 to 1, and the
 * objects in objs are placed, rotated, scaled, faded and shown or hidden to match that pair.
 * Update records where the scroll stood when a mouse press or single touch began, then calls
 * objAnimation. objAnimation derives the page through getPageIndex, lets showObject toggle objects
 * by comparing the current scroll x with that recorded start, and then writes the transforms for
 * the page. Positions come from posX and deltX alone, not from elapsed time.
 */
using UnityEngine;


public class tools : MonoBehaviour {
	/// <summary>
	/// Its local x is the only input of the animation; it is read here and never written, so its
	/// movement has to come from elsewhere.
	/// </summary>
	public GameObject scroll_obj;
	public GameObject go;
	public GameObject g2;
	public GameObject q3;
	/// <summary>
	/// Indexed from 0 to 12 by the page cases, so it needs at least 13 entries. objs[0] to objs[3]
	/// are moved partly through their parents, and several entries must have the children the cases
	/// address by index, e.g. objs[4] four children each carrying a UISprite and objs[7] at least
	/// six children.
	/// </summary>
	public GameObject[] objs;
	/// <summary>
	/// Scroll x captured on the first frame of a press; showObject compares against it to tell the
	/// drag direction, and it keeps its last value after release.
	/// </summary>
	float touchx;
	/// <summary>
	/// True while a press is in progress, so touchx is captured once per press and not overwritten
	/// on later frames of the same press.
	/// </summary>
	bool bTouch;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// The mouse and single-touch paths share bTouch, so whichever reports the press first sets
		// touchx and the other leaves it alone.
		if(Input.GetMouseButton(0)){
			if(bTouch == false){
				touchx = scroll_obj.transform.localPosition.x;
				bTouch = true;
			}
		}else if(Input.GetMouseButtonUp(0)){
			bTouch = false;
		}
		if(Input.touchCount == 1){
			if(Input.GetTouch(0).phase == TouchPhase.Began ){
				if(bTouch == false){
					touchx = scroll_obj.transform.localPosition.x;
					bTouch = true;
				}
			}else if(Input.GetTouch(0).phase == TouchPhase.Ended ){
				bTouch = false;
			}
		}
		// Runs every frame whether or not anything is pressed, so the layout follows the scroll
		// position even when it moves without input.
		objAnimation();
	}
	void LateUpdate(){
	}
	/// <summary>
	/// Maps the signed page count from objAnimation to 0..16 so that pages run upward as the scroll
	/// moves left and wrap after 17 pages; C# % keeps the sign of the dividend. Examples: -1 gives
	/// -1, then 1; -18 gives -1, then 1; 3 gives 3, then 17 - 3 = 14; 17 gives 0.
	/// </summary>
	int getPageIndex(int index){
		index = index % 17;
		if(index > 0){
			index = 17 - index;
		}else{
			index = Mathf.Abs(index);
		}
		return index;
	}

	//  actions on tools 
	void objAnimation(){
		float posX = scroll_obj.transform.localPosition.x;
		// The cast applies to posX before the integer division, which truncates toward zero; with
		// a screen width of 720, posX -1000 gives -1 and posX 300 gives 0.
		int index = (int)posX / Globe.g_screen_width;
		// Fraction of the current page already scrolled past; for posX -1000 and width 720 it is
		// (1000 - 720) / 720 ≈ 0.39, so page 1 at about 39%.
		float deltX = (Mathf.Abs(posX) - Globe.g_screen_width * Mathf.Abs(index))/ Globe.g_screen_width;
		// For positive x the pages run the other way: posX 300 becomes index 1 with deltX ≈ 0.58,
		// which getPageIndex turns into page 16, and as posX falls to 0 deltX reaches 1 just as
		// the page changes to 0, keeping the motion continuous across zero.
		if(posX > 0){
			index = index+1;
			deltX = 1 -deltX;
		}
		index = getPageIndex(index);
		// Called before the transforms are written, with the raw posX so it can be compared
		// against touchx.
		showObject(index, posX);
		// Each case interpolates linearly with deltX from 0 to 1, and the values reached at 1 are
		// the fixed values the next case starts from; for example case 0 ends with objs[0] at
		// (-118, -77), rotation 15 and scale 1, exactly what case 1 sets. Changing one end of a
		// transition needs the matching change in the neighbouring case, or the objects jump when
		// the page changes.
		switch(index){
		case -1:
			objs[0].transform.localScale = new Vector3(1.5f - 0.5f * deltX, 1.5f - 0.5f * deltX, 1.5f - 0.5f * deltX); 
			objs[1].transform.localPosition = new Vector3(0, 0, 0); 
			objs[0].transform.parent.localPosition = new Vector3(-20, -300, 0f); 
			break; 
		case 0:
			// Re-enables the first page's groups every frame on page 0, since showObject can
			// deactivate them on other pages.
			objs[0].transform.parent.gameObject.SetActive(true); 
			objs[1].transform.parent.gameObject.SetActive(true); 
			objs[0].transform.localRotation = Quaternion.Euler(0, 0, 15 * deltX);   
			objs[0].transform.localPosition = new Vector3( 78 - 196 * deltX, 71-148* deltX, 0);
			// Scale shrinks from 1.5 at the start of page 0 to 1 at its end, e.g. 1.25 halfway.
			float t_f = 1.5f - 0.5f * deltX;
			objs[0].transform.localScale = new Vector3(t_f, t_f, t_f); 
			objs[1].transform.localPosition = new Vector3( -439*deltX, 389 * deltX  , 0);
			break;
		case 1: 
			objs[0].transform.localRotation = Quaternion.Euler(0, 0, 15);
			objs[0].transform.localPosition = new Vector3( -118, -77, 0); 
			objs[0].transform.localScale = new Vector3(1, 1, 1); 
			// Raises objs[0]'s parent by 350, from y -300 to 50, the height case 2 starts from.
			objs[0].transform.parent.localPosition = new Vector3( -20, -300+ 350 * deltX, 0); 
			objs[1].transform.localPosition = new Vector3( -439, 389 + 345*deltX, 0);
			break; 
		case 2:
			objs[0].transform.parent.localPosition = new Vector3( -20, 50, 0);   
			// Slides the page-0 objects left by one screen width while objs[2]'s parent comes in
			// from x 696 and tilts to -20 degrees.
			objs[0].transform.parent.localPosition = new Vector3(-20 - Globe.g_screen_width * deltX  , 50, 0);
			objs[1].transform.localPosition = new Vector3(-439 - Globe.g_screen_width * deltX  ,734, 0); 
			objs[2].transform.parent.localPosition = new Vector3( 696 - Globe.g_screen_width * deltX, 0, 0);
			objs[2].transform.parent.localRotation = Quaternion.Euler(0, 0, -20 * deltX);
			break;
		case 3:
			objs[0].transform.localRotation = Quaternion.Euler(0, 0, 15);
			objs[0].transform.localPosition = new Vector3( -118, -77, 0); 
			objs[0].transform.localScale = new Vector3(1, 1, 1); 
			objs[0].transform.parent.localPosition = new Vector3( -20 -Globe.g_screen_width, 50, 0);
			
			objs[1].transform.localPosition = new Vector3(-439 - Globe.g_screen_width ,  734, 0); 
			
			// Brings objs[2]'s parent from (-24, 0) to (30, -300) and back upright, the pose case
			// 4 fixes; objs[3] is parked at (720, 720) ready for the next page.
			objs[2].transform.parent.localPosition = new Vector3(-24 + 54 * deltX  , -300* deltX, 0); 
			objs[2].transform.parent.localRotation = Quaternion.Euler(0, 0, -20 + 20 * deltX);
			objs[3].transform.parent.localPosition = new Vector3(720, 720, 0);
			objs[3].transform.parent.localRotation = Quaternion.identity; 
			objs[3].transform.localPosition = Vector3.zero;
			break;
		case 4:
			objs[2].transform.parent.localPosition = new Vector3(30, -300, 0); 
			objs[2].transform.parent.localRotation = Quaternion.Euler(0, 0, 0);  
			objs[2].transform.parent.localPosition = new Vector3(30 - Globe.g_screen_width * deltX, -300, 0); 
			// objs[3]'s parent moves diagonally from (720, 720) to (-80, 60) while turning to -45
			// degrees, where case 5 picks it up.
			objs[3].transform.parent.localPosition = new Vector3( 720 - 800 * deltX , 720 - 660 * deltX, 0); 
			objs[3].transform.parent.localRotation = Quaternion.Euler(0,0, -45 * deltX); 
			break;
		case 5:
			objs[2].transform.parent.localPosition = new Vector3( 30 - Globe.g_screen_width, -300, 0); 
			objs[3].transform.parent.localPosition = new Vector3(-80, 60, 0);
			objs[3].transform.parent.localRotation = Quaternion.Euler(0, 0, -45 + 45*deltX );
			objs[3].transform.parent.localPosition = new Vector3(-80 + 110 * deltX, 60 - 80 * deltX, 0);

			// Resets objs[4] and its four children to the start pose and full alpha every frame on
			// this page, so entering page 6 always begins from the positions case 6 expects, e.g.
			// child 0 at (316, -126).
			objs[4].transform.localScale = new Vector3(1,1, 1);
			objs[4].transform.localPosition = new Vector3(720, 720, 0);
			var child = objs[4].transform.GetChild(0);
			var child1 = objs[4].transform.GetChild(1);
			var child2 = objs[4].transform.GetChild(2);
			var child3 = objs[4].transform.GetChild(3);
			objs[4].transform.GetChild(0).localPosition = new Vector3(316, -126, 0);
			objs[4].transform.GetChild(1).localPosition = new Vector3(128, -128, 0);
			objs[4].transform.GetChild(2).localPosition = new Vector3(74, 30, 0);
			objs[4].transform.GetChild(3).localPosition = new Vector3(96, 294, 0);

			child.gameObject.GetComponent<UISprite>().alpha = 1;
			child1.gameObject.GetComponent<UISprite>().alpha = 1;
			child2.gameObject.GetComponent<UISprite>().alpha = 1;
			child3.gameObject.GetComponent<UISprite>().alpha = 1;

			break;
		case 6:
			objs[3].transform.parent.localRotation = Quaternion.Euler(0,0, 0); 
			objs[3].transform.parent.localPosition = new Vector3(30, -20, 0); 
			objs[3].transform.localPosition = new Vector3(-Globe.g_screen_width * deltX, 0, 0);
			var child4 = objs[4].transform.GetChild(0);
			var child5 = objs[4].transform.GetChild(1);
			var child6 = objs[4].transform.GetChild(2);
			var child7 = objs[4].transform.GetChild(3);
			objs[4].transform.localScale = new Vector3(1,1, 1);

			// The four children of objs[4] sweep down and left to the fixed positions case 7
			// starts from, e.g. child 0 from (316, -126) to (-329, -1025).
			child4.localPosition = new Vector3(316 - 645 * deltX, -126 - 899 * deltX  , 0);
			child5.localPosition = new Vector3(128 - 659 * deltX, -128 - 899 * deltX , 0);
			child6.localPosition = new Vector3(74 - 621 * deltX, 30 - 856 * deltX , 0);
			child7.localPosition = new Vector3(96 - 659 * deltX, 294 - 857 * deltX , 0);
			objs[5].transform.localPosition = new Vector3(720, 0, 0);
			break;
		case 7:
			var child8 = objs[4].transform.GetChild(0);
			var child9 = objs[4].transform.GetChild(1);
			var child10 = objs[4].transform.GetChild(2);
			var child11 = objs[4].transform.GetChild(3);
			objs[3].transform.localPosition = new Vector3( - Globe.g_screen_width, 0, 0);
			objs[3].transform.parent.localRotation = Quaternion.identity;   
			objs[3].transform.parent.localPosition = new Vector3(30, -20, 0); 

			child8.localPosition = new Vector3(-329 , -1025, 0);
			child9.localPosition = new Vector3(-531, -1027, 0);
			child10.localPosition = new Vector3(-547 , -826 , 0);
			child11.localPosition = new Vector3(-563 , -563 , 0);

			// objs[4] doubles in size while its children drift by (500, 200) and fade out, ending
			// at scale 2 and alpha 0, the state case 8 fixes.
			objs[4].transform.localScale = new Vector3(1 + 1 * deltX, 1 + 1 * deltX, 1 + 1 * deltX);
			child8.localPosition = new Vector3(-329 + 500 * deltX, -1025 + 200 * deltX , 0);
			child9.localPosition = new Vector3(-531 + 500 * deltX, -1027 + 200 * deltX , 0);
			child10.localPosition = new Vector3(-547+ 500 * deltX, -826 + 200 * deltX , 0);
			child11.localPosition = new Vector3(-563+ 500 * deltX, -563 + 200 * deltX , 0);

			child8.gameObject.GetComponent<UISprite>().alpha = 1 - 1* deltX;
			child9.gameObject.GetComponent<UISprite>().alpha = 1 - 1*deltX;
			child10.gameObject.GetComponent<UISprite>().alpha = 1 - 1 *deltX;
			child11.gameObject.GetComponent<UISprite>().alpha = 1 - 1*deltX;

			objs[5].transform.localPosition = new Vector3(720 - 620 * deltX, 0 , 0);
			
			// Parks the children of objs[5] and objs[6] at their start poses for the page 8
			// transition.
			objs[5].transform.GetChild(0).localPosition = new Vector3( 65 , 181 , 0);
			objs[5].transform.GetChild(0).localRotation = Quaternion.Euler(0,0, -30);
			objs[5].transform.GetChild(1).localPosition = new Vector3(70 , -267.6f , 0);
			objs[5].transform.GetChild(2).localPosition = new Vector3( 82.2f, -19.9f , 0);
			objs[5].transform.GetChild(2).localRotation = Quaternion.Euler(0,0, -13.62271f);
			objs[6].transform.GetChild(0).localPosition = new Vector3(-200, -900, 0);
			objs[6].transform.GetChild(1).localPosition = new Vector3(400, 900, 0);
			break;
		case 8:
			var child12 = objs[4].transform.GetChild(0);
			var child13 = objs[4].transform.GetChild(1);
			var child14 = objs[4].transform.GetChild(2);
			var child15 = objs[4].transform.GetChild(3);
			child12.localPosition = new Vector3(171, -825, 0);
			child13.localPosition = new Vector3(-31, -827, 0);
			child14.localPosition = new Vector3(-47, -626, 0);
			child15.localPosition = new Vector3(-63, -363, 0);

			child12.gameObject.GetComponent<UISprite>().alpha = 0;
			child13.gameObject.GetComponent<UISprite>().alpha = 0;
			child14.gameObject.GetComponent<UISprite>().alpha = 0;
			child15.gameObject.GetComponent<UISprite>().alpha = 0;

			objs[4].transform.localScale = new Vector3(2, 2, 2);
			
			objs[5].transform.localPosition = new Vector3(100, 0 , 0);
			// The three children of objs[5] and the two of objs[6] move to the poses case 9 fixes,
			// e.g. child 0 from (65, 181) at -30 degrees to (-164, 188) at -25.
			objs[5].transform.GetChild(0).localPosition = new Vector3(65 - 229 * deltX, 181 + 7 * deltX , 0);
			objs[5].transform.GetChild(0).localRotation = Quaternion.Euler(0,0, -30 + 5 * deltX);
			objs[5].transform.GetChild(1).localPosition = new Vector3(70 - 86.5f*deltX , -267.6f - 7 * deltX , 0);
			objs[5].transform.GetChild(2).localPosition = new Vector3(82.2f - 166.4f * deltX, -19.9f , 0);
			objs[5].transform.GetChild(2).localRotation = Quaternion.Euler(0,0, -13.62271f + 13.62271f * deltX);
			objs[6].transform.localPosition = Vector3.zero;
			objs[6].transform.GetChild(0).localPosition = new Vector3(-200 + 72 * deltX, -900 + 837 * deltX, 0);
			objs[6].transform.GetChild(1).localPosition = new Vector3(400 - 262 * deltX, 900 - 945 * deltX, 0);

			break;

		case 9:
			objs[5].transform.GetChild(0).localPosition = new Vector3( -164, 188, 0);
			objs[5].transform.GetChild(0).localRotation = Quaternion.Euler(0,0, -25);
			objs[5].transform.GetChild(1).localPosition = new Vector3(-16.5f, -274.6f , 0);
			objs[5].transform.GetChild(2).localPosition = new Vector3(-84.2f, -19.9f , 0);
			objs[5].transform.GetChild(2).localRotation = Quaternion.Euler(0,0, 0);
			objs[6].transform.GetChild(0).localPosition = new Vector3(-128, -63, 0);
			objs[6].transform.GetChild(1).localPosition = new Vector3(138, -45, 0);

			objs[5].transform.localPosition = new Vector3(100  - Globe.g_screen_width * deltX, 0, 0);
			objs[6].transform.localPosition = new Vector3(-Globe.g_screen_width * deltX, 0, 0);

			// objs[7] rises from (720, -1000) to (0, -237) while each of its children 1 to 5
			// climbs by its own amount; case 10 repeats these end values with deltX taken as 1.
			objs[7].transform.localPosition = new Vector3(720 - 720 * deltX, - 1000 + 763 * deltX, 0);
			objs[7].transform.GetChild(1).localPosition = new Vector3(-73, -500+ 624* deltX, 0);
			objs[7].transform.GetChild(2).localPosition = new Vector3(-160, -400+ 563* deltX, 0);
			objs[7].transform.GetChild(3).localPosition = new Vector3(17, -500+ 561* deltX, 0);
			objs[7].transform.GetChild(4).localPosition = new Vector3(95, -400+ 519* deltX, 0);
			objs[7].transform.GetChild(5).localPosition = new Vector3(158, -500+ 649* deltX, 0);

			break;
		case 10:
			objs[5].transform.localPosition = new Vector3(100 - Globe.g_screen_width, 0, 0);
			objs[6].transform.localPosition = new Vector3(-Globe.g_screen_width, 0, 0);

			objs[7].transform.localPosition = new Vector3(0, - 237, 0);
			objs[7].transform.GetChild(1).localPosition = new Vector3(-73, -500+ 624, 0);
			objs[7].transform.GetChild(2).localPosition = new Vector3(-160, -400+ 563, 0);
			objs[7].transform.GetChild(3).localPosition = new Vector3(17, -500+ 561, 0);
			objs[7].transform.GetChild(4).localPosition = new Vector3(95, -400+ 519, 0);
			objs[7].transform.GetChild(5).localPosition = new Vector3(158, -500+ 649, 0);

			objs[7].transform.localPosition = new Vector3(-Globe.g_screen_width * deltX, - 237, 0);
			// objs[8] slides in by one screen width as its children 1 and 2 drop from high above
			// to y 37 and 75, the values case 11 starts from.
			objs[8].transform.localPosition = new Vector3(859 - Globe.g_screen_width * deltX, 265.4764f, 0);
			objs[8].transform.GetChild(1).localPosition = new Vector3(- 720 + 720*deltX, 1100-1063*deltX, 0);
			objs[8].transform.GetChild(2).localPosition = new Vector3(- 720 + 720*deltX, 1495-1420*deltX, 0);
			break;
		case 11:
			objs[7].transform.localPosition = new Vector3(- Globe.g_screen_width, - 237, 0);

			objs[8].transform.localPosition = new Vector3(859 - Globe.g_screen_width, 265.4764f, 0);

			objs[8].transform.GetChild(1).localPosition = new Vector3( 0, 37, 0);
			objs[8].transform.GetChild(2).localPosition = new Vector3(0, 75, 0);

			// objs[9] rises from 1280 below into place while objs[8]'s children settle a little
			// lower.
			objs[9].transform.localPosition = new Vector3( 0, - 1280 + 1280 * deltX, 0);
			objs[8].transform.GetChild(1).localPosition = new Vector3( 0, 37 - 58*deltX, 0);
			objs[8].transform.GetChild(2).localPosition = new Vector3(0, 75 - 45 * deltX, 0);
			break;
		case 12:
			objs[9].transform.localPosition = new Vector3(0, 0, 0);
			objs[8].transform.GetChild(1).localPosition = new Vector3( 0, 37-58, 0);
			objs[8].transform.GetChild(2).localPosition = new Vector3(0, 75-45, 0);

			objs[8].transform.localPosition = new Vector3(859 - 720 - Globe.g_screen_width * deltX, 265.4764f, 0);
			objs[9].transform.localPosition = new Vector3(-Globe.g_screen_width * deltX, 0, 0);
			objs[10].transform.localPosition = new Vector3(720 - 720 * deltX, 0 , 0);
			// objs[10] enters from x 720 while its first child turns from -30 to 0 degrees; case
			// 13 then turns it on to 30 as it leaves.
			objs[10].transform.GetChild(0).localRotation = Quaternion.Euler(0, 0, -30 + 30* deltX);   
			break;
		case 13:
			objs[8].transform.localPosition = new Vector3(859 - 720 - Globe.g_screen_width, 265.4764f, 0);

			objs[9].transform.localPosition = new Vector3(-Globe.g_screen_width, 0, 0);
			objs[10].transform.localPosition = new Vector3(0, 0, 0);
			objs[10].transform.GetChild(0).localRotation = Quaternion.Euler(0, 0, 0);
			objs[10].transform.GetChild(0).localRotation = Quaternion.Euler(0, 0, 30 * deltX);   
			objs[10].transform.localPosition = new Vector3(-Globe.g_screen_width * deltX, 0 , 0);
			break;
		case 14:
			objs[10].transform.GetChild(0).localRotation = Quaternion.Euler(0, 0, 30);
			objs[10].transform.localPosition = new Vector3(-Globe.g_screen_width, 0, 0);
			// objs[11]'s first child comes in diagonally from (720, -1500) to the origin.
			objs[11].transform.GetChild(0).localPosition = new Vector3(720 - 720 * deltX, -1500 + 1500 * deltX, 0);
			break;
		case 15:
			objs[11].transform.GetChild(0).localPosition = new Vector3(0, 0, 0);
			objs[11].transform.GetChild(0).localPosition = new Vector3(-Globe.g_screen_width * deltX, 0, 0);
			// objs[12] moves from x 920 to 200 and its first child turns to 20 degrees, the pose
			// case 16 holds.
			objs[12].transform.localPosition = new Vector3(920 - 720 * deltX, 107, 0);
			objs[12].transform.GetChild(0).localRotation = Quaternion.Euler(0, 0, 20 *deltX); 
			break;
		case 16:
			objs[11].transform.GetChild(0).localPosition = new Vector3( -Globe.g_screen_width, 0, 0);
			objs[12].transform.localPosition = new Vector3(200, 107, 0);
			objs[12].transform.GetChild(0).localRotation = Quaternion.Euler(0, 0, 20); 
			objs[12].transform.localPosition = new Vector3(-Globe.g_screen_width * deltX + 200, 107, 0);

			// On the last page the page-0 group is reactivated and brought in from x 740 to -20 at
			// scale 1.5 with no rotation, so objs[0] arrives in the pose case 0 starts from and
			// the wrap from page 16 to page 0 has no jump.
			objs[0].transform.parent.gameObject.SetActive(true);
			objs[0].transform.localScale = new Vector3(1.5f, 1.5f, 1.5f); 
			objs[0].transform.parent.localPosition = new Vector3(740 - 760 * deltX, -300, 0f); 
			objs[0].transform.localPosition = new Vector3(78 , 71 , 0);
			objs[0].transform.localRotation = Quaternion.identity;  
			break;
		}
	}

	void setObjectPosition(GameObject obj, Vector3 ve3){
		obj.transform.localPosition = ve3;
	}

	/// <summary>
	/// Turns objects on and off around the current page by drag direction. bRight is true when the
	/// scroll now lies right of where the press began, which moves toward lower pages, so that
	/// branch mostly restores objects of earlier pages and hides ones used later; the other branch
	/// prepares the next page and hides what lies behind. Only the objects named for each page are
	/// touched; the rest keep their state.
	/// </summary>
	void showObject(int index, float x){
		bool bRight = false;
		// Equal x counts as not moving right, and after release touchx keeps the last press start,
		// so the direction is still measured from there while no press is active.
		if(x > touchx){
			bRight = true;
		}
		switch(index){
		case 0:
			if(!bRight){
				objs[0].transform.parent.gameObject.SetActive(true);
				objs[1].transform.parent.gameObject.SetActive(true);
			}
			break;
		case 1:
			if(bRight){
				objs[2].transform.parent.gameObject.SetActive(false);
			}else{
				objs[0].transform.parent.gameObject.SetActive(true);
				objs[1].transform.parent.gameObject.SetActive(true);
			}
			break;
		case 2:
			if(bRight){
				objs[0].transform.parent.gameObject.SetActive(true);
				objs[1].transform.parent.gameObject.SetActive(true);
			}else{
				objs[0].transform.parent.gameObject.SetActive(true);
				objs[1].transform.parent.gameObject.SetActive(true);
				objs[2].transform.parent.gameObject.SetActive(true);
			}
			break;
		case 3:
			if(bRight){
				objs[1].transform.parent.gameObject.SetActive(true);
				objs[3].transform.parent.gameObject.SetActive(false);
			}else{
				objs[0].transform.parent.gameObject.SetActive(false);
				objs[1].transform.parent.gameObject.SetActive(false);
			}
			break;
		case 4:
			if(bRight){
				objs[2].transform.parent.gameObject.SetActive(true);
				// objs[4] is first placed in case 5, so moving back from page 4 hides it.
				objs[4].SetActive(false);
			}else{
				objs[3].transform.parent.gameObject.SetActive(true);
			}
			break;
		case 5:
			if(bRight){
				objs[4].SetActive(true);
			}else{
				objs[2].transform.parent.gameObject.SetActive(false);
			}
			break;
		case 6:
			if(bRight){
				objs[5].SetActive(false);
				objs[3].transform.parent.gameObject.SetActive(true);
			}else{
				objs[4].SetActive(true);
			}
			break;
		case 7:
			if(bRight){
				objs[3].transform.parent.gameObject.SetActive(true);
				objs[6].SetActive(false);
				objs[4].SetActive(true);
			}else{
				objs[3].transform.parent.gameObject.SetActive(false);
				objs[5].SetActive(true);
			}
			break;
		case 8:
			if(bRight){
				objs[7].SetActive(false);
				objs[8].SetActive(false);
			}else{
				objs[4].SetActive(false);
				objs[6].SetActive(true);
			}
			break;
		case 9:
			if(bRight){
				objs[5].SetActive(true);
				objs[8].SetActive(false);
				objs[6].SetActive(true);
			}else{
				objs[7].SetActive(true);
			}
			break;
		case 10:
			if(bRight){
				objs[7].SetActive(true);
				objs[9].SetActive(false);
			}else{
				objs[5].SetActive(false);
				objs[6].SetActive(false);
				objs[8].SetActive(true);
			}
			break;
		case 11:
			if(bRight){
				objs[10].SetActive(false);
			}else{
				objs[7].SetActive(false);
				objs[9].SetActive(true);
			}
			break;
		case 12:
			if(bRight){
				objs[8].SetActive(true);
				objs[9].SetActive(true);
			}else{
				objs[10].SetActive(true);
			}
			break;
		case 13:
			if(bRight){
				objs[11].SetActive(false);
				objs[10].SetActive(true);
			}else{
				objs[8].SetActive(false);
				objs[9].SetActive(false);
			}
			break;
		case 14:
			if(bRight){
				objs[12].SetActive(false);
			}else{
				objs[11].SetActive(true);
				objs[10].SetActive(false);
			}
			break;
		case 15:
			if(bRight){
				objs[11].SetActive(true);
			}else{
				objs[12].SetActive(true);
			}
			break;
		case 16:
			if(bRight){
				objs[11].SetActive(true);
				objs[12].SetActive(true);
			}else{
				objs[11].SetActive(false);
			}
			break;
		}
	}
}
