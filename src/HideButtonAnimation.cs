/*
 * Plays the press animation for each side-menu button, chosen by a Globe.BUTTON_INDEX, and then
 * opens the matching view. beginAnimaionIndex locks the buttons, stores the index in _buttonIndex
 * and starts iTween tweens. Their oncomplete callbacks are called by name on this GameObject and
 * chain through AnimationEndShare, AnimationEnd or OpenScore. For structure, info and about,
 * AnimationEnd records showIndex and slides menuObj out to Globe.g_screen_width. MenuOpen then
 * swaps the views and slides the menu back, and MenuClose unlocks the buttons and restores every
 * pressed button's transform. The sound button toggles at once, with no tween.
 */
using UnityEngine;

public class HideButtonAnimation : MonoBehaviour
{

	/// <summary>
	/// Button graphics in the order the switch uses them: 0 structure, 1 info, 2 share, 3 score, 4
	/// about, 5 the sound UISprite. Start reads element 5, so the array needs at least six entries.
	/// </summary>
	public GameObject[] objs;
	/// <summary>
	/// Set by beginAnimaionIndex and read by AnimationEnd. AnimationEnd runs as a parameterless
	/// tween callback, so this field carries the choice across the animation.
	/// </summary>
	Globe.BUTTON_INDEX _buttonIndex;
	/// <summary>
	/// First children of ModelView, Culture_View and AboutWindow. setViewHideOrShow indexes them 0
	/// to 2 to match showIndex.
	/// </summary>
	GameObject[] viewObjes=new GameObject[3];
	#region module
	public GameObject menuObj;	//左边important按钮

	/// <summary>
	/// setButtonsEnabel toggles the colliders of all of these together, which blocks further
	/// presses while a sequence runs.
	/// </summary>
	public GameObject[] buttons;
	public GameObject soundObj;
	int showIndex;//需要显示的UIPanel的索引
	#endregion



	void Start ()
	{
		// All three roots must exist under exactly these names when Start runs; otherwise
		// GameObject.Find returns null and the transform access throws.
		viewObjes [0] = GameObject.Find ("ModelView").transform.GetChild (0).gameObject;
		viewObjes [1] = GameObject.Find ("Culture_View").transform.GetChild (0).gameObject;
		viewObjes [2] = GameObject.Find ("AboutWindow").transform.GetChild (0).gameObject;
		// The icon follows the saved preference at launch. Any stored value other than
		// Globe.SOUND_OFF shows the on sprite.
		if (PlayerPrefs.GetInt (Globe.SOUND_STATE_KEY) == Globe.SOUND_OFF) {
			objs[5].GetComponent<UISprite>().spriteName="shengyin-off";
		} else {
			objs[5].GetComponent<UISprite>().spriteName="shengyin-on";
		}
	}
	
	void Update ()
	{

	}

