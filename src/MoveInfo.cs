/*
 * Drives a sliding panel that follows a one-finger drag and, when the touch ends, moves it with a
 * TweenPosition. viewState picks the target: from HIDE the sign of y chooses the top (715) or
 * bottom (-565); from SHOW the scroll view's clip offset beyond ±800 chooses. While a tween runs,
 * the scroll view and collider are off. MyNotification, hooked to the tween's onFinished in Start,
 * turns them back on and sets the state from where the panel stopped.
 */
using UnityEngine;

public class MoveInfo : MonoBehaviour
{
	UIScrollView scrollview;
	/// <summary>
	/// Negated horizontal axis of the last touch move; only OnGUI displays it.
	/// </summary>
	float aixa;
	State viewState;
	TweenPosition tweenPos;
	/// <summary>
	/// Shown and hidden y positions. MyNotification counts the panel as shown only when y equals
	/// topP_y exactly.
	/// </summary>
	float topP_y=715;
	float bottomP_y=-565;

	void Start ()
	{
		tweenPos = gameObject.GetComponent<TweenPosition> ();
		tweenPos.onFinished.Add(new EventDelegate(this, "MyNotification"));
		scrollview = transform.GetChild (0).GetComponent<UIScrollView> ();
		viewState = State.HIDE;
	}
	
	void Update ()
	{
		if (Input.touchCount == 1) {
			if (Input.GetTouch (0).phase == TouchPhase.Moved) {
				aixa=-Input.GetAxis ("Mouse X");
			} else if (Input.GetTouch (0).phase == TouchPhase.Ended) {
				MoveSpring();
			}
		}
		if (scrollview.isDragging) {
			if (scrollview.panel.clipOffset.y > 800) {
			} else if(scrollview.panel.clipOffset.y < -800) {
			}
		} else {
				
		}
	}

	void MoveSpring ()
	{
		// From HIDE, y 120 tweens to 715 and y -30 to -565. From SHOW, a clip offset above 800
		// sends the panel from 715 to -565, one below -800 sends it to 1995, and anything else
		// leaves it still.
		if (viewState == State.HIDE) {
			if (transform.localPosition.y > 0) {
				tweenPos.from=new Vector3(0,transform.localPosition.y,0);
				tweenPos.to=new Vector3(0,topP_y,0);
				tweenPos.duration=0.5f;
				tweenPos.enabled=true;
				// ResetToBeginning restarts the tween from the from value just set, so each run
				// starts where the finger left the panel.
				tweenPos.ResetToBeginning ();
				scrollview.enabled=false;
				gameObject.collider.enabled=false;
			}else{
				tweenPos.from=new Vector3(0,transform.localPosition.y,0);
				tweenPos.to=new Vector3(0,bottomP_y,0);
				tweenPos.duration=0.5f;
				tweenPos.enabled=true;
				tweenPos.ResetToBeginning ();
				scrollview.enabled=false;
				gameObject.collider.enabled=false;
			}

		} else {
			if (scrollview.panel.clipOffset.y > 800) {
				tweenPos.from=new Vector3(0,topP_y,0);
				tweenPos.to=new Vector3(0,bottomP_y,0);
				tweenPos.duration=0.5f;
				tweenPos.enabled=true;
				tweenPos.ResetToBeginning ();
				scrollview.enabled=false;
				gameObject.collider.enabled=false;
			} else if(scrollview.panel.clipOffset.y < -800) {
				tweenPos.from=new Vector3(0,topP_y,0);
				tweenPos.to=new Vector3(0,1995,0);
				tweenPos.duration=0.5f;
				tweenPos.enabled=true;
				tweenPos.ResetToBeginning ();
				scrollview.enabled=false;
				gameObject.collider.enabled=false;
			}
			Debug.Log("show"+scrollview.panel.clipOffset.y);

		}
	}

	void OnGUI ()
	{
		GUI.Label (new Rect (5,10,500f,100),"transform :"+transform.localPosition.y+"aixa"+aixa);
	}

	/// <summary>
	///  移动到上部的隐藏位置
	/// </summary>
	void MoveToHidePosition ()
	{
		viewState = State.HIDE;
		// Clip offset 360 with child y -1076 is the same reset pair that MoveToTopHide and
		// MyNotification apply.
		scrollview.panel.clipOffset = new Vector2(0,360);
		transform.GetChild (0).transform.localPosition=new Vector3(0,-1076,0);
	}
	
	/// <summary>
	/// 移动顶部到隐藏位置
	/// </summary>
	void MoveToTopHide ()
	{
		gameObject.transform.localPosition = new Vector3(0,-565,0);
		scrollview.panel.clipOffset = new Vector2 (0, 360);
		transform.GetChild (0).transform.localPosition = new Vector3 (0, -1076, 0);
		viewState = State.HIDE;
	}

	// 播放完成动画回调
	public void MyNotification() 
	{
		Debug.Log (UITweener.current.name + " has finished playing!");
		if(transform.localPosition.y==topP_y){
			viewState = State.SHOW;
			tweenPos.enabled=false;
			scrollview.enabled=true;
			gameObject.collider.enabled=true;
			 scrollview.restrictWithinPanel=true;
		}else{
			// Any end point other than topP_y, including 1995, snaps the panel to -565 and resets
			// the scroll content. UpdatePosition then refreshes the scroll view for the new
			// offset.
			gameObject.transform.localPosition = new Vector3(0,-565,0);
			scrollview.panel.clipOffset = new Vector2 (0, 360);
			transform.GetChild(0).transform.localPosition=new Vector3(0,-1076,0);
			viewState = State.HIDE;
			tweenPos.enabled=false;
			scrollview.enabled=true;
			gameObject.collider.enabled=true;
			scrollview.UpdatePosition();

		}
	}

	/// <summary>
	/// 视图的状态
	/// </summary>
	enum State
	{
		HIDE,
		SHOW
	}
}
