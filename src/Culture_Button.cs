/*
 * Turns a culture card into its detail view when one of three named buttons is clicked. The card
 * is the CultureScroller child at the matching index, and the view is found by name. iTween scales
 * both and rotates them to 180 degrees over 1.3 seconds. Once the card passes 90 degrees, the
 * update callback shows the view's label, snaps the card to its final pose and hides the first
 * child of Culture_View. The card and its first child lose their colliders for the duration.
 */
using UnityEngine;

public class Culture_Button : MonoBehaviour {

	GameObject Viewobj;
	GameObject clObj;
	bool bshow=false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick(){

		Debug.Log ("Culture_Button");

		GameObject obj=GameObject.FindWithTag ("CultureScroller");

		// Reset so that the halfway swap in AnimationUpdate runs once per click.
		bshow = false;

		if (obj == null) {
			
			Debug.Log ("cultureObj null");
			
			return;
		}


		if (transform.name.Equals ("mucai_button")) {

			Viewobj = GameObject.Find ("mucai");

            clObj = obj.transform.GetChild(0).gameObject;
			
			pushToObjectView(clObj,Viewobj);

		}else if(transform.name.Equals ("qicaiButton")) {
			
			Viewobj = GameObject.Find ("qicai");
            clObj = obj.transform.GetChild(1).gameObject;
			pushToObjectView(clObj,Viewobj);

			
		}else if(transform.name.Equals ("lishi_button")) {
		
			Viewobj = GameObject.Find ("lishi");
            clObj = obj.transform.GetChild(2).gameObject;
			
			pushToObjectView(clObj,Viewobj);

		}

		clObj.collider.enabled=false;
        clObj.transform.GetChild(0).collider.enabled = false;

	}


	void pushToObjectView(GameObject co, GameObject vo){

        iTween.ScaleTo(co, iTween.Hash(
			"easeType",iTween.EaseType.easeInOutBack,
			"time", 1.3f,
			"islocal",true,
			"scale",new Vector3(1.5f,1.5f,1.5f)));
		

        // The update callback gets the card itself as its parameter, so AnimationUpdate can read
        // its current rotation.
        iTween.RotateTo(co, iTween.Hash(
			"easeType",iTween.EaseType.easeInOutQuart,
			"time", 1.3f,
			"islocal",true,
			"rotation",new Vector3(0,180,0),
			"onupdate","AnimationUpdate",
			"onupdatetarget",gameObject,
			"onupdateparams",co));


        iTween.ScaleTo(vo, iTween.Hash(
			"easeType",iTween.EaseType.easeInOutBack,
			"time", 1.3f,
			"islocal",true,
			"scale",new Vector3(1f,1f,1f)));

        iTween.RotateTo(vo, iTween.Hash(
			"easeType",iTween.EaseType.easeInOutQuart,
			"time", 1.3f,
			"islocal",true,
			"rotation",new Vector3(0,180,0),
			"oncomplete","AnimationEnd",
		    "oncompletetarget",gameObject));

	}


	void AnimationUpdate(GameObject obj){

		// bshow latches, so this work happens once even though the callback fires every frame of
		// the tween.
		if(obj.transform.localRotation.eulerAngles.y>=90 && !bshow){

			GameObject labelObj = Viewobj.transform.GetChild (0).gameObject;
			labelObj.GetComponent<UIPanel>().alpha=1.0f;
			labelObj.SetActive (true);

			clObj.transform.localRotation=Quaternion.Euler(0,180,0);
			clObj.transform.localScale=new Vector3(1.5f,1.5f,1.5f);
			
			GameObject.Find("Culture_View").transform.GetChild(0).gameObject.SetActive(false);

			bshow=true;
		}
	
	}

	void AnimationEnd(){
	}


	void OnGUI(){
	}
}
