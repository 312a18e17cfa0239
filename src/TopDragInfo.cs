/*
 * Handles one-finger drags on a tall card. Vertical drags move it between a hidden y and upper
 * stops; horizontal swipes step the InfosManage two parents up to the next or previous item. Start
 * derives the stops from the widget height, s_height and topRect. Update locks the UIDragObject to
 * one axis while the card is centred, and on touch end MoveSpring picks a SpringPanel target from
 * viewState and the distance moved. _info is sprung alongside, either to topRect or back to zero.
 */
using UnityEngine;

public class TopDragInfo : MonoBehaviour
{
	private const float EPSINON=0.001f;
	public GameObject _info; 
	public float topRect=150f; //滑块露出的高度
	float topVal;							//最顶端的Y值
	float bottomVal;
	
	float axisX;
	float axisY;
	float drag_to_top;				//往下拉可以拉开的距离

	State viewState;
	_MoveMent moveMent;				//滑块移动轨迹

	UIDragObject dragObject;		//滑块拖动

	float hideVal;
	SpringPanel.OnFinished spOnFinished;
	InfosManage im;
	public float s_height=1280f;
	public float s_width=720f;

	void Start ()
	{
		dragObject = transform.GetComponent<UIDragObject>();
		UIWidget widget=transform.GetComponent<UIWidget>();
		// With a widget height of 2000 and the defaults: hideVal -1490, topVal -360, bottomVal 60,
		// drag_to_top 1340.
		hideVal = -((widget.height - s_height)*0.5f + s_height - topRect);
		topVal = hideVal + s_height - topRect;
		bottomVal=(widget.height - s_height) / 2 -topRect*2;
		drag_to_top=(widget.height - s_height) / 2+s_height - topRect*2;
		Debug.Log (hideVal+"/"+s_height+"/"+widget.height);
		viewState = State.BOTTOM;
		moveMent = _MoveMent.VERTICEL;
		im=transform.parent.parent.GetComponent<InfosManage>();
		// nextObject is wrapped once and reused as onFinished for the horizontal springs, so
		// InfosManage switches item only after the swipe finishes.
		spOnFinished+=new SpringPanel.OnFinished(nextObject);
	}

	void Update ()
	{
		if (Input.touchCount == 1) {
			if (Input.GetTouch (0).phase == TouchPhase.Moved) {
				axisX=Mathf.Abs(Input.GetAxis ("Mouse X"));
				axisY=Mathf.Abs(Input.GetAxis ("Mouse Y"));
				float x = transform.localPosition.x;
				float y = transform.localPosition.y;
				// The axis locks only when x is within EPSINON of 0 and y lies between topVal and
				// bottomVal. Horizontal needs |dx| > |dy| and |dx| > 1; vertical needs |dy| > 1.
				// Each switch tells InfosManage to show or hide the neighbours.
				if(x>=-EPSINON && x<=EPSINON && y>=topVal && y<=bottomVal){
					if(dragObject.dragMovement.x!=1 && axisX>axisY && axisX>1.0f){
						dragObject.dragMovement=new Vector3(1,0,0);
						moveMent=_MoveMent.HORIZONTAL;
						im.showLeftOrRight();
					}else if(dragObject.dragMovement.y!=1 && axisY>1.0f){
						dragObject.dragMovement=new Vector3(0,1,0);
						moveMent=_MoveMent.VERTICEL;
						im.hideLeftOrRight();
					}
				}
				// Any drag above the hidden y springs _info to topRect. The card's own SpringPanel
				// is then disabled so the finger keeps control.
				if(y>(hideVal)){
					SpringPanel.Begin(_info,new Vector3(0,topRect,0),10f);

				}

				SpringPanel s=gameObject.GetComponent<SpringPanel>();
				if(s!=null){
					s.enabled=false;
				}
			} else if (Input.GetTouch (0).phase == TouchPhase.Ended) {
				MoveSpring ();
			}
		}
		// Landing exactly on drag_to_top snaps the card back to hideVal, resets _info to zero and
		// returns the state to BOTTOM.
		if (transform.localPosition.y == drag_to_top) {
			transform.localPosition=new Vector3(0,hideVal,0);
			_info.transform.localPosition=Vector3.zero;
			viewState=State.BOTTOM;
		}
	}

	/**
	 * 移动弹簧效果
	 * */
	void MoveSpring ()
	{
		if (moveMent == _MoveMent.VERTICEL) {
			switch (viewState) {
			case State.BOTTOM:
					// From BOTTOM, the card goes to TOP only when dragged farther than half a
					// screen minus topRect, which is 490 units with the defaults.
					if(Mathf.Abs(hideVal-transform.localPosition.y)>s_height/2-topRect){
						viewState=State.TOP;
						SpringPanel.Begin(gameObject,new Vector3(0,topVal,0),10f);
					}else{
						viewState=State.BOTTOM;
						SpringPanel.Begin(gameObject,new Vector3(0,hideVal,0),10f);
						SpringPanel.Begin(_info,Vector3.zero,10f);
					}
				break;
			case State.TOP:
				if (transform.localPosition.y < topVal) {
					if(Mathf.Abs(topVal-transform.localPosition.y)>s_height/2-topRect){
						viewState=State.BOTTOM;
						SpringPanel.Begin(gameObject,new Vector3(0,hideVal,0),10f);
						SpringPanel.Begin(_info,Vector3.zero,10f);
					}else{
						viewState=State.TOP;
						SpringPanel.Begin(gameObject,new Vector3(0,topVal,0),10f);
					}
				}
				// Above the top, a card past half of drag_to_top springs on to drag_to_top, and
				// Update then resets it to hidden. A card between bottomVal and that point springs
				// back to bottomVal.
				if(transform.localPosition.y>drag_to_top/2){
					viewState=State.TOP;
					SpringPanel.Begin(gameObject,new Vector3(0,drag_to_top,0),10f);
				}else if(transform.localPosition.y>bottomVal){
					viewState=State.TOP;
					SpringPanel.Begin(gameObject,new Vector3(0,bottomVal,0),10f);
				}
				break;
			}
		} else if (moveMent == _MoveMent.HORIZONTAL) {
			// A swipe past half the width (360 by default) changes im.nextIndex by one before
			// springing off screen. Shorter swipes re-centre with no callback.
			if (transform.localPosition.x < -s_width / 2) {
				im.nextIndex++;
				SpringPanel.Begin(gameObject,new Vector3(-s_width,transform.localPosition.y,0),10f).onFinished=spOnFinished;
			}else if(transform.localPosition.x > s_width/2){
				im.nextIndex--;
				SpringPanel.Begin(gameObject,new Vector3(s_width,transform.localPosition.y,0),10f).onFinished=spOnFinished;
			}else{
				SpringPanel.Begin(gameObject,new Vector3(0,transform.localPosition.y,0),10f);
			}
		}
	}

	void nextObject ()
	{
		im.objectActive ();
	}
	
	void OnGUI ()
	{
		GUI.Label (new Rect (5,20,500f,100),"x :"+transform.localPosition.x+" y : "+transform.localPosition.y+" name "+transform.name+" topVal "+topVal+" bottomVal "+bottomVal+"  y  "+transform.localPosition.y+"//"+dragObject.dragMovement);
	}

	/**
	 * 转到top位置
	 * 
	 * */
	public void ToTopPosition ()
	{
		transform.localPosition=new Vector3(transform.localPosition.x,topVal,0);
		viewState = State.TOP;
	}

	enum State
	{
		TOP,
		BOTTOM,
		DRAG_TO_TOP
	}

	enum _MoveMent
	{
		VERTICEL,
		HORIZONTAL
	}
}
