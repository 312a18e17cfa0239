/*
 * Handles dragging and flinging for one page: ga[0] is the scrolling content and ga[1] the title
 * picture, which follows it. Each frame moveSpring reads touch or mouse input and then either
 * starts SpringPosition animations or moves the content by an inertial vertical step. setMoveMent
 * then locks the UIDragObject to one axis. Releasing a horizontal swipe past half a screen width
 * springs the page off screen, and the spring's finish handler asks the parent TestMOve to rotate
 * its pages.
 */
using UnityEngine;

public class TestUP : MonoBehaviour {
	private const float EPSINON = 0.001f;

	public float moveSpeed = 10f;
	private float speed = 60;

	private  TestMOve pageManager;
	private SpringPosition.OnFinished spOnFinished;
	private SpringPosition.OnFinished spOnFinishedRight;
	private SpringPosition.OnFinished spOnFinishedForTop;
	private Transform[] ga = new Transform[2];

	UIDragObject dragObject;
	private float axis_x,axis_y;
	private float touch_x,touch_y;
	private float drag_to_top;
	private _MoveMent moveMent;
	private State viewState;
	private float titilePic_y;

	private float tempSpeed;
	private bool bTouch;
	// Use this for initialization
	void Start ()
	{
				ga [0] = this.transform.GetChild (0);
				ga [1] = this.transform.GetChild (1);
		// Expects this page two levels below the TestMOve object, matching how TestMOve parents
		// new pages under its own first child.
		pageManager = this.transform.parent.parent.gameObject.GetComponent<TestMOve> ();

		dragObject = ga [0].gameObject.GetComponent<UIDragObject> ();

		spOnFinished += new SpringPosition.OnFinished (testSet);
		spOnFinishedRight += new SpringPosition.OnFinished (rightFinished);
		spOnFinishedForTop +=new SpringPosition.OnFinished(moveTopFinished);

		BoxCollider box = (BoxCollider)ga [0].collider;

		// Upper end of the normal vertical scroll range, from collider height minus screen height;
		// e.g. 3000 - 1136 = 1864.
		drag_to_top = box.size.y-Globe.g_screen_height;

		titilePic_y = (Globe.g_screen_height - ga [1].gameObject.GetComponent<UIPanel> ().height) / 2;

		viewState = State.TOP;
	}
	
	// Update is called once per frame
	void Update ()
	{
		float scale = 1;
		// Above y 0 the picture moves at 0.4 of the content's rate, so content at y 100 lifts it
		// by 40.
		if (ga [0].localPosition.y > 0) {
						scale = 0.4f;		
				}
				ga [1].localPosition = new Vector3 (ga [1].localPosition.x, titilePic_y + ga [0].localPosition.y*scale, 0);
		moveSpring ();

		setMoveMent ();

	}

	void OnGUI()
	{
		GUI.Label (new Rect (5, 20, 500, 100), "y " + touch_y + "move" + axis_y+" tempSpeed " +tempSpeed);
	}

	private void setMoveMent ()
	{
		// An axis is chosen only while the content is centred horizontally and inside its normal
		// vertical range, so a swipe in progress or an overscroll keeps its current axis.
		if (ga [0].localPosition.x >= -EPSINON && ga [0].localPosition.x <= EPSINON) 
		{
			if (ga [0].localPosition.y >= 0 && ga [0].localPosition.y <= drag_to_top) 
			{
				Debug.Log("Hga[0]");
				// Horizontal wins when x motion beats y motion and 0.5; otherwise y motion over
				// 0.5 picks vertical. The dragMovement checks stop an axis that is already set
				// from being reassigned.
				if (dragObject.dragMovement.x != 1 && Mathf.Abs (axis_x) > Mathf.Abs (axis_y) && Mathf.Abs (axis_x) > 0.5f) {
						dragObject.dragMovement = new Vector3 (1, 0, 0);
						moveMent = _MoveMent.HORIZONTAL;
					Debug.Log("H");
				} else if (dragObject.dragMovement.y != 1 && Mathf.Abs (axis_y) > 0.5f) {
						dragObject.dragMovement = new Vector3 (0, 1, 0);
						moveMent = _MoveMent.VERTICEL;
					Debug.Log("V");
				} 
			}
		}
	}


