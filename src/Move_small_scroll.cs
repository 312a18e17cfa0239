	/*
	 * Moves this scroll view by one third of the horizontal motion of obg_srcoll's panel each
	 * frame, so the two views scroll in parallax.
	 */
	using UnityEngine;

public class Move_small_scroll : MonoBehaviour {
	public GameObject obg_srcoll;
	UIScrollView smallScroll;
	UIScrollView scroll;
	// Use this for initialization
	void Start () {
		smallScroll = transform.GetComponent<UIScrollView>();
		scroll = obg_srcoll.GetComponent<UIScrollView>();
	}
	
	// Update is called once per frame
	float start_x;
	void Update () {
		smallScroll.UpdatePosition();
		// start_x holds last frame's clip offset; here it becomes this frame's change in offset,
		// and after the move it is reset to the new offset.
		start_x = scroll.panel.clipOffset.x -start_x;
		smallScroll.MoveRelative(new Vector3(start_x*0.3333f,0,0));
		start_x = scroll.panel.clipOffset.x;
	}
}
