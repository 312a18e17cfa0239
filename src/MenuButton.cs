/*
 * Slides the main view sideways to reveal a scaled-down menu behind it, and lets the user drag it
 * back closed. A click tweens _main to M_X or back to 0, scales _hide and fades _balck_fade at the
 * same time. AnimationEnd then turns dragging on when the menu has opened. While dragging is on,
 * Update maps _main's x offset onto the hidden view's scale and the overlay's alpha. Once _main
 * comes back near 0, Update turns dragging off and turns the scroller colliders back on.
 */
using UnityEngine;
using System.Collections;

public class MenuButton : MonoBehaviour {
	public GameObject _main;
	public GameObject _hide; 
	public GameObject Scroll_Grid;
	public GameObject _balck_fade;
    public float M_X = 580;
    public float scaleVal = 0.9f;
	bool DragEnabledl;	
	public GameObject[] buttons;
	UISprite backSprite;
	void Start () {
		DragEnabledl = false;		
		backSprite = _balck_fade.GetComponent<UISprite>();
		GameObject o = GameObject.Find("AboutWindow").transform.GetChild(0).gameObject;
		o.GetComponent<UIPanel>().alpha = 0;		
        // Shifts this button down by half the screen height that Globe.spaceVal leaves out. For
        // example, a height of 1000 with spaceVal 0.9 gives a drop of 50.
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y - (Screen.height - Screen.height * (Globe.spaceVal)) / 2,transform.localPosition.z);
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonUp(0))
		{
			// On mouse-up, any SpringPosition on _main is retargeted to the origin, so a spring
			// left over from a drag heads toward the closed position.
			SpringPosition sp = _main.GetComponent<SpringPosition>();
			if(sp!=null)
			{
				sp.target = Vector3.zero;
			}			
		}
		// Closing by drag: once _main is back within 0.1% of the screen width of zero, dragging
		// stops and _main snaps to exactly 0.
		if(_main.transform.localPosition.x<Globe.g_screen_width*0.001f&&DragEnabledl)
		{
			_main.GetComponent<UIDragObject>().enabled = false;
			DragEnabledl = false;
			setObjectTouchEnable(true);
			_main.transform.localPosition = Vector3.zero;
			if(Globe.b_MODEL_MENU)
			{
				setInfoViewEnable(true);
			}
		}
		if(DragEnabledl)
		{
			MoveHideMenu();	
		}
	}
	// click menu button
	void OnClick()
	{	
		if(Globe.b_ANIMATION)
		{
			return;
		}
		float targerX = M_X;
		float backScale = 1f;//hide view  scale
		bool setEn = false;
		float b_alp = 0;
		// A positive x means the menu is open, so this click closes it. The target becomes 0, the
		// hidden view shrinks to scaleVal and the overlay fades to 1, which matches what
		// MoveHideMenu gives at x 0.
		if(_main.transform.localPosition.x>0)
		{
			targerX = 0;
			backScale = scaleVal;
			setEn = true;
            b_alp = 1;
		}
		setObjectTouchEnable(setEn);		
       	Hashtable _par = new Hashtable();
		_par.Add("time",0.7f);
		_par.Add("islocal",true);
		_par.Add("position",new Vector3(targerX,0,0));
		// AnimationEnd receives _main when the move finishes and picks the new state from its
		// final x.
		_par.Add("oncomplete","AnimationEnd");
		_par.Add("oncompleteparams",_main);
		_par.Add("oncompletetarget",this.gameObject);
		iTween.MoveTo(_main,_par);
		iTween.ScaleTo(_hide,iTween.Hash("time",0.5f,"islocal",true,"scale",new Vector3(backScale,backScale,1)));
            TweenAlpha.Begin(_balck_fade, 0.3f, b_alp);
            setInfoViewEnable(false);
	}
	void AnimationEnd(GameObject obj)
	{
		// Exactly 0 is where the closing tween ends; any other x is treated as open.
		if(obj.transform.localPosition.x == 0)
		{
			_main.GetComponent<UIDragObject>().enabled = false;	
			if(Globe.b_MODEL_MENU)
			{
				setInfoViewEnable(true);
			}
			setButtonsEnabel(false);
		}
		else
		{
			_main.GetComponent<UIDragObject>().enabled = true;
			DragEnabledl = true;
			setButtonsEnabel(true);
		}
	}
	void MoveHideMenu()
	{
		// Maps how far _main is from fully open onto 0..1. For example, M_X 580 at x 290 gives
		// 0.5, so alpha is 0.5 and the scale is 1-0.1*0.5 = 0.95 with scaleVal 0.9.
		float moveSize = M_X - _main.transform.localPosition.x;
		float moveScl =moveSize/M_X;
		// When fully open the ratio is 0 and nothing is changed.
		if(moveScl == 0)return;
		backSprite.alpha = moveScl;
		float _val = 1-(1-scaleVal)*moveScl;
		// Clamps the scale to scaleVal..1 when _main is dragged past either end.
		if(_val>1)_val=1f;
		if(_val<scaleVal)_val=scaleVal;		
		_hide.transform.localScale = new Vector3(_val,_val,1);		
	}
	void setObjectTouchEnable(bool ben)
	{		
		
		// Each tagged group is optional; a tag with no matching object is skipped.
		GameObject go = GameObject.FindWithTag("CultureScroller");		
		if(go!=null)
		{
			foreach(Transform sub in go.transform)
			{
				sub.GetChild(0).collider.enabled = ben;
				sub.collider.enabled = ben;
				Debug.Log(sub.GetChild(0).name);
			}
		}
		GameObject go2 = GameObject.FindWithTag("Model_Scroller");
		if(go2!=null)
		{
			foreach(Transform sub in go2.transform)
			{
				sub.collider.enabled = ben;		
			}
		}
		GameObject go3 = GameObject.FindWithTag("about_View");
		if(go3!=null)
		{
			foreach(Transform sub in go3.transform)
			{
				sub.collider.enabled = ben;		
			}
		}
	}
	void setInfoViewEnable(bool vb)
	{
		GameObject ivb = GameObject.Find("Info_view").transform.GetChild(0).gameObject;
		if(ivb!=null)
		{
			ivb.SetActive(vb);
		}
	}
	void setButtonsEnabel(bool bena)
	{
		for(int i = 0;i<buttons.Length;i++)
		{
			buttons[i].collider.enabled=bena;
		}
	}
}
