/*
 * Handles taps on a model button and ignores them unless Globe.InModelButtonEnable is set. A tap
 * plays a press-scale tween and clears the flag so further taps are blocked. When the tween ends,
 * it fades to a level named "model" plus one more than the parent's number, then springs back to
 * full size.
 */
using UnityEngine;

public class models_button : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Globe.InModelButtonEnable = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick()
	{
		if(!Globe.InModelButtonEnable)return;
		iTween.ScaleTo(gameObject,iTween.Hash("easeType",iTween.EaseType.easeOutBack,"time",0.5f,"islocal",true,"scale",new Vector3(0.95f,0.95f,0),"oncomplete","AnimationEnd","oncompletetarget",gameObject));
		Globe.InModelButtonEnable = false;
		Globe.b_TOP_DRAG_VIEW = false;
	}
	
	void AnimationEnd()
	{
		// The parent's name must parse as an integer; for example, parent "4" loads model5.
		int ss = int.Parse(transform.parent.name);		
		string str = "model"+(ss+1);
		Globe.showModelName = str;
		LevelLoadFade.FadeAndLoadLevel(str,Color.white,0.5f);
		Globe.ToMenuBackButtonEnable=true;						
		Globe.b_FroInfoPage = false;
		iTween.ScaleTo(gameObject,iTween.Hash("easeType",iTween.EaseType.spring,"time",0.5f,"islocal",true,"scale",new Vector3(1,1,1),"oncomplete","AnimationEndToInit","oncompletetarget",gameObject));
	}
	void AnimationEndToInit()
	{}
}