	private void moveSpring()
	{
		if (Input.touchCount == 1) 
		{
			if(Input.GetTouch(0).phase == TouchPhase.Stationary)
			{
				tempSpeed = 0;
			}else if(Input.GetTouch(0).phase == TouchPhase.Moved)
			{

				axis_x = Input.GetAxis ("Mouse X");
				axis_y = Input.GetAxis ("Mouse Y");

				touch_x = Input.GetTouch(0).position.x;
				touch_y = Input.GetTouch(0).position.y;

				bTouch = true;

				if(moveMent == _MoveMent.VERTICEL)
				{
					SpringPosition sp = ga [0].gameObject.GetComponent<SpringPosition>();
					
					if(sp != null)
					{
						sp.enabled = false;
					}

					
					// Speed scales with vertical motion and frame time and is capped at speed;
					// e.g. |axis_y| 0.2 at deltaTime 0.02 gives 0.2*60*0.02*8 = 1.92.
					tempSpeed = Mathf.Abs(axis_y) * speed * Time.deltaTime *8;
					if(tempSpeed > speed)
					{
						tempSpeed = speed;
					}
				}
				
			}else if(Input.GetTouch(0).phase == TouchPhase.Ended && moveMent == _MoveMent.HORIZONTAL)
			{
				// On release, anything more than half a screen width out springs fully off that
				// side, and the finish handler then rotates the pages; anything less springs back
				// to x 0.
				if (ga [0].localPosition.x < -Globe.g_screen_width / 2) 
				{
					
					SpringPosition.Begin (ga [0].gameObject, new Vector3 (0-Globe.g_screen_width, ga [0].localPosition.y, 0), moveSpeed).onFinished = spOnFinished;
				} else if (ga [0].localPosition.x > Globe.g_screen_width / 2) 
				{
					SpringPosition.Begin (ga [0].gameObject, new Vector3 (Globe.g_screen_width, ga [0].localPosition.y, 0), moveSpeed).onFinished = spOnFinishedRight;
				}else
				{
					SpringPosition.Begin (ga [0].gameObject, new Vector3 (0, ga [0].localPosition.y, 0), moveSpeed);
				}

			}
		}
		if (Input.GetMouseButtonUp(0) && moveMent == _MoveMent.HORIZONTAL) 
		{
			if (ga [0].localPosition.x < -Globe.g_screen_width / 2) {
					
					SpringPosition.Begin (ga [0].gameObject, new Vector3 (0-Globe.g_screen_width, ga [0].localPosition.y, 0), moveSpeed).onFinished = spOnFinished;
			} else if (ga [0].localPosition.x > Globe.g_screen_width / 2) {
					SpringPosition.Begin (ga [0].gameObject, new Vector3 (Globe.g_screen_width, ga [0].localPosition.y, 0), moveSpeed).onFinished = spOnFinishedRight;
			} else {
					SpringPosition.Begin (ga [0].gameObject, new Vector3 (0, ga [0].localPosition.y, 0), moveSpeed);
			}
		}
		if (Input.GetMouseButton (0)) 
		{
			bTouch = true;
			SpringPosition sp = ga [0].gameObject.GetComponent<SpringPosition>();

			if(sp != null)
			{
				sp.enabled = false;
			}
			axis_x = Input.GetAxis ("Mouse X");
			axis_y = Input.GetAxis ("Mouse Y");

			if(moveMent == _MoveMent.VERTICEL)
			{
					tempSpeed = Mathf.Abs(axis_y) * speed * Time.deltaTime *50;
					if(tempSpeed > speed)
					{
						tempSpeed = speed;
					}
			}

		}else
		{
			if(moveMent == _MoveMent.VERTICEL)
			{

			// Above 0.9 the content keeps gliding after release; at or below that, the else branch
			// further down settles it into bounds.
			if(tempSpeed > 0.9f)
			{
				if(ga[0].localPosition.y < -Globe.g_screen_width/2)
				{
					SpringPosition.Begin (ga [0].gameObject, new Vector3 (0, -Globe.g_screen_height, 0), moveSpeed);
					tempSpeed = 0;
					return;
				}else if(ga[0].localPosition.y > drag_to_top + Globe.g_screen_width/2 )
				{
					SpringPosition.Begin (ga [0].gameObject, new Vector3 (0, drag_to_top+Globe.g_screen_height, 0), moveSpeed).onFinished = spOnFinishedForTop;
					tempSpeed = 0;
					return;
					
				}else
				{
					if(ga [0].localPosition.y < 0 || ga [0].localPosition.y > drag_to_top)
					{
						// Outside the normal range speed loses 40% per frame; inside it loses
						// deltaTime*2 of itself, e.g. 4% at deltaTime 0.02. Direction follows the
						// sign of the last axis_y.
						tempSpeed -= tempSpeed*0.4f;
					}else
					{
						tempSpeed -= tempSpeed*Time.deltaTime*2;
					}
					if(axis_y > 0 )
					{
						ga[0].localPosition = new Vector3(0,ga[0].localPosition.y + tempSpeed,0);
					}else
					{
						ga[0].localPosition = new Vector3(0,ga[0].localPosition.y - tempSpeed,0);
					}
				}
			}else
			{
				if(bTouch)
				{
				// Below 0, content within half a screen width of 0 returns to 0, otherwise it
				// springs to -screen height and becomes BOTTOM. Above the range it springs back to
				// drag_to_top, or past a further half width, to drag_to_top + screen height.
				if (ga [0].localPosition.y <= 0) {
						if (ga [0].localPosition.y > -Globe.g_screen_width / 2) {
								SpringPosition.Begin (ga [0].gameObject, Vector3.zero, moveSpeed);
						} else {
								SpringPosition.Begin (ga [0].gameObject, new Vector3 (0, -Globe.g_screen_height, 0), moveSpeed);
								viewState = State.BOTTOM;
						}
				} else if (ga [0].localPosition.y > drag_to_top + Globe.g_screen_width / 2) {
					SpringPosition.Begin (ga [0].gameObject, new Vector3 (0, drag_to_top + Globe.g_screen_height, 0), moveSpeed).onFinished = spOnFinishedForTop;
				} else if (ga [0].localPosition.y > drag_to_top) {
						SpringPosition.Begin (ga [0].gameObject, new Vector3 (0, drag_to_top, 0), moveSpeed);
				}
				}
				bTouch = false;
				tempSpeed = 0;
				}
			}

		}
		Debug.Log ("x" + axis_x + "y" + axis_y + "/s" + speed);
	}


	void testSet()
	{

		pageManager.moveLeft ();
	}

	void rightFinished()
	{
		pageManager.moveRight();
	}

	void moveTopFinished()
	{
		// Runs when the top overscroll spring finishes: jumps the content to -screen height and
		// marks it BOTTOM.
		ga [0].localPosition = new Vector3 (0,-Globe.g_screen_height,0);
		viewState = State.BOTTOM;
	}

	private enum State
	{
		TOP,
		BOTTOM
	}

	private enum _MoveMent
	{
		VERTICEL,
		HORIZONTAL
	}

}
