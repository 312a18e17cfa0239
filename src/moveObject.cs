/*
 * Handles touch on one info page, whose child 0 is the scrolling content and child 1 the title
 * panel. Each frame, Update makes the title follow the content vertically, then moveSpring reads a
 * single touch and setMoveMent locks the UIDragObject to one axis. It also fades the backdrop and
 * scales the menu while the content is pulled past either end. A horizontal release tweens the
 * content off one side, and leftFinished or rightFinished then rotates the carousel in infoManage.
 * A vertical release coasts, springs back or, past half a screen, springs out so that outFinished
 * closes the page.
 */
using UnityEngine;

public class moveObject : MonoBehaviour {

	Transform[] ga = new Transform[2] ;
	
	private const float EPSINON = 0.001f;
	
	private infoManage pageManager;
	
	private SpringPosition.OnFinished spOnFinished;
	private SpringPosition.OnFinished spOnFinishedRight;
	/// <summary>
	/// Handler set on springs that carry the content fully off screen, ending in outFinished.
	/// </summary>
	private SpringPanel.OnFinished spOnFinishedForOut;  
	
	UIDragObject dragObject;
	
	public  float moveSpeed =10f;
	private float speed = 60;
	
	private float axis_x ;
	private float axis_y ;
	
	private float drag_to_top;
	
	
	/// <summary>
	/// The axis chosen by setMoveMent; moveSpring coasts only when it is VERTICEL and tweens pages
	/// only when it is HORIZONTAL.
	/// </summary>
	private _MoveMent moveMent;
	private float titilePic_y;
	private float tempSpeed = 0;
	
	private bool bTouch = false;
	
	private UISprite spColor;
	private GameObject bgColor;
	private GameObject menuView;
	
	UITexture titlePic;
	
	private float topPicHeight;

	private bool b_lock;
	
	private enum _MoveMent
	{                          
		VERTICEL,
		HORIZONTAL
	}
	
	
	void Start () {
		
		ga[0] = transform.GetChild(0);
		ga[1] = transform.GetChild(1);
		
		// Needs the page to sit two levels below infoManage, as createInfoViewIndex parents it
		// under that object's first child.
		pageManager = transform.parent.parent.gameObject.GetComponent<infoManage> (); 
		
		dragObject = ga[0].gameObject.GetComponent<UIDragObject>();
		
		
		spOnFinished += leftFinished;
		spOnFinishedRight += rightFinished;
		spOnFinishedForOut += outFinished; 
		
		BoxCollider bc = (BoxCollider)ga[0].collider; 
		// Highest content y before the content's bottom reaches the screen's bottom; for example,
		// a 3000-high collider on an 1136-high screen gives 1864.
		drag_to_top = bc.size.y - Globe.g_screen_height;
		
		topPicHeight = ga[1].gameObject.GetComponent<UIPanel>().height;
		
		titilePic_y = (Globe.g_screen_height -  topPicHeight)/2;
		
		GameObject bg = GameObject.Find("blackMenu");
		if (bg != null) {
			spColor = bg.GetComponent<UISprite>();
		}
		bgColor = GameObject.Find("infoBgColor");
		menuView = GameObject.Find("back_ground");

		titlePic = ga [1].GetChild (0).gameObject.GetComponent<UITexture> ();

	}
	
