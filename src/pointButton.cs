/*
 * Clicking loads the level named after this object once: Globe.b_POINT_BUTTON is cleared after the
 * fade starts, so repeat clicks return early.
 */
using UnityEngine;

public class pointButton : MonoBehaviour
{

	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}
	void OnClick(){
		Debug.Log("point button");

		if(!Globe.b_POINT_BUTTON){
			return;
		}
		Globe.b_FroInfoPage=true;
		Globe.showModelName=transform.name;
		LevelLoadFade.FadeAndLoadLevel (Globe.showModelName,Color.white, 0.5f);
		Globe.ToMenuBackButtonEnable=true;
		Globe.b_POINT_BUTTON = false;
	}
}