	public void beginAnimaionIndex (Globe.BUTTON_INDEX index)
	{
		// Buttons and menu dragging are locked first so a second press cannot start another
		// sequence. MenuClose, OpenScore or the sound branch unlock them later.
		setButtonsEnabel (false,false);
		_buttonIndex = index;
		switch (index) {
		// Rotates objs[0] to -90 degrees about z over 0.5 s, and its completion calls
		// AnimationEnd.
		case Globe.BUTTON_INDEX.STRUCTURE://结构按钮
			Globe.b_MODEL_MENU=true;
			iTween.RotateTo (objs [0], iTween.Hash ("easeType", iTween.EaseType.spring, "time", 0.5f, "islocal", true, "rotation", new Vector3 (0, 0, -90), "oncomplete", "AnimationEnd", "oncompletetarget", gameObject));
			break;
		// The scale and move tweens run in parallel. Only the last MoveTo, on child 5, has an
		// oncomplete, so AnimationEnd fires once after 0.3 s.
		case Globe.BUTTON_INDEX.INFO:	//信息按钮
			Globe.b_MODEL_MENU=false;
				scaleObject(objs[1].transform.GetChild(0).gameObject,0.7f);
				scaleObject(objs[1].transform.GetChild(6).gameObject,0.7f);
				// Children 1, 2 and 4 move only in x and keep their current y. MenuClose later
				// snaps them back to x 30, 45 and 75, so child 1 goes 30 to 40 and back to 30.
				moveAniamtion(objs[1].transform.GetChild(1).gameObject,0.3f,new Vector3(40,objs[1].transform.GetChild(1).localPosition.y,0));
				moveAniamtion(objs[1].transform.GetChild(2).gameObject,0.3f,new Vector3(50,objs[1].transform.GetChild(2).localPosition.y,0));
				moveAniamtion(objs[1].transform.GetChild(4).gameObject,0.3f,new Vector3(70,objs[1].transform.GetChild(4).localPosition.y,0));
				iTween.MoveTo(objs[1].transform.GetChild(5).gameObject,iTween.Hash("easeType",iTween.EaseType.spring,"time",0.3f,"islocal",true,"x",80,"oncomplete", "AnimationEnd", "oncompletetarget", gameObject));
			break;
		case Globe.BUTTON_INDEX.SHARE://分享按钮
			Globe.b_MODEL_MENU=true;
				// Both share children drop in 0.2 s, child 1 to y -53 and child 0 to y -115.9497.
				// Each completion passes its own GameObject to AnimationEndShare, so that callback
				// runs twice.
				iTween.MoveTo(objs[2].transform.GetChild(1).gameObject,iTween.Hash("easeType",iTween.EaseType.spring,"position",new Vector3(objs[2].transform.GetChild(1).localPosition.x,-53f,objs[2].transform.GetChild(1).localPosition.z),"time",0.2f ,"islocal", true, "oncomplete", "AnimationEndShare", "oncompletetarget", gameObject, "oncompleteparams", objs[2].transform.GetChild(1).gameObject));
				iTween.MoveTo(objs[2].transform.GetChild(0).gameObject,iTween.Hash("easeType",iTween.EaseType.spring,"position",new Vector3(objs[2].transform.GetChild(0).localPosition.x,-115.9497f,objs[2].transform.GetChild(0).localPosition.z),"time",0.2f ,"islocal", true, "oncomplete", "AnimationEndShare", "oncompletetarget", gameObject, "oncompleteparams", objs[2].transform.GetChild(0).gameObject));
			break;
		case Globe.BUTTON_INDEX.SCORE://评分按钮
				// Only child 5's tween has a callback. AnimationEnd then springs all five back to
				// their resting spots and chains to OpenScore.
				iTween.MoveTo(objs[3].transform.GetChild(1).gameObject,iTween.Hash("y",-52,"easeType",iTween.EaseType.spring,"time",0.2f,"islocal",true));
				iTween.MoveTo(objs[3].transform.GetChild(2).gameObject,iTween.Hash("x",32,"y",-80,"easeType",iTween.EaseType.spring,"time",0.2f,"islocal",true));
				iTween.MoveTo(objs[3].transform.GetChild(3).gameObject,iTween.Hash("x",50,"y",-115,"easeType",iTween.EaseType.spring,"time",0.2f,"islocal",true));
				iTween.MoveTo(objs[3].transform.GetChild(4).gameObject,iTween.Hash("x",85,"y",-111,"easeType",iTween.EaseType.spring,"time",0.2f,"islocal",true));
				iTween.MoveTo(objs[3].transform.GetChild(5).gameObject,iTween.Hash("x",96,"easeType",iTween.EaseType.spring,"time",0.2f,"islocal",true,"oncomplete", "AnimationEnd", "oncompletetarget", gameObject));
			break;
		case Globe.BUTTON_INDEX.ABOUT://关于按钮
			iTween.RotateTo (objs [4], iTween.Hash ("easeType", iTween.EaseType.spring, "time", 0.5f, "islocal", true, "rotation", new Vector3 (0, 0, -120), "oncomplete", "AnimationEnd", "oncompletetarget", gameObject));
			Globe.b_MODEL_MENU=false;
			break;
		case Globe.BUTTON_INDEX.SOUND://声音
			// Toggles from the sprite currently shown, not from the saved value. It writes the new
			// state to PlayerPrefs and BgSound, then unlocks at once, since no AnimationEnd
			// follows.
			BgSound bg=soundObj.GetComponent<BgSound>();
			if(objs[5].GetComponent<UISprite>().spriteName.Equals("shengyin-on")){
				objs[5].GetComponent<UISprite>().spriteName="shengyin-off";
				PlayerPrefs.SetInt(Globe.SOUND_STATE_KEY,Globe.SOUND_OFF);
				bg.setSoundState(Globe.SOUND_OFF);
			}else{
				objs[5].GetComponent<UISprite>().spriteName="shengyin-on";
				PlayerPrefs.SetInt(Globe.SOUND_STATE_KEY,Globe.SOUND_ON);
				bg.setSoundState(Globe.SOUND_ON);
			}
			setButtonsEnabel(true,true);
			break;
		default:
			break;
		}
	}

	#region 模块信息
	/// <summary>
	/// Spring-eased local move with no completion callback; callers that need one call
	/// iTween.MoveTo directly.
	/// </summary>
	void moveAniamtion (GameObject obj, float time, Vector3 vec)
	{
		iTween.MoveTo (obj, iTween.Hash ("easeType", iTween.EaseType.spring, "time", time, "islocal", true, "position", vec));
	}

