/*
 * Click handler on each menu button. OnClick maps the GameObject's name to a Globe.BUTTON_INDEX
 * and passes it to the HideButtonAnimation on HideViewObj, which runs the whole sequence.
 */
using UnityEngine;

public class HideMenu_Button : MonoBehaviour
{

	public GameObject menuObj;	//左边important按钮
	public GameObject HideViewObj;
	Globe.BUTTON_INDEX _buttonIndex;
	GameObject[] viewObjes=new GameObject[2];

	void Start ()
	{
		viewObjes [0] = GameObject.Find ("ModelView").transform.GetChild (0).gameObject;
		viewObjes [1] = GameObject.Find ("Culture_View").transform.GetChild (0).gameObject;
	}
	
	void Update ()
	{
	
	}

	void OnClick ()
	{
		Debug.Log ("OnClick" + transform.name);
		// A name matching none of the six leaves _buttonIndex unchanged, so the previous value is
		// sent again.
		if (transform.name.Equals ("Structure")) {
			_buttonIndex = Globe.BUTTON_INDEX.STRUCTURE;
		} else if (transform.name.Equals ("Info")) {
			_buttonIndex = Globe.BUTTON_INDEX.INFO;
		} else if (transform.name.Equals ("Share")) {
			_buttonIndex = Globe.BUTTON_INDEX.SHARE;
		} else if (transform.name.Equals ("Score")) {
			_buttonIndex = Globe.BUTTON_INDEX.SCORE;
		} else if (transform.name.Equals ("About")) {
			_buttonIndex = Globe.BUTTON_INDEX.ABOUT;
		} else if (transform.name.Equals ("Sound")) {
			_buttonIndex = Globe.BUTTON_INDEX.SOUND;
		}
		beginAnimation ();
	}

	void beginAnimation ()
	{
		HideViewObj.GetComponent<HideButtonAnimation> ().beginAnimaionIndex (_buttonIndex);
	}


}
