/*
 * Fades this help overlay out over half a second on the first single-finger lift. It then destroys
 * the overlay, sets Globe.b_MODEL_MENU and records in PlayerPrefs that this help was seen.
 */
using UnityEngine;

public class helpView : MonoBehaviour
{

    private int clickCount = 0;
    public int helpIndex = 0;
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

            
                if (!bRemove)
                {
                   
                    TweenAlpha.Begin(gameObject,0.5f,0).onFinished.Add(new EventDelegate(this,"myFinished"));
                }

                // Set after the fade starts, so later taps do not start another tween.
                bRemove = true;
                
            }

        }

	}

    void myFinished()
    {
        disMiss();
    }


    void disMiss()
    {

        Destroy(gameObject);
        Globe.b_MODEL_MENU = true;
        clickCount = 0;


        // helpIndex 1, 2 and 3 map to the menu, top and 3D keys; any other value stores nothing.
        switch (helpIndex)
        {
            case 1:
                PlayerPrefs.SetString(Globe.HelpMenu_KEY, Globe.HelpVal);
                break;

            case 2:
                PlayerPrefs.SetString(Globe.HelpTop_KEY, Globe.HelpVal);
                break;

            case 3:

                PlayerPrefs.SetString(Globe.Help3D_KEY, Globe.HelpVal);
                break;

            default:
                break;
        }



    }
  
}