	/// <summary>
	/// Scales x only and forces y and z to 1. MenuClose restores (1,1,1).
	/// </summary>
	void scaleObject (GameObject obj, float scalex)
	{
		iTween.ScaleTo (obj, iTween.Hash ("easeType", iTween.EaseType.spring, "time", 0.3f, "islocal", true, "scale", new Vector3 (scalex, 1, 1)));
	}

	#endregion

	#region 模块分享
	/// <summary>
	/// Dispatches on the child's name. The one named "1" bounces child 0 back up to y -105.9497
	/// with no callback. The one named "2" moves child 1 to y -63, and that is the only path from
	/// share to AnimationEnd.
	/// </summary>
	void AnimationEndShare (GameObject obj)
	{
		if (obj.name.Equals ("1")) {
			iTween.MoveTo(objs[2].transform.GetChild(0).gameObject,iTween.Hash("easeType",iTween.EaseType.spring,"position",new Vector3(objs[2].transform.GetChild(0).localPosition.x,-105.9497f,objs[2].transform.GetChild(0).localPosition.z),"time",0.2f ,"islocal", true));
		} else if (obj.name.Equals ("2")) {
			iTween.MoveTo(objs[2].transform.GetChild(1).gameObject,iTween.Hash("easeType",iTween.EaseType.spring,"position",new Vector3(objs[2].transform.GetChild(1).localPosition.x,-63f,objs[2].transform.GetChild(1).localPosition.z),"time",0.2f ,"islocal", true, "oncomplete", "AnimationEnd", "oncompletetarget", gameObject));
		}

	}
	#endregion

	/// <summary>
	/// Runs when the press tweens complete. Structure, info and about fall through to the menu
	/// slide at the end; share and score return early and never move the menu.
	/// </summary>
	void AnimationEnd ()
	{
		switch (_buttonIndex) {
		case Globe.BUTTON_INDEX.STRUCTURE:	//结构
			Debug.Log ("STRUCTURE");
			showIndex=0;	//打开structure界面
			break;
		case Globe.BUTTON_INDEX.INFO:	//信息
			Debug.Log ("INFO");
			showIndex=1;	//打开culture_move界面
			break;
		case Globe.BUTTON_INDEX.SHARE:	//分享
			// Instantiates the ShareWindow and black_bg prefabs under UI Root and resets their
			// scale to one, because setting transform.parent keeps the world scale. The window
			// starts 700 units below centre and slides to zero over 0.5 s.
			GameObject center = GameObject.Find ("UI Root");
			GameObject window=(GameObject)Instantiate(Resources.Load("ShareWindow"));
			GameObject blackBg=(GameObject)Instantiate(Resources.Load("black_bg"));
			window.transform.parent=center.transform;
			blackBg.transform.parent=center.transform;
			blackBg.transform.localScale=Vector3.one;
			window.transform.localScale=Vector3.one;
			window.transform.localPosition=new Vector3(0,-700,0);
			iTween.MoveTo(window,iTween.Hash("easeType",iTween.EaseType.easeOutQuart,"time",0.5f,"islocal",true,"position",Vector3.zero));
				return;
		case Globe.BUTTON_INDEX.SCORE:	//评分
				// Springs each score child from its pressed spot to its resting spot, for example
				// child 1 from y -52 back to -60.30956. Only child 5 calls OpenScore.
				iTween.MoveTo(objs[3].transform.GetChild(1).gameObject,iTween.Hash("y",-60.30956,"easeType",iTween.EaseType.spring,"time",0.2f,"islocal",true));
				iTween.MoveTo(objs[3].transform.GetChild(2).gameObject,iTween.Hash("x",40.95121,"y",-83.51546,"easeType",iTween.EaseType.spring,"time",0.2f,"islocal",true));
				iTween.MoveTo(objs[3].transform.GetChild(3).gameObject,iTween.Hash("x",54.29187,"y",-106.4304,"easeType",iTween.EaseType.spring,"time",0.2f,"islocal",true));
				iTween.MoveTo(objs[3].transform.GetChild(4).gameObject,iTween.Hash("x",80.11308,"y",-102.5928,"easeType",iTween.EaseType.spring,"time",0.2f,"islocal",true));
				iTween.MoveTo(objs[3].transform.GetChild(5).gameObject,iTween.Hash("x",85.67784,"easeType",iTween.EaseType.spring,"time",0.2f,"islocal",true,"oncomplete", "OpenScore", "oncompletetarget", gameObject));
			return;
		case Globe.BUTTON_INDEX.ABOUT:	//关于
			showIndex=2;	//打开TopDragInfo界面
			Debug.Log ("ABOUT");
			break;
		case Globe.BUTTON_INDEX.SOUND:	//声音
			Debug.Log ("SOUND");
			break;
		}
		// Slides the menu to x = Globe.g_screen_width in 0.5 s with no easeType given. Its
		// completion calls MenuOpen, which swaps the views while the menu is out.
		iTween.MoveTo (menuObj, iTween.Hash ("time", 0.5f, "islocal", true, "position", new Vector3 (Globe.g_screen_width, 0, 0), "oncomplete", "MenuOpen", "oncompletetarget", gameObject));
	}