	// Update is called once per frame
	void Update () {
		
		float _tempSpeed = 1;

		
		// Above 0 (scrolled up), the title moves at 0.4 of the content's speed, so content at y
		// 500 puts the title 200 above its rest height.
		if (ga [0].localPosition.y > 0) {
			_tempSpeed = 0.4f; 
		}
		
		ga[1].localPosition = new Vector3(ga[1].localPosition.x, titilePic_y + ga[0].localPosition.y * _tempSpeed , 0);
		
		moveSpring();
		
		setMoveMent ();
		
		if (ga [0].localPosition.y < 0 && ga [0].localPosition.y  > -Globe.g_screen_height) {
				
			// Pull-down progress over one screen height; pulled 640 down, f = 0.5, the backdrop is half
			// faded and the menu scaled to 0.95.
			float f = Mathf.Abs (ga [0].localPosition.y ) / Globe.g_screen_height;
			spColor.alpha = 1 - f;
			bgColor.transform.localPosition = new Vector3(0, ga [0].localPosition.y , 0);
			float scale = 0.9f + 0.1f*f;
			menuView.transform.localScale = new Vector3(scale , scale, scale);	
			
		}else if(ga [0].localPosition.y >= drag_to_top){
			
			// Past the bottom end, progress is measured from drag_to_top instead of from 0.
			float ff = (ga [0].localPosition.y - drag_to_top) / Globe.g_screen_height ;
			spColor.alpha = 1 - ff;
			bgColor.transform.localPosition = new Vector3(0, ga [0].localPosition.y - drag_to_top, 0);
			
			float scale = 0.9f + 0.1f*ff;
			menuView.transform.localScale = new Vector3(scale , scale, scale);
		}
		

		if (ga[0].localPosition.y > 0) {

			// For example, a 400-high title panel raised 100 gives m = 1 - 100/200 = 0.5. The
			// floor keeps the title from going below half grey.
			float m  = (1 - (ga[1].localPosition.y - titilePic_y) / (topPicHeight/2));
			if (titlePic != null) {
				if(m < 0.5f){
					m = 0.5f;
				}
				titlePic.color = new Color(m, m, m, 1);
			}
		}else{
			titlePic.color =  Color.white;
		}
	}
	
	void setMoveMent(){

		// The axis is chosen only while the content is horizontally centred and inside its
		// vertical range. The dragMovement checks mean the axis is switched only when it changes.
		if (ga[0].localPosition.x >= -EPSINON && ga[0].localPosition.x <= EPSINON){
			if (ga[0].localPosition.y >= 0 && ga[0].localPosition.y <= drag_to_top){

				// Horizontal wins only when the last x delta is larger than y and exceeds 4
				// pixels.
				if(Mathf.Abs(axis_x) > Mathf.Abs(axis_y) && dragObject.dragMovement.x != 1 &&  Mathf.Abs(axis_x) > 4.0f){
					dragObject.dragMovement = new Vector3(1,0,0);
					moveMent = _MoveMent.HORIZONTAL;
					tempSpeed = 0;
				}else if(dragObject.dragMovement.y != 1 && Mathf.Abs(axis_y) > 4.0f){
					dragObject.dragMovement = new Vector3(0,1,0);
					moveMent = _MoveMent.VERTICEL;
					tempSpeed = 0;
				}
			}
		}

	}
	
