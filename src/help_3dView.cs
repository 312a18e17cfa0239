/*
 * Steps through a two-part 3D help overlay with single-finger taps. The first lift swaps the
 * double-tap hint for the pinch hint. The second fades the whole object out, then stores
 * Globe.HelpVal under the 3D help key and destroys it.
 */
using UnityEngine;

public class help_3dView : MonoBehaviour {

    public GameObject _double, _pinch;

    private int clickCount = 0;
    bool bRemove = false;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (Input.touchCount == 1)
        {

            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {

                clickCount++;

                if (clickCount == 1)
                {
                    _double.SetActive(false);
                    _pinch.SetActive(true);
                }
                else if (clickCount > 1)
                {

                    // bRemove keeps extra taps from starting another fade, while clickCount keeps
                    // counting past 2.
                    if (!bRemove)
                    {
                        iTween.FadeTo(gameObject, iTween.Hash(
                            "alpha", 0,
                            "time", 0.5f,
                            "oncomplete", "AnimationEnd",
                            "oncompletetarget", gameObject));
                    }
                 
                    bRemove = true;
                }

            }

        }

	}


    void AnimationEnd() {

        PlayerPrefs.SetString(Globe.Help3D_KEY, Globe.HelpVal);

        Destroy(gameObject);
    }
  
}
