/*
 * Flips the culture detail view into place when this button is clicked, hiding the scroller panel
 * and disabling the button while the tweens run. The scroller's first child scales up and the
 * "mucai" frame shrinks, both rotating to zero. The per-frame callback on the scroller child
 * restores the panel and button once, part-way through the turn.
 */
using UnityEngine;

public class w_button : MonoBehaviour {

    private GameObject sectionView;
    private GameObject cuView;
	void Start () {
        // Lowers the button by half the screen height left outside the Globe.spaceVal fraction.
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y - (Screen.height - Screen.height * Globe.spaceVal) / 2f, transform.localPosition.z);
	}

    /// <summary>
    /// Arms the one-time restore in AnimationUpdate; OnClick sets it again for each click.
    /// </summary>
    bool bshow = true;
    // Update is called once per frame
    void Update()
    {
    }

    void OnClick()
    {
        bshow = true;
        cuView = GameObject.Find("Culture_View");
        cuView.transform.GetChild(0).gameObject.SetActive(true);
        GameObject cObject = GameObject.FindWithTag("CultureScroller");
        //得到的是框的位置
        sectionView = GameObject.Find("mucai");
        popToObjectView(cObject.transform.GetChild(0).gameObject, sectionView);
        
        // Turned back on by AnimationUpdate, so a second click cannot start overlapping tweens.
        collider.enabled = false;
        cObject.transform.parent.gameObject.GetComponent<UIPanel>().alpha = 0;
        Globe.b_ANIMATION = true;
    }

    void popToObjectView(GameObject viewObj, GameObject cObj)
    {
        iTween.ScaleTo(viewObj, iTween.Hash("easeType", iTween.EaseType.easeInOutBack,
            "time", 1.3f, "islocal", true,
            "scale", new Vector3(1, 1, 1)));

        // Calls AnimationUpdate on this button every frame, passing viewObj to it.
        iTween.RotateTo(viewObj, iTween.Hash("easeType", iTween.EaseType.easeInOutQuart,
			"time", 1.3f, "islocal", true,
			"rotation", Vector3.zero,"onupdate", "AnimationUpdate", "onupdatetarget", gameObject, "onupdateparams", viewObj));
        
		iTween.ScaleTo(cObj, iTween.Hash("easeType", iTween.EaseType.easeInOutBack,
			"time", 1.3f, "islocal", true,
			"scale", new Vector3(0.6f, 0.6f, 0.6f)));
		
		// When this rotation finishes, iTween sends AnimationEnd to cuView, not to this button.
		iTween.RotateTo(cObj, iTween.Hash("easeType", iTween.EaseType.easeInOutQuart,
			"time", 1.3f, "islocal", true,
			"rotation", Vector3.zero, "oncomplete", "AnimationEnd", "oncompletetarget", cuView));
    }
    void AnimationUpdate(GameObject obj)
    {
        
        // Unity reports eulerAngles.y in the range 0 to 360, so this fires once the view has
        // turned far enough. The bshow flag keeps it from repeating for the rest of the tween.
        if (obj.transform.localRotation.eulerAngles.y >= 270f && bshow)
        {
            GameObject fObj = sectionView.transform.GetChild(0).gameObject;
            fObj.SetActive(false);

            GameObject.Find("Culture_View").transform.GetChild(0).gameObject.SetActive(true);
            bshow = false;
            collider.enabled = true;
            GameObject.FindWithTag("CultureScroller").transform.parent.gameObject.GetComponent<UIPanel>().alpha = 1;
        }
    }
}
