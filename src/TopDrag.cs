/*
 * Makes this object follow a one-finger vertical drag that starts in the bottom third of the
 * screen. A spring moves its y to the touch height relative to the screen centre. Lifting the
 * finger stops the following but leaves the object where it is. OnGUI prints the first touch's
 * delta and position.
 */
using UnityEngine;

public class TopDrag : MonoBehaviour {

    SpringPanel.OnFinished MoveOnFinished;

    bool moveToTouch = true;

    bool b_move = false;
	void Start () {
        MoveOnFinished = new SpringPanel.OnFinished(MoveFinished);
	}
	
	void Update () {

        if (Input.touchCount == 1)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                Vector3 pos = Input.GetTouch(0).position;

                Vector3 deltaPos = Input.GetTouch(0).deltaPosition;

                // Under 2 pixels sideways and over 2 vertically counts as a vertical drag; once
                // set, b_move holds until the touch ends.
                if (pos.y < Screen.height/3 && Mathf.Abs(deltaPos.x) < 2 && Mathf.Abs(deltaPos.y) > 2)
                {

                    b_move = true;

                }

                if (b_move)
                {
                    SpringPanel.Begin(gameObject, new Vector3(0.0f,(pos.y - Screen.height / 2), 0f), 20f);
                }

            }

            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {

                b_move = false;
            }

           
        }
	
	}


    void MoveFinished() { 
    
        
    
    }


    void OnGUI() {

        if (Input.touchCount > 0)
        {
            GUI.Label(new Rect(5, 50, 500, 100), "deltaPosition"+Input.GetTouch(0).deltaPosition+"posstion"+Input.GetTouch(0).position);
        }
    }

}