	void moveSpring(){
		
		if(Input.touchCount == 1){
			if (Input.GetTouch (0).phase == TouchPhase.Stationary) {
				tempSpeed = 0;
			} else if (Input.GetTouch (0).phase == TouchPhase.Moved) {

				axis_x = Input.GetTouch(0).deltaPosition.x;
				axis_y = Input.GetTouch(0).deltaPosition.y;
				bTouch = true;

				if (moveMent == _MoveMent.VERTICEL){
					SpringPanel sp = ga[0].gameObject.GetComponent<SpringPanel>();
					if(sp!=null){
						sp.enabled=false;
					}

					// Speed grows with the finger's y delta and is capped at speed; for example,
					// 20 * 60 * 0.016 * 2 = 38.4.
					tempSpeed = Mathf.Abs(axis_y)*speed* Time.deltaTime*2;
					if (tempSpeed > speed){
						tempSpeed = speed;
					}
				}
				
			} else if (Input.GetTouch (0).phase == TouchPhase.Ended) {

				if(moveMent == _MoveMent.HORIZONTAL){

					// A left swipe either is past half a screen to the left or had a last x delta
					// below -5; the right case mirrors it.
					if (ga[0].localPosition.x < -Globe.g_screen_width / 2 || (axis_x < -5 && axis_x != 0)){

						TweenPosition.Begin(ga [0].gameObject, 0.2f, new Vector3(-Globe.g_screen_width, ga[0].localPosition.y, 0)).onFinished.Add(new EventDelegate(this, "leftFinished"));

					}else if (ga[0].localPosition.x > Globe.g_screen_width / 2 || (axis_x > 5 && axis_x != 0 )){

						TweenPosition.Begin(ga [0].gameObject, 0.2f, new Vector3(Globe.g_screen_width, ga[0].localPosition.y, 0)).onFinished.Add(new EventDelegate(this, "rightFinished"));

					}else{

						TweenPosition.Begin(ga [0].gameObject, 0.2f, new Vector3(0, ga[0].localPosition.y, 0)).onFinished.Add(new EventDelegate(this, "restoreFinished"));

					}
				}
			}
			
		}else {
			// With no single touch, vertical momentum is applied frame by frame.
			if (moveMent == _MoveMent.VERTICEL){
				
				if (tempSpeed > 0.9f) {

					// Pulled more than half a screen width past either end, the content springs
					// fully out.
					if (ga [0].localPosition.y < -Globe.g_screen_width/2){
						SpringPanel.Begin(ga[0].gameObject, new Vector3(0, - Globe.g_screen_height, 0), moveSpeed).onFinished = spOnFinishedForOut;
						tempSpeed = 0;
						return;
					}else if (ga [0].localPosition.y > drag_to_top + Globe.g_screen_width/2){
						SpringPanel.Begin(ga[0].gameObject, new Vector3(0, drag_to_top + Globe.g_screen_height, 0), moveSpeed).onFinished = spOnFinishedForOut;
						tempSpeed = 0;
						return;
					}
					
					if (ga[0].localPosition.y < 0 || ga [0].localPosition.y > drag_to_top){
						// Outside the range, speed loses 40% per frame; inside, it decays by twice
						// deltaTime.
						tempSpeed -= tempSpeed* 0.4f;
					}else{
						tempSpeed -= tempSpeed* Time.deltaTime*2;
					}
					
					// Coasts in the direction of the last finger delta.
					if (axis_y > 0) {
						ga [0].localPosition = new Vector3 (0, ga [0].localPosition.y + tempSpeed, 0);
					}else{
						ga [0].localPosition = new Vector3 (0, ga [0].localPosition.y - tempSpeed, 0);
					}
				}else{

					// Once speed is below 0.9 after a touch, the content springs back to an end or
					// out of the screen, depending on its position.
					if (bTouch){
						if (ga[0].localPosition.y <= 0 && ga [0].localPosition.y > - Globe.g_screen_width /2){
							SpringPanel.Begin(ga[0].gameObject, new Vector3(0, 0, 0), moveSpeed);
						}else if (ga[0].localPosition.y < 0){
							SpringPanel.Begin(ga[0].gameObject, new Vector3(0, - Globe.g_screen_height, 0), moveSpeed).onFinished = spOnFinishedForOut;
						}else if (ga[0].localPosition.y > drag_to_top +Globe.g_screen_width /2){
							SpringPanel.Begin(ga[0].gameObject, new Vector3(0, drag_to_top + Globe.g_screen_height, 0), moveSpeed).onFinished = spOnFinishedForOut;
						}else if (ga[0].localPosition.y > drag_to_top ){
							SpringPanel.Begin(ga[0].gameObject, new Vector3(0, drag_to_top, 0), moveSpeed);
						}
						
						
					}
					// Cleared so that these spring decisions run once per release.
					bTouch = false;
					tempSpeed = 0;
				}
			}
		}
	}
	
	/// <summary>
	/// Removes the finished tween, then lets infoManage rotate the pages left.
	/// </summary>
	void leftFinished(){

		removeTweenPosition ();
		pageManager.moveLeft ();
		Debug.Log ("left");
	}
	
	void rightFinished(){

		removeTweenPosition ();
		pageManager.moveRight ();
		Debug.Log ("right");
	}
	
	void restoreFinished(){

		removeTweenPosition ();
		Debug.Log ("restoreFinished");
	}
	
	/// <summary>
	/// Restores the title, backdrop and colour, and disables this page's input. It then asks the
	/// parent's DragRect to reset positions and sets the Globe flag that createInfoViewIndex also
	/// sets.
	/// </summary>
	void outFinished(){
		Debug.Log ("outFinished");
		titlePic.color = Color.white;
		bgColor.transform.localPosition = Vector3.zero;
		bgColor.GetComponent<UISprite>().alpha = 0;
		ga[0].collider.enabled = false;
		gameObject.GetComponent<moveObject>().enabled = false;

		GameObject scrollpanel = gameObject.transform.parent.gameObject;
		if (scrollpanel != null) {
			scrollpanel.GetComponent<DragRect>().initInofsPosition();
		}
		ShowPoint pot = ga [0].gameObject.GetComponent<ShowPoint> ();
		if (pot != null) {
			pot.HidePoint();
		}

		Globe.InModelButtonEnable = true;
	}

	void removeTweenPosition(){

		TweenPosition tpos = ga [0].gameObject.GetComponent<TweenPosition> ();
		if (tpos != null) {
			Object.Destroy(tpos);
		}

	}
	
}
