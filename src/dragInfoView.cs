using UnityEngine;

public class dragInfoView : MonoBehaviour {

    public GameObject dragRectObj;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetMouseButton(0))
        {

            float deltaX = Input.GetAxis("Mouse X");
            float deltaY = Input.GetAxis("Mouse Y");


            Debug.Log(deltaX + "/" + deltaY);

            // A fast upward mouse drag, over one axis unit in a frame, re-enables the drag
            // rectangle's collider.
            if (deltaY > 1) {

              

                dragRectObj.collider.enabled = true;
            }


        }
	}
}