	/// <summary>
	/// Shows view index and hides the others, but view 2 is never deactivated: it only has its
	/// UIPanel alpha set to 1 or 0. For example, index 0 activates view 0, deactivates view 1 and
	/// sets view 2's alpha to 0.
	/// </summary>
	void setViewHideOrShow (int index)
	{
		for (int i=0; i<viewObjes.Length; i++) {
			if (i == index) {
				if (index == 2) {
					viewObjes [i].GetComponent<UIPanel>().alpha=1;
					continue;
				} else {
					viewObjes [i].SetActive (true);
					continue;
				}
			} else {
				if(i==2){
					viewObjes[i].GetComponent<UIPanel>().alpha=0;
					continue;
				}
			}
			// Reached only by views 0 and 1 when they are not the chosen index.
			viewObjes[i].SetActive (false);
		}
	}

	/**
	 * 菜单界面弹出
	 * 
	 * */
	void MenuOpen ()
	{
		// The views switch before the menu slides back to x 0 over 0.7 s, and that tween's
		// completion calls MenuClose.
		setViewHideOrShow (showIndex);
		iTween.MoveTo (menuObj, iTween.Hash ("easeType", iTween.EaseType.easeOutQuart, "time", 0.7f, "islocal", true, "position", new Vector3 (0, 0, 0), "oncomplete", "MenuClose", "oncompletetarget", gameObject));
	}

	/**
	 * 菜单界面关闭
	 * 
	 * */
	void MenuClose ()
	{
		// After structure, the first child of Info_view is activated as well.
		if (showIndex == 0) {
			GameObject o=GameObject.Find("Info_view").transform.GetChild(0).gameObject;
			if(o!=null){
				o.SetActive(true);
			}
		}
		// Buttons become clickable again, but menu dragging stays off.
		setButtonsEnabel(true,false);
		// Resets every button any press can change, whichever one was pressed. The score positions
		// match the targets AnimationEnd tweens to, with child 5's y set to -79.0054.
		objs [0].transform.localRotation = Quaternion.identity;
		objs [1].transform.GetChild (0).localScale = new Vector3 (1, 1, 1);
				objs[1].transform.GetChild(6).localScale = new Vector3(1, 1, 1);
				objs[1].transform.GetChild(1).localPosition = new Vector3(30, objs[1].transform.GetChild(1).localPosition.y , 0);
				objs[1].transform.GetChild(2).localPosition = new Vector3(45, objs[1].transform.GetChild(2).localPosition.y , 0);
				objs[1].transform.GetChild(4).localPosition = new Vector3(75, objs[1].transform.GetChild(4).localPosition.y , 0);
				objs[1].transform.GetChild(5).localPosition = new Vector3(90, objs[1].transform.GetChild(5).localPosition.y , 0);
				objs[3].transform.GetChild(1).localPosition=new Vector3(64f,-60.30956f,0);
				objs[3].transform.GetChild(2).localPosition=new Vector3(40.95121f,-83.51546f,0); 
				objs[3].transform.GetChild(3).localPosition=new Vector3(54.29187f,-106.4304f,0); 
				objs[3].transform.GetChild(4).localPosition=new Vector3(80.11308f,-102.5928f,0); 
				objs[3].transform.GetChild(5).localPosition=new Vector3(85.67784f,-79.0054f,0); 
				objs[4].transform.localRotation = Quaternion.identity;
	}

	/**
	 * 点击评分后的回调函数
	 * */
	void OpenScore ()
	{
		// Unlocks buttons and dragging before opening the URL; this path never slides the menu.
		setButtonsEnabel (true,true);
		Application.OpenURL ("market://details?id=cn.evverio.wood_joints");
	}

	/**
	 * 设置所有按钮是否有效或无效，包含主菜单的拖动
	 * */
	public void setButtonsEnabel (bool bena,bool bm)
	{
		// bena sets every collider in buttons and bm sets the menu's UIDragObject. Calls pass
		// (false,false) to lock, (true,false) in MenuClose and (true,true) after sound or score.
		for(int i=0;i<buttons.Length;i++){
			buttons[i].collider.enabled=bena;
		}
		menuObj.GetComponent<UIDragObject> ().enabled = bm;
	}
}
