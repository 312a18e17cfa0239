/*
 * Click handler that flips the culture view to the "lishi" section. OnClick tweens the
 * CultureScroller's third child to full scale and "lishi" to 0.6 scale over 1.3 seconds, setting
 * the scroller panel's alpha to 0 meanwhile. iTween calls AnimationUpdate on each step of the
 * first rotation, and once its y angle reaches 270 the panel and the collider are restored.
 */
using UnityEngine;

public class l_button : MonoBehaviour {
    GameObject sectionView = null;
    GameObject cuView = null;
    /// <summary>
    /// Cleared after the first restore in AnimationUpdate so the restore runs once per click;
    /// OnClick sets it again.
    /// </summary>
    bool bshow = true;
	// Use this for initialization
	void Start () {
        // A screen height of 2048 with spaceVal 0.75 lowers local y by (2048 - 1536) / 2 = 256;
        // with spaceVal 1 nothing moves.
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y - (Screen.height - Screen.height * Globe.spaceVal)/2, transform.localPosition.z);
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
    void OnClick()
    {
        bshow = true;
        cuView = GameObject.Find("Culture_View");
        cuView.transform.GetChild(0).gameObject.SetActive(true);
        GameObject go = GameObject.FindWithTag("CultureScroller");
        sectionView = GameObject.Find("lishi");
        popToObjectView(go.transform.GetChild(2).gameObject, sectionView);
        // Disabled so the button can't be clicked again until AnimationUpdate re-enables it.
        collider.enabled = false;
        go.transform.parent.gameObject.GetComponent<UIPanel>().alpha = 0;
            Globe.b_ANIMATION = true;
    }
    void popToObjectView(GameObject viewObj, GameObject cObj)
    {
        iTween.ScaleTo(viewObj, iTween.Hash("easeType", iTween.EaseType.easeInOutBack, "time", 1.3f, "islocal", true, "scale", new Vector3(1, 1, 1)));
        iTween.RotateTo(viewObj, iTween.Hash("easeType", iTween.EaseType.easeInOutQuart, "time", 1.3f, "islocal", true, "rotation", Vector3.zero, "onupdate", "AnimationUpdate", "onupdatetarget", gameObject, "onupdateparams", viewObj));

        iTween.ScaleTo(cObj, iTween.Hash("easeType", iTween.EaseType.easeInOutBack, "time", 1.3f, "islocal", true, "scale", new Vector3(0.6f, 0.6f, 0.6f)));
        // The completion message AnimationEnd is sent to cuView's object, not this one.
        iTween.RotateTo(cObj, iTween.Hash("easeType", iTween.EaseType.easeInOutQuart, "time", 1.3f, "islocal", true, "rotation", Vector3.zero, "oncomplete", "AnimationEnd", "oncompletetarget", cuView));
    }
    void AnimationUpdate(GameObject obj)
    {
        if (obj.transform.localRotation.eulerAngles.y >= 270f && bshow)
        {
            // Reads sectionView, so OnClick must have run first.
            GameObject theObj = sectionView.transform.GetChild(0).gameObject;
            theObj.SetActive(false);
            cuView.transform.GetChild(0).gameObject.SetActive(true);
            bshow = false;
            collider.enabled = true;
            GameObject.FindWithTag("CultureScroller").transform.parent.gameObject.GetComponent<UIPanel>().alpha = 1;
        }
    }
}
