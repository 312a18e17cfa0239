/*
 * Runs a pull-up info panel driven by one-finger touch. A mostly vertical drag in the bottom third
 * of the screen starts it, but only while the name scroller is slow and Globe.b_TOP_DRAG_VIEW is
 * set. The panel then follows the finger, and the current model's info view is created once. On
 * release it springs fully up if above y 0, otherwise back down with sideways scrolling restored.
 * Every frame, the panel height also sets the background alpha and shrinks the menu slightly.
 */
using UnityEngine;

public class DragRect : MonoBehaviour {


    SpringPanel.OnFinished spOnFinished;
    SpringPanel.OnFinished spOnFinished1;

    private infoManage _infos;
    /// <summary>
    /// Model index whose info view was created; it stays -1 until the first drag creates one.
    /// </summary>
    int infoIndex = -1;

    Transform modelsTransform;

    /// <summary>
    /// True while the panel is fully shown; it blocks further dragging until initInofsPosition
    /// clears it.
    /// </summary>
    bool bShow = false;

    public GameObject bgColorObj;
    public UISprite spColor;

	// Use this for initialization
	void Start () {
	
        spOnFinished = new SpringPanel.OnFinished(showInfoView);

        _infos = transform.parent.gameObject.GetComponent<infoManage>();

        modelsTransform = GameObject.FindWithTag("Model_Scroller").transform;

        spColor = bgColorObj.GetComponent<UISprite>();
        
        spOnFinished1 = new SpringPanel.OnFinished(hideInfoView);

        srcollView = scroll_Obj.GetComponent<UIScrollView>();
        sname = srcollView.GetComponent<ShowModelName>();
	}

    public GameObject menuView;
    public bool bCreatePage = false;

    bool b_move = false;
    public GameObject scroll_Obj;
    UIScrollView srcollView;

    ShowModelName sname;

	// Update is called once per frame
	void Update () {
	
        if (Input.touchCount == 1)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                Vector3 pos = Input.GetTouch(0).position;

                Vector3 deltaPos = Input.GetTouch(0).deltaPosition;

                if (pos.y < Screen.height/3 && Mathf.Abs(deltaPos.x) < 5 && Mathf.Abs(deltaPos.y) > 5 && sname.moveSpeed < 20.0f && Globe.b_TOP_DRAG_VIEW )
                {

                    b_move = true;

                }
            


                if (b_move && !bShow)
                {

                    // Stops the scroll view moving sideways while the panel is being dragged.
                    srcollView.customMovement = new Vector2(0,0);
                    sname.b_dragging=true;

                    // The target y is the touch height relative to the screen centre, so the panel
                    // tracks the finger.
                    SpringPanel.Begin(gameObject, new Vector3(0.0f, pos.y - Screen.height / 2, 0f), 20f);

                    if (!bCreatePage)
                    {
                        _infos.createInfoViewIndex(Globe.modelCurrentIndex);
                        bCreatePage = true;

                        infoIndex = Globe.modelCurrentIndex;
                    
                    }

                }

            }
            else if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {

                if (!bShow)
                {

                    if (transform.localPosition.y > 0.0f)
                    {

                        bShow = true;

                        // Springs fully up to half the design height, and showInfoView runs on
                        // arrival.
                        SpringPanel.Begin(gameObject, new Vector3(0, Globe.g_screen_height / 2, 0), 10.0f).onFinished=spOnFinished;
                    
                    }
                    else
                    {

                        if (b_move)
                        {
                            sname.showNameLabel();
                        }
                        
                        srcollView.customMovement = new Vector2(1, 0);

                        SpringPanel.Begin(gameObject, new Vector3(0.0f,-Globe.g_screen_height/2,0f), 10.0f).onFinished=spOnFinished1;

                     
                    }

                

                }

            

                b_move = false;
            }


        }

       

        // Example: at y = -640, dragVal is 0, so the background is transparent and the menu is at
        // full scale. At y = 640, dragVal is 1, the alpha is 1 and the menu is scaled to 0.9.
        float dragVal = (transform.localPosition.y + 640) / Globe.g_screen_height;

        spColor.alpha = dragVal;

        float showVal=1-(0.1f)*dragVal;

        menuView.transform.localScale = new Vector3(showVal,showVal,showVal);


	}

    void showInfoView()
    {

        ShowHelp.ToTopView();

        if (_infos != null) { _infos.setTouchEnabel(); }

        GameObject infoBgColor = GameObject.Find("infoBgColor");
        if (infoBgColor != null) { infoBgColor.GetComponent<UISprite>().alpha = 1.0f; }
    }

    public void initInofsPosition()
    {


        sname.enabled = true;
        sname.showNameLabel();
        
        bShow = false;
        bCreatePage = false;

        bShow = false;
        transform.localPosition = new Vector3(0f, -640f, 0f);

        if (_infos != null)
        {
            _infos.initObjects();
         
        }

    }

    void setMenuEnabel(bool Val) {

        if (modelsTransform != null)
        {
            foreach (Transform obj in modelsTransform)
            {
                obj.collider.enabled = Val;

            }

        }
    }

    void hideInfoView()
    {
        bCreatePage = false;
    }


}
