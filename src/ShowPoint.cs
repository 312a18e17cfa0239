/*
 * Pops a button in with a spring scale tween once this object rises to showY. HidePoint shrinks it
 * back to zero and re-arms the check.
 */
using UnityEngine;

public class ShowPoint : MonoBehaviour {

    public float showY = 0.0f;
    public bool bshow = false;

    public GameObject buttonObj;

	// Use this for initialization
	void Start () {
        buttonObj.transform.localScale = Vector3.zero;
	}
	
	// Update is called once per frame
	void Update () {
	
        if (transform.localPosition.y >=showY && !bshow)
        {
            
            iTween.ScaleTo(buttonObj, iTween.Hash(
                    "easeType", iTween.EaseType.spring,
                    "time", 0.5f,
                    "islocal", true,
                    "scale", new Vector3(1f, 1f, 1f)));
            // Latches so the tween starts only once per crossing.
            bshow = true;
        }

	}


    public void HidePoint() {

        buttonObj.transform.localScale = Vector3.zero;

        bshow = false;
    }

}
