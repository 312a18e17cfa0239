/*
 * Draws a close button near the bottom, doubled in size on taller screens. It fades to NO_SENCE
 * and resets the Globe flags only when the 3D help key holds HelpVal.
 */
using UnityEngine;

public class Model : MonoBehaviour {

	private int imageWidth = 100;
	void Awake () {
		
	}
	
	void Start () {
		if(Screen.height > Globe.g_screen_height)
			imageWidth = 200;
		Globe.ToMenuBackButtonEnable = true;
	}
	
	void Update () {
	
	}
	
	void OnGUI()
	{
		if( GUI.Button(new Rect( (Screen.width-100)/2,    Screen.height*0.8f, imageWidth , imageWidth ), (Texture)Resources.Load("close"), GUIStyle.none) && Globe.ToMenuBackButtonEnable)
		{
			if(!PlayerPrefs.GetString(Globe.Help3D_KEY).Equals(Globe.HelpVal))
				return;
			LevelLoadFade.FadeAndLoadLevel ("NO_SENCE", Color.white, 0.5f);
			Globe.InModelButtonEnable = true;
			// Clearing this flag stops the button from firing again during the fade.
			Globe.ToMenuBackButtonEnable = false;
			Globe.b_POINT_BUTTON = true;
			Globe.b_TOP_DRAG_VIEW =  true;
		}
	}
	
	void pushToModel(string str)
	{
	
		Application.LoadLevel( str );
	
	}
	
	
}
